using UnityEngine;

//The game's stored data.
public static class DataHandler 
{
	public static float GetBestDistanceCovered(string mode)
	{
		return PlayerPrefs.GetFloat(mode);
	}
	
	public static void SetBestDistanceCovered(string mode, float distance)
	{
		PlayerPrefs.SetFloat(mode, distance);
	}
	
	//1 when the ads are removed
	public static int GetAdsDisplayStatus()
	{
		return PlayerPrefs.GetInt("AdsDisplayStatus");
	}
	
	public static void SetAdsDisplayStatus(int status)
	{
		PlayerPrefs.SetInt("AdsDisplayStatus", status);
	}
}
