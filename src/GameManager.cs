using UnityEngine;

//Holds the game's mode and state and leads the race from start to pause, resume and restart.
public class GameManager : MonoBehaviour 
{
	public static GameManager _instance;
	public ScreenManager _MainScreenManager;
	public ScreenManager _SubScreenManager;
	public InputControl _inputControlInstance;
	public GameMode _egameMode;
	public GameState _eGameState;
	public LegPressedState _eLegPressedState;
	GameState mStateBeforePause;
	
	void Awake()
	{
		_instance = this;
	}
	
	void Start()
	{
		_MainScreenManager.LoadScreen("DefaultScreen");
	}
	
	//a new race
	public void LoadGame()
	{
		_eGameState = GameState._eNone;
		_eLegPressedState = LegPressedState._edefault;
	}
	
	public void OnGamePause()
	{
		mStateBeforePause = _eGameState;
		_eGameState = GameState._ePause;
		myTimer._timer.setIsTimerRunning(false);
		_MainScreenManager.DisableInput();
		_SubScreenManager.LoadScreen("GamePauseScreen");
	}
	
	public void OnGameResume()
	{
		_eGameState = mStateBeforePause;
		myTimer._timer.setIsTimerRunning(true);
		_MainScreenManager.EnableInput();
	}
	
	//the game screen loads again and counts down again
	public void OnGameRestart()
	{
		myTimer._timer.setIsTimerRunning(false);
		_MainScreenManager.LoadScreen("GamePlayScreen");
	}
}
