/*
 * Spins its object about its own Y axis at 30 degrees per second, at any frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class ratation : UnityEngine.MonoBehaviour
{
	public virtual  void  Start()
	{
	}

	public virtual  void  Update()
	{
		this.transform.Rotate(0, 30 * UnityEngine.Time.deltaTime, 0, UnityEngine.Space.Self);
	}

	public virtual  void  Main()
	{
	}

}
