/*
 * Plays one-shot audio clips through an AudioSource that is assigned, found or added in Awake; its
 * volume comes from the saved sound-effect setting at Start. PlaySound plays either the first clip
 * or a random one, and PlaySoundID plays a given index.
 */
using UnityEngine;

public class PlaySoundOnMessage : MonoBehaviour {
	
	public AudioClip[] clips;
	public bool randomSound = false;
	public AudioSource audioSource;
	public float soundVolume = 1;
	
	void Awake() {
		if (!audioSource)
		{
			audioSource = GetComponent<AudioSource>();
			if (!audioSource)
				audioSource = gameObject.AddComponent<AudioSource>();
		}
	}
	void Start()
	{
		// PlayOneShot scales this volume, so a saved volume of 0.5 with soundVolume 1 plays at
		// 0.5.
		if (audioSource)
			audioSource.volume = LoadSaveController.Instance.gameData.soundFXVolume;
	}
	
	public void PlaySound() 
	{
		if (randomSound)
		{
			PlayRandomSound();
		}
		else if (clips.Length > 0)
		{
			audioSource.PlayOneShot(clips[0], soundVolume);	
		}
	}
	
	public void PlaySoundID(int soundIndex) 
	{
		// Indices at or past clips.Length are skipped without a sound.
		if (clips.Length > soundIndex)
		{
			audioSource.PlayOneShot(clips[soundIndex], soundVolume);	
		}
	}
	
	public void PlayRandomSound()
	{
		if (clips.Length > 0)
		{	
			int clipID = Random.Range(0, clips.Length);	
			PlaySoundID(clipID);
		}
	}
}
