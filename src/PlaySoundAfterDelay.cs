/*
 * Plays one clip once, through the assigned source at the given volume, delay seconds after the
 * object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySoundAfterDelay : MonoBehaviour
{
	public AudioSource audio;
	public AudioClip clipToPlay;
	public float volume;
	public float delay;

    void Start()
    {
		StartCoroutine(PlayWithDelay());
	}

	IEnumerator PlayWithDelay()
	{
		yield return new WaitForSeconds(delay);
		audio.PlayOneShot(clipToPlay, volume);
	}
}
