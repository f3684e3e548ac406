/*
 * On the first saved level (currentlevel below 1), holds the scene with no vertical gravity and
 * keeps this object shown until it is clicked; later levels start at once with gravity y of -25
 * and this object hidden.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class StartGame : UnityEngine.MonoBehaviour
{
	public UnityEngine.Rigidbody football = default(UnityEngine.Rigidbody);

	public virtual  void  Start()
	{
		if (UnityEngine.PlayerPrefs.GetInt("currentlevel") < 1)
		{
			UnityEngine.Vector3 gravity = UnityEngine.Physics.gravity;
			gravity.y = 0;
			UnityEngine.Physics.gravity = gravity;
			this.gameObject.active = true;
		}
		else
		{
			UnityEngine.Vector3 gravity = UnityEngine.Physics.gravity;
			gravity.y = -25;
			UnityEngine.Physics.gravity = gravity;
			this.gameObject.active = false;
		}
	}

	public virtual  void  Update()
	{
	}

	public virtual  void  OnMouseUp()
	{
		UnityEngine.Vector3 gravity = UnityEngine.Physics.gravity;
		gravity.y = -25;
		UnityEngine.Physics.gravity = gravity;
		this.gameObject.active = false;
		// AddForce also wakes the ball's rigidbody if it went to sleep while gravity was zero.
		this.football.AddForce(UnityEngine.Vector3.down * 1);
	}

	public virtual  void  Main()
	{
	}

}
