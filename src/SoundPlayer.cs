using UnityEngine;

//Plays the sounds as one-shots on its AudioSource.
public class SoundPlayer : MonoBehaviour 
{
	public static SoundPlayer _instance;
	
	void Awake()
	{
		_instance = this;
	}
	
	public void PlaySound(string clipName)
	{
		GetComponent<AudioSource>().PlayOneShot((AudioClip)Resources.Load(clipName, typeof(AudioClip)));
	}
	
	public void SetMute(bool mute)
	{
		GetComponent<AudioSource>().mute = mute;
	}
}
