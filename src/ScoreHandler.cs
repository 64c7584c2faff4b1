using UnityEngine;

//The score of the current race.
public class ScoreHandler : MonoBehaviour 
{
	public static ScoreHandler _instance;
	float mDistance;
	int mDurationOfPlay;
	
	void Awake()
	{
		_instance = this;
	}
	
	public void ResetScore()
	{
		mDistance = 0;
		mDurationOfPlay = 0;
	}
	
	//also keeps the best distance of the mode
	public void SetDistanceCovered(float distance)
	{
		mDistance = distance;
		string mode = "" + GameManager._instance._egameMode;
		if(distance > DataHandler.GetBestDistanceCovered(mode))
			DataHandler.SetBestDistanceCovered(mode, distance);
	}
	
	public float GetDistancCovered()
	{
		return mDistance;
	}
	
	public void SetDurationOfPlay(int seconds)
	{
		mDurationOfPlay = seconds;
	}
}
