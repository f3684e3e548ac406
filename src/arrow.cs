/*
 * Switches pages of the level-selection grid: the static portion_no is the page, and each slot
 * shows level number, stars and a lock computed from it and the saved unlock count. Next and Back
 * instances share that page, change it in ActionUp only while idle, and redraw the slots at once.
 * Update routes touches to ActionUp and runs a small state machine: when status is set to an out
 * state, it waits for that clip, redraws the slots, plays the matching in clip, and returns to
 * idle when that ends.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public enum Animation_status : int
{
	idle = 0,
	l_animation_in = 1,
	l_animation_out = 2,
	r_animation_in = 3,
	r_animation_out = 4,
}

[System.Serializable]
public enum Arrow : int
{
	Next = 0,
	Back = 1,
}

[System.Serializable]
public class arrow : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D normal_texture = default(UnityEngine.Texture2D);

	public UnityEngine.Texture2D selectr_texture = default(UnityEngine.Texture2D);

	public UnityEngine.AudioSource audio_source = default(UnityEngine.AudioSource);

	[System.NonSerialized]
	public static System.Int32 portion_no = default(System.Int32);

	public System.Int32 levelno = 1;

	public Arrow btn = Arrow.Next;

	public UnityEngine.GUITexture Portion_gui = default(UnityEngine.GUITexture);

	public UnityEngine.Texture2D[] portion_Texture;

	public UnityEngine.GUITexture[] star_gui;

	public UnityEngine.Texture2D[] star_Texture;

	public UnityEngine.GUIText[] levelno_gui;

	public UnityEngine.GameObject[] lock_;

	[System.NonSerialized]
	public static System.Int32 total_level_unlock = 10;

	public UnityEngine.GameObject _level_window = default(UnityEngine.GameObject);

	public Animation_status animation_Status = Animation_status.idle;

	/// <summary>
	/// Loop index kept as a field and reused by the redraw loops in Update and ActionUp.
	/// </summary>
	private System.Int32 slot_no = default(System.Int32);

	public virtual  void  Start()
	{
		if (!UnityEngine.PlayerPrefs.HasKey("Total_unlock_levels"))
		{
			// First run saves 1, so only the first level starts open.
			UnityEngine.PlayerPrefs.SetInt("Total_unlock_levels", 1);
		}
		total_level_unlock = UnityEngine.PlayerPrefs.GetInt("Total_unlock_levels");
		{
			System.Int32 j = 0;
			while (j < this.levelno_gui.Length)
			{
				// Slot j on page p shows level j + 1 + p * slots; with 16 slots, slot 0 on page 2
				// is level 33.
				this.levelno_gui[j].text = RuntimeServices.op_Addition(string.Empty, j + 1 + portion_no * this.levelno_gui.Length);
				// The saved LevelStars value for that level picks the star texture, so it must
				// stay within star_Texture; a missing key reads 0.
				this.star_gui[j].texture = this.star_Texture[UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("LevelStars", j + 1 + portion_no * this.levelno_gui.Length))];
				// The zero-based index p * slots + j is compared with the one-based unlock count;
				// with 1 unlocked, only slot 0 of page 0 is open.
				if (portion_no * this.levelno_gui.Length + j >= total_level_unlock)
				{
					this.lock_[j].active = true;
					this.levelno_gui[j].gameObject.active = false;
				}
				else
				{
					this.lock_[j].active = false;
					this.levelno_gui[j].gameObject.active = true;
				}
				j++;
			}
		}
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
		// A touch that begins over the button highlights it and plays the click; any touch that
		// ends restores the normal texture, and calls ActionUp only if it ended over the button.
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
		// Out states wait for their clip to stop before redrawing, so the slot contents change
		// while the window is off screen.
		if (this.animation_Status == Animation_status.idle)
		{
		}
		else if (this.animation_Status == Animation_status.l_animation_in)
		{
			if (!this._level_window.animation.IsPlaying("selection_l_in"))
			{
				this.animation_Status = Animation_status.idle;
			}
		}
		else if (this.animation_Status == Animation_status.l_animation_out)
		{
			if (!this._level_window.animation.IsPlaying("selection_l_out"))
			{
				this.slot_no = 0;
				while (this.slot_no < this.levelno_gui.Length)
				{
					this.levelno_gui[this.slot_no].text = RuntimeServices.op_Addition(string.Empty, this.slot_no + 1 + portion_no * this.levelno_gui.Length);
					this.star_gui[this.slot_no].texture = this.star_Texture[UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("LevelStars", this.slot_no + 1 + portion_no * this.levelno_gui.Length))];
					if (portion_no * this.levelno_gui.Length + this.slot_no >= total_level_unlock)
					{
						this.lock_[this.slot_no].active = true;
						this.levelno_gui[this.slot_no].gameObject.active = false;
						// Locked slots also lose their number text here, which Start does not do.
						this.levelno_gui[this.slot_no].text = string.Empty;
					}
					else
					{
						this.lock_[this.slot_no].active = false;
						this.levelno_gui[this.slot_no].gameObject.active = true;
					}
					this.slot_no++;
				}
				this._level_window.animation.Play("selection_l_in");
				this.animation_Status = Animation_status.l_animation_in;
			}
		}
		else if (this.animation_Status == Animation_status.r_animation_in)
		{
			if (!this._level_window.animation.IsPlaying("selection_r_in"))
			{
				this.animation_Status = Animation_status.idle;
			}
		}
		else if (this.animation_Status == Animation_status.r_animation_out)
		{
			if (!this._level_window.animation.IsPlaying("selection_r_out"))
			{
				this.slot_no = 0;
				while (this.slot_no < this.levelno_gui.Length)
				{
					this.levelno_gui[this.slot_no].text = RuntimeServices.op_Addition(string.Empty, this.slot_no + 1 + portion_no * this.levelno_gui.Length);
					this.star_gui[this.slot_no].texture = this.star_Texture[UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("LevelStars", this.slot_no + 1 + portion_no * this.levelno_gui.Length))];
					if (portion_no * this.levelno_gui.Length + this.slot_no >= total_level_unlock)
					{
						this.lock_[this.slot_no].active = true;
						this.levelno_gui[this.slot_no].gameObject.active = false;
						this.levelno_gui[this.slot_no].text = string.Empty;
					}
					else
					{
						this.lock_[this.slot_no].active = false;
						this.levelno_gui[this.slot_no].gameObject.active = true;
					}
					this.slot_no++;
				}
				this._level_window.animation.Play("selection_r_in");
				this.animation_Status = Animation_status.r_animation_in;
			}
		}
		// Only the Next instance reacts to Escape, and only where IsMobile is true.
		if (this.btn == Arrow.Next && this.IsMobile() && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("mainmenu");
		}
	}

	public virtual  void  OnMouseEnter()
	{
		// The mouse path is skipped on iPhone so a tap is not handled twice.
		if (!this.IsMobile())
		{
			this.guiTexture.texture = this.selectr_texture;
		}
	}

	public virtual  void  OnMouseExit()
	{
		if (!this.IsMobile())
		{
			this.guiTexture.texture = this.normal_texture;
		}
	}

	public virtual  void  OnMouseUp()
	{
		if (!this.IsMobile())
		{
			this.ActionUp();
		}
	}

	public virtual  void  ActionUp()
	{
		if (this.btn == Arrow.Next)
		{
			// Page changes are ignored during a transition; Next stops at page 4, so
			// portion_Texture needs at least five entries.
			if (this.animation_Status == Animation_status.idle && portion_no != 4)
			{
				if (portion_no < 4)
				{
					portion_no++;
				}
				// The page is redrawn immediately here, without any animation.
				this.Portion_gui.texture = this.portion_Texture[portion_no];
				this.slot_no = 0;
				while (this.slot_no < this.levelno_gui.Length)
				{
					this.levelno_gui[this.slot_no].text = RuntimeServices.op_Addition(string.Empty, this.slot_no + 1 + portion_no * this.levelno_gui.Length);
					this.star_gui[this.slot_no].texture = this.star_Texture[UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("LevelStars", this.slot_no + 1 + portion_no * this.levelno_gui.Length))];
					if (portion_no * this.levelno_gui.Length + this.slot_no >= total_level_unlock)
					{
						this.lock_[this.slot_no].active = true;
						this.levelno_gui[this.slot_no].gameObject.active = false;
						this.levelno_gui[this.slot_no].text = string.Empty;
					}
					else
					{
						this.lock_[this.slot_no].active = false;
						this.levelno_gui[this.slot_no].gameObject.active = true;
					}
					this.slot_no++;
				}
			}
		}
		else if (this.btn == Arrow.Back)
		{
			// Back stops at page 0, reading portion_Texture[0] at the lowest.
			if (this.animation_Status == Animation_status.idle && portion_no != 0)
			{
				if (portion_no > 0)
				{
					portion_no--;
				}
				this.Portion_gui.texture = this.portion_Texture[portion_no];
				this.slot_no = 0;
				while (this.slot_no < this.levelno_gui.Length)
				{
					this.levelno_gui[this.slot_no].text = RuntimeServices.op_Addition(string.Empty, this.slot_no + 1 + portion_no * this.levelno_gui.Length);
					this.star_gui[this.slot_no].texture = this.star_Texture[UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("LevelStars", this.slot_no + 1 + portion_no * this.levelno_gui.Length))];
					if (portion_no * this.levelno_gui.Length + this.slot_no >= total_level_unlock)
					{
						this.lock_[this.slot_no].active = true;
						this.levelno_gui[this.slot_no].gameObject.active = false;
						this.levelno_gui[this.slot_no].text = string.Empty;
					}
					else
					{
						this.lock_[this.slot_no].active = false;
						this.levelno_gui[this.slot_no].gameObject.active = true;
					}
					this.slot_no++;
				}
			}
		}
	}

	public virtual  void  getunlocklevels()
	{
	}

	/// <summary>
	/// Only the iPhone player counts as mobile; every other platform, including other touch
	/// devices, also runs the mouse handlers.
	/// </summary>
	public virtual  System.Boolean IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;
	}

	public virtual  void  Main()
	{
	}

}
