using UnityEngine;

public class GamePlayScreen : GUIItemsManager 
{
	/// <summary>
	/// Set in Awake. InstructionScreen uses it to start the countdown once the instructions close.
	/// </summary>
	public static GamePlayScreen _gamePlayScreeInstance=null;
	public GameObject _gocoundDownTxt;
	public GameObject _goTimerImg;
	public GameObject _goPauseHome;
    
	int count;
    int CurTime;
    int index;
	public Texture2D[]_countDownTexImg;
	public Texture2D[]_tpauseHome;

	public GUIText Timer;
	public GUIText _goDistance;
	
	public GameObject[]_goLegBtn;
	
	public GameObject[]_goShiftObj;
	public Texture2D _tNormal;
	public Texture2D _tHighLighted;
	GameObject mgopreviousState;
	GameObject mgoCurrentState;
	GameManager mgameManagerInstance;
	
	//This is a singleton class 
	void Awake()
	{ 
		_gamePlayScreeInstance = this;
		mgameManagerInstance =GameManager._instance;
		// The state stays _eNone until the first left-front tap in arcade, or until OnStart in
		// classic.
		mgameManagerInstance._eGameState = GameState._eNone;
		
		// Arcade has no timer, so the timer is hidden. The pause button shows texture 1 at a fixed
		// 0.08 x 0.09 scale for entry and exit.
		if(mgameManagerInstance._egameMode == GameMode._eArcade)
		{
			_goTimerImg.SetActive(false);
			Timer.gameObject.SetActive(false);
			_goPauseHome.guiTexture.texture = _tpauseHome[1];
			_goPauseHome.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector3(0.08f,0.09f,1);
			_goPauseHome.GetComponent<MenuItemExitAnim>()._StartScale = new Vector3(0.08f,0.09f,1);
			_goPauseHome.GetComponent<MenuItemExitAnim>()._EndScale = new Vector3(0.08f,0.09f,1);
			
		}
		
		//Move buttons up if the adds are removed
		if(DataHandler.GetAdsDisplayStatus() == 1)
		{
			MoveBtnUpAfterAdsRemoved();
		}
		
	}
			

	void Start () 
	{
		Init();
		// Input stays off until OnStart runs after the countdown.
		_screenManager.DisableInput();
	
		// Coming from the main menu, instructions are shown first, and their exit starts the
		// countdown. The userdata is cleared so a later entry goes straight to the countdown.
		if(_screenManager.userdata == "fromMainMenuScreen")
		{
			mgameManagerInstance._SubScreenManager.LoadScreen("InstructionScreen");
			_screenManager.userdata = null;
		}
		
		else
		CountDownBegins();
	}
	
	//This function is called to start the countdown timer
	public void CountDownBegins()
	{
		_gocoundDownTxt.SetActive(true);
		SoundPlayer._instance.PlaySound("Horse simulator sfx-countdown (3,2,1)");
		// This is a 3-step countdown. StartCountDown shows textures 1 and 2 on its first two
		// calls, the "go" texture 3 on the third, and hides on the fourth. _countDownTexImg
		// therefore needs at least 4 entries.
		myTimer._timer.setCountDownTimer(3, true);
	}
	
	//This function is called after the count down and is full-filled
	public void OnStart()
	{
			_screenManager.EnableInput();
			ScoreHandler._instance.ResetScore();
			// Passing the same button twice just highlights the left front leg as the first one to
			// press.
			ChangeState (_goLegBtn[0],_goLegBtn[0]);
			if(mgameManagerInstance._egameMode == GameMode._eClassic)
			{
				mgameManagerInstance._eGameState = GameState._eIdle;
				mgameManagerInstance._inputControlInstance.Init();
				HorseHandler._instance.OnStart();
				// Classic mode is a 60-second run.
				myTimer._timer.setTimer(60, true);
				mgameManagerInstance._eLegPressedState = LegPressedState._eLF;
			}
	}
	
	// This function is callled on each second
	public void StartCountDown(string timer)
	{
		index++;
        if (index < 3)
		{
			SoundPlayer._instance.PlaySound("Horse simulator sfx-countdown (3,2,1)");
			_gocoundDownTxt.guiTexture.texture = _countDownTexImg[index];
		}
       
        else if (index == 3)
        {
			SoundPlayer._instance.PlaySound("Horse simulator sfx-go");
			_gocoundDownTxt.transform.localScale = new Vector3(0.263f,0.208f);
			_gocoundDownTxt.guiTexture.texture = _countDownTexImg[index];
        }
		else
		_gocoundDownTxt.SetActive(false);
	}
	
// This function is called to run timer
	public void RunTimer(int time)
	{
		 CurTime = time;
     	 Timer.text = ""+CurTime;    
		
		// A tick sound plays on every call in the last 10 seconds.
		if(time<=10)		
		SoundPlayer._instance.PlaySound("Horse simulator sfx- time count");
			
	}
	
