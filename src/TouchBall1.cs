/*
 * Runs the same keep-up level without ads, bonus objects or a failed window. Touching the bottom
 * only resets the score to zero. Reaching the target shows the congratulation window, freezes time
 * and unlocks the next level.
 */
using UnityEngine; 
using System.Collections;

public class TouchBall1 : MonoBehaviour 
{
	public GameObject camera1;
	public int force = 300;
	/// <summary>
	/// Unlike TouchBall, score is an instance field, so each ball counts on its own.
	/// </summary>
	public int score;
	public GUIText text_score;
	public GUIText text_target;
	int random1 ;
	public int[] levelno_score ;
	public int level_no ;
	public GUITexture gui_background ;
	public Texture[] tex_Background ;
	public Texture[] tex_football ;

	public static bool is_gameover;
	int bestscore;
	public GameObject Congratulation_window;
	public AudioSource as_touchfootball;
	public AudioSource as_footballhit;
	public AudioSource as_footballhit_wall;

	void  Start () 
	{	
		score=0;
		level_no = PlayerPrefs.GetInt ("currentlevel");
		gui_background.texture = tex_Background[level_no] ;
		is_gameover = false;
		text_score.text=score+"";
		text_target.text="Target : "+levelno_score[level_no];
		// The best score is read per level key, for example bestscore0 for level 0.
		bestscore=PlayerPrefs.GetInt("bestscore"+level_no);
	}

	void  Update () 
	{
		if(is_gameover)
			return;
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 1000)) {
				Debug.Log ("position  ==  " + hit.collider.transform.position);
			}
		}	
		// Saves on every frame while score is at or above the best, so a tied score is written
		// again.
		if(score>=bestscore)
		{
			bestscore=score ;
			PlayerPrefs.SetInt("bestscore"+level_no, bestscore);

		}
		if (score >= levelno_score [level_no]) {
			Congratulation_window.active = true;
			is_gameover = true ;
			Time.timeScale=0;
			// Example: clearing level 2 with unlocklevel 3 gives 3>=3 and stores 4.
			if(level_no+1>=PlayerPrefs.GetInt("unlocklevel") )
			{
				PlayerPrefs.SetInt("unlocklevel", level_no+2);
				Debug.Log("level_nosssssssssssss  = "+level_no);
			}
		}
	}
	void play_touchfootball()
	{
		if(PlayerPrefs.GetInt ("sound")==1	)
			as_touchfootball.Play () ;
	}
	void play_footballhit()
	{
		// Hit sounds need the sound preference set to 1 and a ball speed of at least 2.
		if(PlayerPrefs.GetInt ("sound")==1	)
			if(rigidbody.velocity.magnitude >= 2)
				as_footballhit.Play ();
	}
	void play_footballhit_wall()
	{
		if(PlayerPrefs.GetInt ("sound")==1	)
			if(rigidbody.velocity.magnitude >= 2)
				as_footballhit_wall.Play ();
	}

	IEnumerator  OnCollisionEnter (Collision theObject) 
	{		
		// A bottom touch only zeroes the score, and play goes on.
		if(theObject.gameObject.tag=="bottom")
		{ 
			score=0; 
			text_score.text=score+"";
			play_footballhit();
		}
		if(theObject.gameObject.tag=="sidewall")
		{ 
			play_footballhit_wall();
		}
		if(theObject.gameObject.tag=="bat")
		{							
			// Random.Range with ints excludes 300; clearing velocity first makes every upward kick
			// the same strength.
			random1=Random.Range(-300,300);
			rigidbody.velocity=Vector3.zero	;
			rigidbody.AddForce(new Vector3(random1,force,0));
			score++;
			text_score.text=score+"";
			play_touchfootball();
			yield return new WaitForSeconds (0.2f);
			bat.targetangle=0;				
		}							
	}
}
