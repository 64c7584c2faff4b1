using UnityEngine;

//this script is atacted to the Pause screen.
public class GamePauseScreen : GUIItemsManager 
{
	
	public Texture2D[]_Music;
	public Texture2D[]_Sfx;
	public GameObject _goSfx;
	public GameObject _goMusic;
	
	void Start () 
	{
		//Init is called to initialize the common parameters of the class
		Init();
		SetSoundStatus();
	}
	
	//called when a gui buttons are pressed
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundPlayer._instance.PlaySound("button clik");
			if(item.name == "RestartBtn")
			{
				// Remembers which button started the exit, so OnExitAnimationCompleted can restart
				// or resume once the animation ends.
				_screenManager.userdata = item.name ;
				State=eGUI_ITEMS_MANAGER_STATE.Exiting;
				onExitCompleteCallBack = CustomDestroy;
			}
			
			else  if(item.name == "ResumeBtn")
			{
				_screenManager.userdata = item.name ;
				State=eGUI_ITEMS_MANAGER_STATE.Exiting;
				onExitCompleteCallBack = CustomDestroy;
			}
			
			else if(item.name == "HomeBtn")
			{
				Application.LoadLevel(0);
			}
			else if(item.name == "SfxBtn")
			{
				// A stored 1 means muted. A stored 0, which is also what GetInt returns when the
				// key is unset, means playing. Texture index 0 is the muted image and index 1 the
				// unmuted one.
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
			}
		}
	}
	
	//destroy the screen when called
	void CustomDestroy()
	{
		Destroy(this.gameObject);
	}
		
	//Event when the exit animation is complete		
	public override void OnExitAnimationCompleted()
	{
		if(_screenManager.userdata == "RestartBtn")
			GameManager._instance.OnGameRestart();
		else if(_screenManager.userdata == "ResumeBtn")	
			GameManager._instance.OnGameResume();
		
		// Cleared so a stale value cannot trigger a restart or resume on a later exit.
		_screenManager.userdata = string.Empty;
	}
	
	public override void OnEntryAnimationCompleted()
	{
		DisplayAds();
	}
	
	// Action to be performed when anUser press the android back key.
	public override void OnBackButton()
	{
		// The back key acts the same as the Resume button.
		_screenManager.userdata = "ResumeBtn" ;
		State=eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = CustomDestroy;
	}
	
	
	//set the state of the Sfx and Music buttons 
	void SetSoundStatus()
	{
		// Only muted states are applied here; when a key is 0 or unset, the scene's default
		// textures stay.
		if(PlayerPrefs.GetInt("MusicOn") ==1)
		{
		   MusicPlayer._instance.SetMute(true);
		   _goMusic.guiTexture.texture = _Music[0];
		}
		if(PlayerPrefs.GetInt("SfxOn") == 1)
		{	   
		   SoundPlayer._instance.SetMute(true);
		   _goSfx.guiTexture.texture = _Sfx[0];	
		}
	}

	void DisplayAds()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
	}
}