	//Button Call back on Selection of Gui items.
	public override void OnSelectedEvent(GUIItem item)
	{
		
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{ 
			if(	item.name == "PauseBtn")
			{
				 AcheivementManager._instance.AcheivementStatus(ScoreHandler._instance.GetDistancCovered(),0,0);
				if(mgameManagerInstance._egameMode == GameMode._eClassic)
					mgameManagerInstance.OnGamePause();
				
				else
				Application.LoadLevel(0);
			}
			
			else if(item.name == "LeftFrontLegBtn")
			{
				// Arcade starts on the first left-front tap, while classic already started in
				// OnStart.
				if(mgameManagerInstance._eGameState == GameState._eNone && mgameManagerInstance._egameMode == GameMode._eArcade)
				{
					mgameManagerInstance._eGameState = GameState._eIdle;
					mgameManagerInstance._inputControlInstance.Init();
					HorseHandler._instance.OnStart();
				}
			}
     	}
	}
	
	//if the back button is pressed
	public override void OnBackButton()
	{
		if(mgameManagerInstance._egameMode == GameMode._eClassic)
					mgameManagerInstance.OnGamePause();
		else
		Application.LoadLevel(0);
	}
	
	//when this function is called the game change the Legpressed state in the given order.
	public void TriggerStateChange()
	{
		// In arcade, any call while a leg state is set marks game over. ChangeState below then
		// sees _eGameOver and loads the game-over screen.
		if(mgameManagerInstance._eLegPressedState != LegPressedState._edefault && mgameManagerInstance._egameMode == GameMode._eArcade)
		{	
			mgameManagerInstance._eGameState = GameState._eGameOver;
		}
			
		SoundPlayer._instance.PlaySound("ball to ball hit");
		count++;
		// The cycle is LF -> RB -> RF -> LB -> LF, using buttons 0 to 3. On the fourth call count
		// wraps back to 0.
		switch(count)
		{
		case 1: mgameManagerInstance._eLegPressedState =LegPressedState._eRB;
				ChangeState(_goLegBtn[0],_goLegBtn[1]);
				break;
		case 2:mgameManagerInstance._eLegPressedState =LegPressedState._eRF;
				ChangeState(_goLegBtn[1],_goLegBtn[2]);
				break;
		case 3:mgameManagerInstance._eLegPressedState =LegPressedState._eLB;
				ChangeState(_goLegBtn[2],_goLegBtn[3]);
				break;
		case 4:count = 0;
				mgameManagerInstance._eLegPressedState =LegPressedState._eLF;
				ChangeState(_goLegBtn[3],_goLegBtn[0]);
				break;
		}
	}
	
	// change the state of UI button for display when the correct legstate is pressed
	public void ChangeState(GameObject PreviousObj,GameObject CurrentObj)
	{   
		PreviousObj.guiTexture.texture = _tNormal;
		PreviousObj.transform.GetComponent<GUIItemButton>()._texNormalState = _tNormal;
		PreviousObj.transform.GetComponent<GUIItemButton>()._texSelectedState = _tNormal;
		PreviousObj.transform.GetComponent<GUIItemButton>()._texHoverState = _tNormal;
		CurrentObj.guiTexture.texture = _tHighLighted;
		CurrentObj.transform.GetComponent<GUIItemButton>()._texNormalState = _tHighLighted;
		CurrentObj.transform.GetComponent<GUIItemButton>()._texSelectedState = _tHighLighted;
		CurrentObj.transform.GetComponent<GUIItemButton>()._texHoverState = _tHighLighted;
		
		
		// In arcade, the first leg change after the start tap moves the game from Idle to Running.
		if(mgameManagerInstance._egameMode == GameMode._eArcade)
		{
			if(mgameManagerInstance._eGameState == GameState._eGameOver)
			{
				LoadGameOverScreen();
			}
			else if(mgameManagerInstance._eGameState == GameState._eIdle)
			{
				mgameManagerInstance._eGameState = GameState._eRunning;
			}
				
		}
		
	}
	// This function is updated to display the current distance
	public void UpdateDistanceCovered(float dis)
	{
        _goDistance.guiText.text = dis.ToString("F1");
		ScoreHandler._instance.SetDistanceCovered(dis);
	}
	
	
	//if the game is finished this function is called and the game over score is loaded
	public void LoadGameOverScreen()
	{
		_screenManager.DisableInput();
			
		HorseHandler._instance.OnGameOver();
		// Reset to _edefault so the arcade game-over check in TriggerStateChange does not fire
		// again.
		mgameManagerInstance._eLegPressedState =LegPressedState._edefault;
		mgameManagerInstance._eGameState = GameState._eGameOver;
		myTimer._timer.setIsTimerRunning(false);
		
		//if the game is arcade set the time of play to score handler
		if(mgameManagerInstance._egameMode == GameMode._eArcade)
		{
			// CurTime is the last value passed to RunTimer.
			ScoreHandler._instance.SetDurationOfPlay(CurTime);
		}
		
		//To display game over screen
		_screenManager.LoadScreen("GameOverScreen");
	}
	
	//if the ads are removed buttons are moved up to make a slant 
	void MoveBtnUpAfterAdsRemoved()
	{
		for(int i =0;i<_goShiftObj.Length;i++)
		{
			 // Only y changes, to 0.898; x and z keep their scene positions for both entry and
			 // exit animations.
			 _goShiftObj[i].GetComponent<MenuItemEntryAnim>()._EndPos = new Vector3(_goShiftObj[i].transform.position.x,0.898f,_goShiftObj[i].transform.position.z);
			_goShiftObj[i].GetComponent<MenuItemExitAnim>()._EndPos =  new Vector3(_goShiftObj[i].transform.position.x,0.898f,_goShiftObj[i].transform.position.z);
		}
	}

}
