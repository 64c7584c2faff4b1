using UnityEngine;

//Plays one looping track on its AudioSource.
public class MusicPlayer : MonoBehaviour 
{
	public static MusicPlayer _instance;
	
	void Awake()
	{
		_instance = this;
	}
	
	public void PlaySound(string clipName)
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = (AudioClip)Resources.Load(clipName, typeof(AudioClip));
		source.loop = true;
		source.Play();
	}
	
	public void SetMute(bool mute)
	{
		GetComponent<AudioSource>().mute = mute;
	}
}
