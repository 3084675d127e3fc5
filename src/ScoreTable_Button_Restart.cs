/*
 * When pressed, plays the attached sound, resets global listener volume to full, and instantiates
 * the assigned loading object.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Button_Restart : MonoBehaviour
{
	public GameObject loading;

	public void Button()
	{
		GetComponent<AudioSource>().Play();
		AudioListener.volume = 1f;
		Instantiate(loading);
	}
}
