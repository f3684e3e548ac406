using UnityEngine;

public class bat : MonoBehaviour {

	public float rotationAngle ;
	public float rotationAngle2 ;
	public Transform ball ;
	public static float targetangle ;
	void  Start () 
	{

	}
	
	// Update is called once per frame
	void  Update () 
	{		
		// Moves smoothly toward the tilt that the tap controller and the ball set. At 60 fps the
		// step is about 0.17 of the remaining gap.
		rotationAngle = Mathf.LerpAngle(rotationAngle,targetangle,10*Time.deltaTime);
		Quaternion rotationX = transform.rotation;
		Vector3 anglesX = rotationX.eulerAngles;
		anglesX.x = rotationAngle;
		rotationX.eulerAngles = anglesX;
		transform.rotation = rotationX;

		//"ball is on right of bat" > this means sin theta is +ve > right vector dot is +ve > return +ve
		//"ball is on left of bat" > this means sin theta is -ve > right vector dot is -ve > return -ve
		// vector direction 
		var dir=transform.InverseTransformPoint(ball.position);
		//projection on right x(b.c of rigth vector)
		var proj=dir.x/dir.magnitude;
		// proj is the sine of the ball's direction, from -1 to 1, so the side tilt stays within
		// ±50 degrees and leans toward the ball.
		rotationAngle2 = Mathf.LerpAngle(rotationAngle2,(proj*50),10*Time.deltaTime);
		Quaternion rotationZ = transform.rotation;
		Vector3 anglesZ = rotationZ.eulerAngles;
		anglesZ.z = rotationAngle2;
		rotationZ.eulerAngles = anglesZ;
		transform.rotation = rotationZ;
	}
	void  OnCollisionEnter (Collision other) 
	{
		if(other.gameObject.tag=="football")
		{ 

		}
	}
}
