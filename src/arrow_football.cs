/*
 * Cycles the ball skin: Next and Back instances share a static index into football_texture, apply
 * that texture to the shared football material and save it as currentfootball. Start resets the
 * index to 0 and hides Back; after each press the arrows are shown or hidden so neither can step
 * past an end. Touches on iPhone and mouse releases elsewhere both end in ActionUp.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public enum Arrows : int
{
	Next = 0,
	Back = 1,
}
[System.Serializable]
public class arrow_football : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D normal_texture = default(UnityEngine.Texture2D);

	public UnityEngine.Texture2D selectr_texture = default(UnityEngine.Texture2D);

	public UnityEngine.AudioSource btn_sound = default(UnityEngine.AudioSource);

	public Arrows btn = Arrows.Next;

	[System.NonSerialized]
	public static System.Int32 portion_no = default(System.Int32);

	public System.Int32 current_football = default(System.Int32);

	public UnityEngine.Material football_material = default(UnityEngine.Material);

	public UnityEngine.Texture2D[] football_texture;

	public UnityEngine.GUITexture gui_next = default(UnityEngine.GUITexture);

	public UnityEngine.GUITexture gui_back = default(UnityEngine.GUITexture);

	public virtual  void  Start()
	{
		// Both arrows run this, so the saved choice and the material always restart at the first
		// skin when the scene opens.
		portion_no = 0;
		this.gui_back.active = false;
		UnityEngine.PlayerPrefs.SetInt("currentfootball", portion_no);
		this.football_material.mainTexture = this.football_texture[portion_no];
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
		if (this.btn == Arrows.Next && this.IsMobile() && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("mainmenu");
		}
	}

	public virtual  void  OnMouseEnter()
	{
		if (!this.IsMobile())
		{
			this.guiTexture.texture = this.selectr_texture;
			// Unlike the level arrows, hovering here also plays the click sound.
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
		if (this.btn == Arrows.Next)
		{
			// The index stays within 0 to Length - 1; with 4 textures, Next from 3 leaves it at 3.
			if (portion_no < this.football_texture.Length - 1)
			{
				portion_no++;
			}
		}
		else if (this.btn == Arrows.Back)
		{
			if (portion_no > 0)
			{
				portion_no--;
			}
		}
		// Saved on every press so the chosen skin survives scene loads.
		UnityEngine.PlayerPrefs.SetInt("currentfootball", portion_no);
		this.football_material.mainTexture = this.football_texture[portion_no];
		// The first skin shows only Next, the last only Back, and any skin in between shows both.
		if (portion_no == 0)
		{
			this.gui_next.active = true;
			this.gui_back.active = false;
		}
		else if (portion_no == this.football_texture.Length - 1)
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
