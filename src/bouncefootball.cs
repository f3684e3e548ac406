/*
 * Spins the ball about y and x at 100 degrees per second each. Whenever it hits the bottom, it
 * bounces up with a 400-unit force and plays a sound if sound is enabled.
 */
using UnityEngine;

public class bouncefootball : MonoBehaviour {


	public AudioSource as_footballhit;
	// Use this for initialization
	void Start () 
	{
	
	}
	void play_footballhit()
	{
		if(PlayerPrefs.GetInt ("sound")==1	)
			as_footballhit.Play ();
	}
	// Update is called once per frame
	void Update () 
	{
		// y is applied first, and x is then read back from the updated rotation.
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.y +=( 100 * Time.deltaTime);
		rotation.eulerAngles = angles;
		transform.rotation = rotation;

		rotation = transform.rotation;
		angles = rotation.eulerAngles;
		angles.x +=( 100 * Time.deltaTime);
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
	}
	void OnCollisionEnter(Collision theObject)
	{
		
		if(theObject.gameObject.tag=="bottom")
		{ 

			rigidbody.AddForce(Vector3.up*400);
			play_footballhit();
		}	

	}
}
