/*
 * Each physics step casts a 7-unit ray along the object's local forward axis and sets RayDus,
 * which butonyeni reads when it enters a trigger. Update pins the object to x 0, y 0.5 at targg's
 * z.
 */
using UnityEngine;

public class Raycast_Dusme : MonoBehaviour {
	public RaycastHit vur;
	public bool RayDus;
    public Transform targg;
	
	public Animator anim_tespit;
	
	void FixedUpdate(){
		if(Physics.Raycast(transform.position,transform.TransformDirection (0f,0f,7f),out vur ,7f)){
			Debug.Log("Hit something at " + vur.distance + " meters");
			// The checks run in order and a later one wins. A hit at 6 m sets true, then false. A
			// hit under 1 m on an untagged object keeps the last step's value.
			if(vur.distance <= 6f && vur.distance >= 1f){
				RayDus=true;
			}
			if(vur.collider.gameObject.tag == "dusme_algi"){
				RayDus = false;
			}
				if(vur.distance <= 7f && vur.distance >= 6f){
					RayDus=false;
				}
			}
		else{
			RayDus=true;
		}
		Debug.DrawRay(transform.position, transform.TransformDirection(0f,0f,7f), Color.red);
	}
    void Update()
    {
        transform.position = new Vector3(0.0f, 0.5f , targg.position.z);
    }
}
