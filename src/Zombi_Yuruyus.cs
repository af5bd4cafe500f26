/*
 * Each frame moves the object along world z by the static zombi_hız, then turns it to face target.
 */
using UnityEngine;

public class Zombi_Yuruyus : MonoBehaviour {
	
	
	private Vector3 vektor;
	public static float zombi_hız;
	public Transform target;
	
	public GameObject zombi1, zombi2, zombi3;
	
	void Start () {
		
		// The field is static, so every instance's Start resets the shared speed; the step is
		// applied per frame and is not scaled by time.
		zombi_hız = 0.02f;
		
		
	}
	
	void Update () {
		vektor.z = transform.position.z + zombi_hız;
		vektor.x = transform.position.x;
		vektor.y = transform.position.y;
		transform.position = vektor;
		
		transform.LookAt(target.position);
		transform.Rotate(new Vector3(0, 0 , 0), Space.World);
	}
	public void Yeme(){
		
	}
	
}
