using UnityEngine;

//The countdown before a race and the game clock, both ticking once a second.
public class myTimer : MonoBehaviour 
{
	public static myTimer _timer;
	int mCountDownCalls;
	float mCountDownTime;
	int mTimeLeft;
	float mTime;
	bool mIsRunning;
	
	void Awake()
	{
		_timer = this;
	}
	
	//the race starts on the seconds-th call, one call more hides the countdown
	public void setCountDownTimer(int seconds, bool run)
	{
		mCountDownCalls = run ? seconds + 1 : 0;
		mCountDownTime = 0;
	}
	
	public void setTimer(int seconds, bool run)
	{
		mTimeLeft = seconds;
		mTime = 0;
		mIsRunning = run;
	}
	
	public void setIsTimerRunning(bool run)
	{
		mIsRunning = run;
	}
	
	void Update()
	{
		GamePlayScreen screen = GamePlayScreen._gamePlayScreeInstance;
		if(mCountDownCalls > 0 && Tick(ref mCountDownTime))
		{
			mCountDownCalls--;
			screen.StartCountDown("" + (mCountDownCalls - 1));
			if(mCountDownCalls == 1)
				screen.OnStart();
		}
		if(mIsRunning && Tick(ref mTime))
		{
			mTimeLeft--;
			screen.RunTimer(mTimeLeft);
			if(mTimeLeft == 0)
			{
				mIsRunning = false;
				screen.LoadGameOverScreen();
			}
		}
	}
	
	//true once a second
	bool Tick(ref float time)
	{
		time += Time.deltaTime;
		if(time < 1)
			return false;
		time -= 1;
		return true;
	}
}
