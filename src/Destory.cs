/*
 * Removes its own game object delay seconds after Start runs; delay defaults to zero.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Destory : UnityEngine.MonoBehaviour
{
	public float delay = default(float);

	public virtual  void  Start()
	{
		UnityEngine.Object.Destroy(this.gameObject, this.delay);
	}

	public virtual  void  Main()
	{
	}

}
