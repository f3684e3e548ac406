/*
 * When the object named "football" enters this trigger on saved levels 0 to 3, spawns that level's
 * score popup and, 0.9 seconds later, adds points to the shared TouchBall.score according to this
 * object's name.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class BonusPoints : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] bonus_scoreShow;

	public virtual  void  OnTriggerEnter( UnityEngine.Collider other )
	{
		if (other.name == "football" && UnityEngine.PlayerPrefs.GetInt("currentlevel") < 4)
		{
			UnityEngine.Object.Instantiate(this.bonus_scoreShow[UnityEngine.PlayerPrefs.GetInt("currentlevel")]);
			this.Invoke("UpdateScore", 0.9F);
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it silently stops the bonus.
	/// </summary>
	public virtual  void  UpdateScore()
	{
		if (this.transform.name == "Ring")
		{
			TouchBall.score += 2;
		}
		if (this.transform.name == "helmetGreen")
		{
			TouchBall.score += 3;
		}
		if (this.transform.name == "helmetBlue")
		{
			TouchBall.score += 4;
		}
		if (this.transform.name == "helmetRed")
		{
			TouchBall.score += 5;
		}
	}

	public virtual  void  Main()
	{
	}

}
