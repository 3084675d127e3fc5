/*
 * Two seconds after starting, plays the attached sound and adds 4000 to Controller.totalAmount.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class Reward : MonoBehaviour
{
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(2f);
		GetComponent<AudioSource>().Play();
		Controller.totalAmount += 4000;
	}
}
