/*
 * Pressing Escape on any frame loads the scene named menu.
 */
using UnityEngine;

public class GeriGelme : MonoBehaviour {
	
	
	public void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("menu");
			
			
		}
		
		
	}
}
