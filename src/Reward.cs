using System.Collections;
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

[Serializable]
public class Reward : MonoBehaviour
{
	public Reward()
	{
	}

	/// <summary>
	/// Unity runs this Start as a coroutine; destroying the object first skips the bonus.
	/// </summary>
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(2f);
		GetComponent<AudioSource>().Play();
		Controller.totalAmount += 4000;
	}
}
