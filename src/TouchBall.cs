/*
 * Runs one level of a keep-up game. Start loads the level stored in PlayerPrefs. Each bat
 * collision kicks the ball and adds a point, and Update saves the best score and ends the level
 * once the target is reached. Touching the bottom zeroes the score and shows the failed window.
 * Both endings freeze time and ask the admob object to show an interstitial.
 */
using UnityEngine; 
using System.Collections;

public class TouchBall : MonoBehaviour 
{
	public GameObject camera1;
	public int force = 300;
	/// <summary>
	/// Static, so every instance and other classes share the same count.
	/// </summary>
	public static int score;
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
	public GameObject Failed_window;
	public AudioSource as_touchfootball;
	public AudioSource as_footballhit;
	public AudioSource as_footballhit_wall;

	public GameObject[] bonusAndunBonus ;

	void  Start () 
	{
		Time.timeScale = 1f;
		score=0;
		level_no = PlayerPrefs.GetInt ("currentlevel");
		// currentlevel indexes both tex_Background and levelno_score, so each array needs an entry
		// for every playable level.
		gui_background.texture = tex_Background[level_no] ;
		is_gameover = false;
		text_score.text=score+"";
		text_target.text="Target : "+levelno_score[level_no];
		bestscore=PlayerPrefs.GetInt("bestscore"+level_no);

		Debug.Log ("currentlevel :" + PlayerPrefs.GetInt ("currentlevel"));
		// Only levels 0 to 3 have a bonus object to enable.
		if (PlayerPrefs.GetInt ("currentlevel") < 4) {
			bonusAndunBonus [PlayerPrefs.GetInt ("currentlevel")].SetActive (true);
		}
		GameObject.Find("admob").SendMessage("RequestInterstitial");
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
		// Writes the best score on every frame where score equals or passes it.
		if(score>=bestscore)
		{
			bestscore=score ;
			PlayerPrefs.SetInt("bestscore"+level_no, bestscore);

		}
		if (score >= levelno_score [level_no]) {
			Congratulation_window.active = true;
			is_gameover = true ;
			Time.timeScale=0;
			// Example: winning level 0 with unlocklevel 1 gives 1>=1, so unlocklevel becomes 2;
			// winning an earlier level leaves it unchanged.
			if(level_no+1>=PlayerPrefs.GetInt("unlocklevel") )
			{
				PlayerPrefs.SetInt("unlocklevel", level_no+2);
				Debug.Log("level_nosssssssssssss  = "+level_no);
			}
			GameObject.Find("admob").SendMessage("ShowInterstitial");
		}
	}
	void play_touchfootball()
	{
		if(PlayerPrefs.GetInt ("sound")==1	)
			as_touchfootball.Play () ;
	}
	/// <summary>
	/// Hit sounds need the sound preference set to 1 and a ball speed of at least 2.
	/// </summary>
	void play_footballhit()
	{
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
		if(theObject.gameObject.tag=="bottom")
		{ 
			score=0; 
			text_score.text=score+"";
			play_footballhit();

			Failed_window.SetActive(true);
			Time.timeScale=0;
			GameObject.Find("admob").SendMessage("ShowInterstitial");
		}
		if(theObject.gameObject.tag=="sidewall")
		{ 
			play_footballhit_wall();
		}
		if(theObject.gameObject.tag=="bat")
		{							
			// Integer Random.Range excludes the maximum, so the sideways push runs from -300 to
			// 299; velocity is cleared first so every kick starts from rest.
			random1=Random.Range(-300,300);
			rigidbody.velocity=Vector3.zero	;
			rigidbody.AddForce(new Vector3(random1,force,0));
			score++;
			text_score.text=score+"";
			play_touchfootball();
			// Runs as a coroutine; 0.2 seconds later the bat tilt target returns to 0.
			yield return new WaitForSeconds (0.2f);
			bat.targetangle=0;				
		}							
	}
}
