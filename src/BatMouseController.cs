/*
 * Moves the bat toward the point of the last left click on a wall and sets the shared bat tilt
 * target to 60.
 */
using UnityEngine;

public class BatMouseController : MonoBehaviour 
{
	public Transform batp ;
	public Vector3 position_bat ;
	public Vector3 hit_position ;
	// Use this for initialization
	void Start () 
	{
		position_bat=batp.transform.position;		
	}
	
	// Update is called once per frame
	void Update () 
	{
		

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 1000)) {
				if(hit.collider.transform.tag=="wall")
				{
					hit_position=hit.point;
					bat.targetangle=60 ;
				}
			}
		}



		// x and y each close 10*deltaTime of the remaining gap per frame, about a sixth at 60 fps;
		// z keeps the value read in Start.
		position_bat.y=Mathf.Lerp(position_bat.y,hit_position.y,10*Time.deltaTime); //mouseY
		position_bat.x=Mathf.Lerp(position_bat.x,hit_position.x,10*Time.deltaTime);
		batp.position=position_bat;
	}
}
