using UnityEngine;

public class GameOverScreen : GUIItemsManager 
{
	public Texture2D _tNewHighScoreTex;
	public GameObject _goPreviouHighScore;	
	public  GUIText _gtdistance;
	public  GUIText _gtPreviousHighScore;
	public  GUIText _gBestHighScore;
	
	/// <summary>
	/// Static, so the count survives scene reloads within the session. A rating prompt is requested
	/// on every fifth game-over screen (5, 10, 15...).
	/// </summary>
	private static int mGameOverCount=0;
//	Display score and check for highest score every time the function is called.

	private void Start() 
	{
		Init();
		DisplayScore();
		SoundPlayer._instance.PlaySound("Game over");
		
		
		if(GameManager._instance._egameMode == GameMode._eClassic)
		{
			PlayerPrefs.SetInt("TotalPlayCountClassicMode",PlayerPrefs.GetInt("TotalPlayCountClassicMode")+1);
			// This counts classic games since the main menu last started, because
			// MainScreenManager.Start resets it to 0.
			PlayerPrefs.SetInt("totalcountinousShotLimit",PlayerPrefs.GetInt("totalcountinousShotLimit")+1);
			
		}
		else
		{
			PlayerPrefs.SetInt("TotalPlayCountArcadeMode",PlayerPrefs.GetInt("TotalPlayCountArcadeMode")+1);
		}
		// Achievements are checked against this run's distance only; the other two arguments are
		// always 0 here.
		AcheivementManager._instance.AcheivementStatus(ScoreHandler._instance.GetDistancCovered(),0,0);
		
		//Card popup
		mGameOverCount++;
		if(mGameOverCount%5==0 && mGameOverCount!=0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication,string.Empty,null);
		}
	}
	
	//Button  Call back function to GUIItemManager
	public override void OnSelectedEvent(GUIItem item)
	{
		{
			if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
			{ 
				SoundPlayer._instance.PlaySound("button clik");				
				if(item.name == "HomeBtn")
				{
					Application.LoadLevel(0);
				}
				
				else if(item.name == "RestartBtn")
				{
				
					_screenManager.LoadScreen("GamePlayScreen");
				}
     		}
		}
	}
	
	//when the entry animation is completed the graphics will be available to control
	public override void OnEntryAnimationCompleted()
	{
		DisplayAds();
	}
	
//ACtion to be performed when back button is pressed on android 
	public override void OnBackButton()
	{
			Application.LoadLevel(0);
	}
	

//Display score

	private void DisplayScore()
	{
		float dist = ScoreHandler._instance.GetDistancCovered();
		_gtdistance.guiText.text = dist.ToString("F1");
		// The best distance is keyed by the mode's enum name, for example "_eArcade". The
		// leaderboard score below is prefixed "1_" for arcade and "2_" for classic, so 42.5 in
		// arcade is sent as "1_42.5".
		float BestDist = DataHandler.GetBestDistanceCovered(""+GameManager._instance._egameMode);

		//Leader board call
		if(GameManager._instance._egameMode == GameMode._eArcade)
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,"1_"+dist,null);
		else
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,"2_"+dist,null);

		// Exact float equality. The new-high-score texture shows only when this run equals the
		// stored best for the mode.
		if(dist == BestDist)
		{
			_goPreviouHighScore.guiTexture.texture = _tNewHighScoreTex;
		}
		
		_gtPreviousHighScore.text = BestDist.ToString("F1");
	}

	//display ads
	void DisplayAds()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
	}

}
