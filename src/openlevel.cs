/*
 * Play button on the level-preview page: Start resets the preview index to 0 and asks the admob
 * object to request an interstitial, and a mouse release on an unlocked level shows it and loads
 * playgame. A touch that begins over the button loads playgame when unlocked, and Escape returns
 * to Mainmenu.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class openlevel : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static System.Boolean is_level_lock = default(System.Boolean);

	public virtual  void  Start()
	{
		arrow_levelselection.portion_no = 0;
		// GameObject.Find returns null when no object named admob exists, so the scene needs one
		// for this line to run.
		UnityEngine.GameObject.Find("admob").SendMessage("RequestInterstitial");
	}

	public virtual  void  Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			{
				System.Int32 j = 0;
				while (j < UnityEngine.Input.touchCount)
				{
					UnityEngine.Touch touch = UnityEngine.Input.GetTouch(j);
					if (touch.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position) && !is_level_lock)
					{
						// The touch path loads at touch start without showing the interstitial.
						UnityEngine.Application.LoadLevel("playgame");
					}
					if (touch.phase == UnityEngine.TouchPhase.Ended)
					{
					}
					j++;
				}
			}
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("Mainmenu");
		}
	}

	public virtual  void  OnMouseUp()
	{
		if (!is_level_lock)
		{
			UnityEngine.GameObject.Find("admob").SendMessage("ShowInterstitial");
			UnityEngine.Application.LoadLevel("playgame");
		}
	}

	public virtual  void  Main()
	{
	}

}
