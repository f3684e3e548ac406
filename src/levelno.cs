/*
 * One numbered button of the level grid: its level is g + arrow.portion_no * 16, and it loads
 * scene "final 26" only when that level is within the saved Total_unlock_levels count. The static
 * level_no holds the chosen level after the load. Touches only highlight the button and restore
 * its texture for unlocked levels, while a mouse release calls ActionUp on every platform.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class levelno : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D normal_texture = default(UnityEngine.Texture2D);

	public UnityEngine.Texture2D selectr_texture = default(UnityEngine.Texture2D);

	public UnityEngine.GUITexture btn_gui = default(UnityEngine.GUITexture);

	public UnityEngine.AudioSource audio_source = default(UnityEngine.AudioSource);

	/// <summary>
	/// Position of this button on its page, starting at 1.
	/// </summary>
	public System.Int32 g = 1;

	[System.NonSerialized]
	public static System.Int32 level_no = default(System.Int32);

	[System.NonSerialized]
	public static System.Int32 total_level_unlock = 10;

	public UnityEngine.GameObject Loading_window = default(UnityEngine.GameObject);

	public virtual  void  Start()
	{
		this.getunlocklevels();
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
					// The highlight and click sound are skipped when this button's level is
					// locked.
					if (touch.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position) && this.g + arrow.portion_no * 16 <= total_level_unlock)
					{
						this.btn_gui.texture = this.selectr_texture;
						this.play_btn_sound();
					}
					if (touch.phase == UnityEngine.TouchPhase.Ended && this.g + arrow.portion_no * 16 <= total_level_unlock)
					{
						if (this.guiTexture.HitTest(touch.position))
						{
						}
						this.btn_gui.texture = this.normal_texture;
					}
					j++;
				}
			}
		}
	}

	public virtual  void  OnMouseEnter()
	{
		if (!this.IsMobile())
		{
			this.btn_gui.texture = this.selectr_texture;
			this.play_btn_sound();
		}
	}

	public virtual  void  OnMouseExit()
	{
		if (!this.IsMobile())
		{
			this.btn_gui.texture = this.normal_texture;
		}
	}

	public virtual  void  OnMouseUp()
	{
		// Unlike the hover handlers, this runs on iPhone as well.
		this.ActionUp();
	}

	public virtual  void  ActionUp()
	{
		// Example: g of 3 on page 2 gives level 35, which loads only if at least 35 levels are
		// unlocked.
		level_no = this.g + arrow.portion_no * 16;
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("levelno= ", level_no));
		if (level_no <= total_level_unlock)
		{
			this.Loading_window.active = true;
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("levelno  d= ", level_no));
			UnityEngine.Application.LoadLevel("final 26");
		}
	}

	public virtual  void  getunlocklevels()
	{
		// A missing key reads 0, which locks every level; arrow.Start seeds the key with 1.
		total_level_unlock = UnityEngine.PlayerPrefs.GetInt("Total_unlock_levels");
	}

	public virtual  System.Boolean IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;
	}

	public virtual  void  Main()
	{
	}

}
