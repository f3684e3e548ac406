/*
 * Generic menu button whose btn value picks the action in ActionUp: load Mainmenu or playgame,
 * pause, resume, or advance the saved currentlevel and reload playgame. Pause and Resume swap the
 * play and pause windows and set Time.timeScale to 0 or 1, and each scene change also sets it back
 * to 1. Touches reach ActionUp through Update, the mouse through the OnMouse handlers on every
 * platform. The Mainmenu button also quits on Escape while is_btn_press is false.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public enum sPause : int
{
	Mainmenu = 0,
	Replay = 1,
	Play = 2,
	Pause = 3,
	Resume = 4,
	Next = 5,
}
[System.Serializable]
public class button : UnityEngine.MonoBehaviour
{
	public sPause btn = sPause.Mainmenu;

	public UnityEngine.Texture2D normal_texture = default(UnityEngine.Texture2D);

	public UnityEngine.Texture2D selectr_texture = default(UnityEngine.Texture2D);

	public UnityEngine.AudioSource audio_source = default(UnityEngine.AudioSource);

	[System.NonSerialized]
	public static System.Boolean is_btn_press = default(System.Boolean);

	public UnityEngine.GameObject Play_window = default(UnityEngine.GameObject);

	public UnityEngine.GameObject Loaing_window = default(UnityEngine.GameObject);

	public UnityEngine.GameObject window_Pause = default(UnityEngine.GameObject);

	private System.Int32 Level_no = default(System.Int32);

	public virtual  void  Start()
	{
	}

	public virtual  void  Pause()
	{
		is_btn_press = false;
	}

	public virtual  void  play_btn_sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio_source.Play();
		}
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
					if (touch.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position))
					{
						this.guiTexture.texture = this.selectr_texture;
						this.play_btn_sound();
					}
					if (touch.phase == UnityEngine.TouchPhase.Ended)
					{
						if (this.guiTexture.HitTest(touch.position))
						{
							this.ActionUp();
						}
						this.guiTexture.texture = this.normal_texture;
					}
					j++;
				}
			}
		}
		// Only the Mainmenu instance checks Escape, so the quit runs once per key press.
		if (this.btn == sPause.Mainmenu && !is_btn_press && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.Quit();
		}
	}

	public virtual  void  OnMouseEnter()
	{
		this.guiTexture.texture = this.selectr_texture;
	}

	public virtual  void  OnMouseExit()
	{
		this.guiTexture.texture = this.normal_texture;
	}

	public virtual  void  OnMouseUp()
	{
		this.ActionUp();
		// The mouse path plays the click on release, while the touch path plays it when the touch
		// begins.
		this.play_btn_sound();
	}

	public virtual  void  ActionUp()
	{
		if (this.btn == sPause.Mainmenu)
		{
			UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel("Mainmenu");
		}
		else if (this.btn == sPause.Replay)
		{
			UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel("playgame");
		}
		else if (this.btn == sPause.Pause)
		{
			// Pause is refused once TouchBall reports game over.
			if (!TouchBall.is_gameover)
			{
				this.Play_window.active = false;
				this.window_Pause.active = true;
				// A timeScale of 0 stops physics and scaled time, including WaitForSeconds, until
				// Resume or a scene change sets it back to 1.
				UnityEngine.Time.timeScale = 0;
			}
		}
		else if (this.btn == sPause.Resume)
		{
			this.Play_window.active = true;
			this.window_Pause.active = false;
			UnityEngine.Time.timeScale = 1;
		}
		else if (this.btn == sPause.Next)
		{
			// From saved level 2 this writes 3, and the reloaded playgame scene reads that value.
			this.Level_no = UnityEngine.PlayerPrefs.GetInt("currentlevel");
			UnityEngine.PlayerPrefs.SetInt("currentlevel", this.Level_no + 1);
			UnityEngine.Application.LoadLevel("playgame");
			UnityEngine.Time.timeScale = 1;
		}
	}

	public virtual  IEnumerator reset()
	{
		// Clears the flag after 0.2 seconds; while timeScale is 0 this wait does not finish.
		yield return new UnityEngine.WaitForSeconds(0.2F);
		is_btn_press = false;
	}

	public virtual  void  Main()
	{
	}

}
