using UnityEngine;

//The horse: each stride adds to the distance; in arcade it keeps its own stride time.
public class HorseHandler : MonoBehaviour 
{
	const float STRIDE_LENGTH = 2.5f;
	const float STRIDE_TIME = 1;
	public static HorseHandler _instance;
	float mDistance;
	float mTime;
	bool mRunning;
	
	void Awake()
	{
		_instance = this;
	}
	
	public void OnStart()
	{
		mDistance = 0;
		mTime = 0;
		mRunning = true;
	}
	
	public void OnGameOver()
	{
		mRunning = false;
	}
	
	public void Stride()
	{
		mDistance += STRIDE_LENGTH;
		GamePlayScreen._gamePlayScreeInstance.UpdateDistanceCovered(mDistance);
	}
	
	void Update()
	{
		if(!mRunning || GameManager._instance._egameMode != GameMode._eArcade)
			return;
		mTime += Time.deltaTime;
		if(mTime >= STRIDE_TIME)
		{
			mTime -= STRIDE_TIME;
			GamePlayScreen._gamePlayScreeInstance.TriggerStateChange();
		}
	}
}
