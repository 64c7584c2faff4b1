using UnityEngine;

//Sends each distance goal once, the first time it is reached.
public class AcheivementManager : MonoBehaviour 
{
	public static AcheivementManager _instance;
	float[] mDistanceGoals = { 25, 100, 250, 500, 1000 };
	
	void Awake()
	{
		_instance = this;
	}
	
	//the two counts are not used by any goal
	public void AcheivementStatus(float distance, int count1, int count2)
	{
		for(int i = 0; i < mDistanceGoals.Length; i++)
		{
			string key = "Acheivement" + (i + 1);
			if(distance >= mDistanceGoals[i] && PlayerPrefs.GetInt(key) == 0)
			{
				PlayerPrefs.SetInt(key, 1);
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "" + (i + 1), null);
			}
		}
	}
}
