/*
 * Button handlers that each play au1, start PlaySound, then load a scene or quit. PlaySound only
 * waits the clip's length inside its own coroutine, so the load or quit call runs at once.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour {
	
	public  AudioSource au1;
	
	public void Star(){
		au1.Play();
		StartCoroutine(  PlaySound());
		Application.LoadLevel("loading");
		
	}
	public void Shop(){
		au1.Play();
		StartCoroutine(PlaySound());
		Application.LoadLevel("shop");
	}
		public void Exit(){
		au1.Play();
		StartCoroutine( PlaySound());
		Application.Quit();
		}
		public void Menu(){
		au1.Play();
		StartCoroutine( PlaySound());
		Application.LoadLevel("menu");
	}
	public void Tekar(){
		au1.Play();
		StartCoroutine( PlaySound());
		Application.LoadLevel("sah");	
	}
		IEnumerator PlaySound() 
	{
		yield return new WaitForSeconds( au1.clip.length);
	}
}
