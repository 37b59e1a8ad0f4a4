using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays one-shot clips through the otherSounds source. Clips are chosen by name, passed in
/// directly, or taken from fixed slots in sounds. The static Instance is set only in Start, so it
/// is null until this object's Start has run.
/// </summary>
public class SoundsCtrl : MonoBehaviour {
	
	private static SoundsCtrl instance;
	public static SoundsCtrl Instance{
		get{
			return instance;
		}
	}
	
	public AudioSource otherSounds;
	public List<AudioClip> sounds = new List<AudioClip>();

	// Use this for initialization
	void Start () {
		instance = this;
	}
	
    // Update is called once per frame
	void Update () {
	
	}

	//播放音效
	public void PlaySound(string name)
	{
		// The first clip whose name matches is played, and a name with no match plays nothing.
		foreach (AudioClip t in sounds) 
		{
			if(t.name == name)
			{
				otherSounds.PlayOneShot(t);
				return;
			}
		}
	}

	public void PlaySound(AudioClip sound)
	{
		if(sound != null)
		{
			otherSounds.PlayOneShot(sound);
		}
	}

	//播放ui音效
	public void PlayButtonSound()
	{
		// These helpers use fixed slots 0, 1, 8, 9 and 13, so the order of sounds in the inspector
		// decides which clip each one plays.
		otherSounds.PlayOneShot(sounds[0]);
	}

	public void PlayCardSound()
	{
		otherSounds.PlayOneShot(sounds[1]);
	}
	
	public void PlayUpLevelSound()
	{
		Debug.Log(this.name);
		otherSounds.PlayOneShot(sounds[8]);
	}
	
	public void PlayDangerSound()
	{
		otherSounds.PlayOneShot(sounds[9]);
	}
	
	public void PlayCombSound(int num)
	{
		// num is used directly as the slot, with no range check.
		otherSounds.PlayOneShot(sounds[num]);
	}
	
	public void PlayTimeSound()
	{
		otherSounds.PlayOneShot(sounds[13]);
	}
}
