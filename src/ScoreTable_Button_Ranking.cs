/*
 * When pressed, plays the attached sound, submits Controller.record to a leaderboard, then opens
 * that leaderboard.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Button_Ranking : MonoBehaviour
{
	public void Button()
	{
		GetComponent<AudioSource>().Play();
		GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID_PLACEHOLDER", Controller.record);
		GoogleGPGS.Instance().ShowLeaderboard("LEADERBOARD_ID_PLACEHOLDER");
	}
}
