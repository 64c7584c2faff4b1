using UnityEngine;

//This class is attached to the MainScreen object.
public class MainScreenManager : GUIItemsManager 
{
	 private GUILayer test;
	 public Texture2D[]_Music;
	 public Texture2D[]_Sfx;
	 public GameObject _goSfx;
	 public GameObject _goMusic;
	 public GameObject _goRemoveAdsBtn;
	
	
	void Start () 
	{
		//Init is called to initialize the common parameters of the class
		Init();
		SetSoundStatus();
		AdsRemoveBottonDisplayStatus();
		// Reset here so the counter GameOverScreen increments per classic game counts from this
		// menu visit.
		PlayerPrefs.SetInt("totalcountinousShotLimit",0);
		DisplayAds();
	}
	
	//called when a gui buttons are pressed
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundPlayer._instance.PlaySound("button clik");
			if(item.name == "ArcadeModePlayBtn")
			{	
				// GamePlayScreen reads the mode in Awake to decide on the timer and layout.
				_screenManager.LoadScreen("GamePlayScreen");
				GameManager._instance._egameMode = GameMode._eArcade;
				GameManager._instance.LoadGame();
			}
			
			else if(item.name == "ClassicModePlayBtn")
			{	
				_screenManager.LoadScreen("GamePlayScreen");
				GameManager._instance._egameMode = GameMode._eClassic;
				GameManager._instance.LoadGame();
			}
			
			else if(item.name == "SfxBtn")
			{
				
				if(PlayerPrefs.GetInt("SfxOn") ==0)
				{
				 SoundPlayer._instance.SetMute(true);
				 _goSfx.guiTexture.texture = _Sfx[0];
				 PlayerPrefs.SetInt("SfxOn",1);
				}
				else
				{
				 SoundPlayer._instance.SetMute(false);
				 _goSfx.guiTexture.texture = _Sfx[1];	
				 PlayerPrefs.SetInt("SfxOn",0);
				}
			}
			else if(item.name == "MusicBtn")
			{
				if(PlayerPrefs.GetInt("MusicOn") ==0)
				{
				 _goMusic.guiTexture.texture = _Music[0];
				 PlayerPrefs.SetInt("MusicOn",1);
				 MusicPlayer._instance.SetMute(true);
				}
				else
				{
				 MusicPlayer._instance.SetMute(false);
				 _goMusic.guiTexture.texture = _Music[1];
				 PlayerPrefs.SetInt("MusicOn",0);
				}
			}else if(item.name == "AchievementBtn")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement,string.Empty,null);
			}else if(item.name == "LeaderBoardBtn")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty,null);
			}else if(item.name == "RemoveAdsBtn")
			{
				// The purchase uses product "1". RemoveAdsBtn is called with the result.
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",RemoveAdsBtn);
			}
		}
	}
	
	//Event when the exit animation is complete
	public override void OnExitAnimationCompleted()
	{

		// This marker makes GamePlayScreen show the instructions before the countdown.
		_screenManager.userdata = "fromMainMenuScreen";
	}
	
	//Action to be performed when the android back button is pressed
	public override void OnBackButton()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
	}
	
	//This function called to set the actual state of the sound option either Sfx or Music or both.
	void SetSoundStatus()
	{
		// Menu music starts first, and the stored mute state is applied after it.
		MusicPlayer._instance.PlaySound("Horse simulator game tune");
		if(PlayerPrefs.GetInt("MusicOn") ==1)
		{
		   MusicPlayer._instance.SetMute(true);
		   _goMusic.guiTexture.texture = _Music[0];
		}
		if(PlayerPrefs.GetInt("SfxOn") ==1)
		{	   
		   SoundPlayer._instance.SetMute(true);
		   _goSfx.guiTexture.texture = _Sfx[0];	
		}
	}
	
	//Called after the purchase has been completed
	void RemoveAdsBtn(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		// Only the exact string "true" counts as a completed purchase; any other result leaves ads
		// on.
		if(result == "true")
		{
			// Status 1 means ads are removed, and GamePlayScreen then moves its buttons up.
			DataHandler.SetAdsDisplayStatus(1);
			AdsRemoveBottonDisplayStatus();
		}
	}
	
	//if the ads are needed to be removed
	void AdsRemoveBottonDisplayStatus()
	{
		if(DataHandler.GetAdsDisplayStatus() == 1)
			_goRemoveAdsBtn.SetActive(false);
	}
	
	//display ads
	void DisplayAds()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads,string.Empty,null);
	}
}
