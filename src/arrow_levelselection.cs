/*
 * Steps through level previews: the static portion_no indexes tex_levelselection and string_score,
 * is saved as currentlevel, and drives the best-score text, lock overlay and arrow visibility.
 * Start shows the current entry after a short wait and loads the unlock count from unlocklevel,
 * seeding it with 1. ActionUp moves the index within bounds and publishes the lock state through
 * openlevel.is_level_lock, which the play button reads. openlevel.Start resets the index to 0.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public enum Type_arrow : int
{
	Next = 0,
	Back = 1,
}
[System.Serializable]
public class arrow_levelselection : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D normal_texture = default(UnityEngine.Texture2D);

	public UnityEngine.Texture2D selectr_texture = default(UnityEngine.Texture2D);

	public UnityEngine.AudioSource btn_sound = default(UnityEngine.AudioSource);

	public Type_arrow btn = Type_arrow.Next;

	[System.NonSerialized]
	public static System.Int32 portion_no = default(System.Int32);

	public System.Int32 current_football = default(System.Int32);

	public UnityEngine.GUITexture gui_levelselection = default(UnityEngine.GUITexture);

	public UnityEngine.Texture2D[] tex_levelselection;

	public UnityEngine.GUIText text_score = default(UnityEngine.GUIText);

	/// <summary>
	/// Target score per level, shown after the best score as best/target.
	/// </summary>
	public System.Int32[] string_score;

	/// <summary>
	/// Overwritten in Start from unlocklevel; before that the default 1 leaves only index 0 open.
	/// </summary>
	public System.Int32 total_unlock_level = 1;

	public UnityEngine.GameObject gui_lock = default(UnityEngine.GameObject);

	public UnityEngine.GameObject text_play = default(UnityEngine.GameObject);

	public UnityEngine.GUITexture gui_next = default(UnityEngine.GUITexture);

	public UnityEngine.GUITexture gui_back = default(UnityEngine.GUITexture);

	public virtual  IEnumerator Start()
	{
		// Reads portion_no only after 0.1 seconds, by which point the Start methods of the other
		// objects in the scene have run.
		yield return new UnityEngine.WaitForSeconds(0.1F);
		UnityEngine.PlayerPrefs.SetInt("currentlevel", portion_no);
		this.gui_levelselection.texture = this.tex_levelselection[portion_no];
		// Builds best/target from the bestscore key for this index; a missing key reads 0, so
		// bestscore2 of 120 with target 200 shows 120/200.
		this.text_score.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("bestscore", portion_no)), "/"), this.string_score[portion_no]);
		if (!UnityEngine.PlayerPrefs.HasKey("unlocklevel"))
		{
			UnityEngine.PlayerPrefs.SetInt("unlocklevel", 1);
		}
		// Start does not refresh the lock overlay or the arrows; those change only in ActionUp.
		this.total_unlock_level = UnityEngine.PlayerPrefs.GetInt("unlocklevel");
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("total_level_unlock = ", this.total_unlock_level));
	}

	public virtual  void  play_btn_sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.btn_sound.Play();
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
		if (this.btn == Type_arrow.Next && this.IsMobile() && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("mainmenu");
		}
	}

	public virtual  void  OnMouseEnter()
	{
		if (!this.IsMobile())
		{
			this.guiTexture.texture = this.selectr_texture;
			this.play_btn_sound();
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
		if (this.btn == Type_arrow.Next)
		{
			// Keeps the index within 0 to Length - 1, so both arrays need one entry per preview
			// texture.
			if (portion_no < this.tex_levelselection.Length - 1)
			{
				portion_no++;
			}
		}
		else if (this.btn == Type_arrow.Back)
		{
			if (portion_no > 0)
			{
				portion_no--;
			}
		}
		UnityEngine.PlayerPrefs.SetInt("currentlevel", portion_no);
		this.gui_levelselection.texture = this.tex_levelselection[portion_no];
		this.text_score.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("bestscore", portion_no)), "/"), this.string_score[portion_no]);
		// The index is zero based and the unlock count one based: with unlocklevel 2, indexes 0
		// and 1 are open and 2 is locked.
		if (portion_no >= this.total_unlock_level)
		{
			this.gui_lock.active = true;
			// Static flag that openlevel checks before loading playgame.
			openlevel.is_level_lock = true;
			this.text_play.active = false;
		}
		else
		{
			this.gui_lock.active = false;
			openlevel.is_level_lock = false;
			this.text_play.active = true;
		}
		// The first preview shows only Next, the last only Back, and any in between shows both.
		if (portion_no == 0)
		{
			this.gui_next.active = true;
			this.gui_back.active = false;
		}
		else if (portion_no == this.tex_levelselection.Length - 1)
		{
			this.gui_next.active = false;
			this.gui_back.active = true;
		}
		else
		{
			this.gui_next.active = true;
			this.gui_back.active = true;
		}
	}

	public virtual  System.Boolean IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;
	}

	public virtual  void  Main()
	{
	}

}
