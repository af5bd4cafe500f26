/*
 * Each call to Cikis moves this object 0.1 units up and 0.1 units forward along world z.
 */
using UnityEngine;

public class Zombi_Cikis : MonoBehaviour {
	
	private Vector3 veko;
	
	public void Cikis () {
		veko.z = transform.position.z + 0.1f;
		veko.x = transform.position.x;
		veko.y = transform.position.y + 0.1f;
		transform.position = veko;
	}
}
