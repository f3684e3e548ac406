/*
 * Shows f on every third Start and hides it otherwise, counting with a static counter shared by
 * all instances.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Ads : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject f = default(UnityEngine.GameObject);

	[System.NonSerialized]
	public static System.Int32 counter = default(System.Int32);

	public virtual  void  Start()
	{
		// Counter values 0, 3 and 6 show f; 1, 2, 4 and 5 hide it.
		if (counter % 3 == 0)
		{
			UnityEngine.Debug.Log("counter");
			this.f.SetActive(true);
		}
		else
		{
			this.f.SetActive(false);
		}
		counter++;
		UnityEngine.Debug.Log(counter);
	}

	public virtual  void  Update()
	{
	}

	public virtual  void  Main()
	{
	}

}
