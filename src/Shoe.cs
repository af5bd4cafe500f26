/*
 * Sets the main texture of this object's SkinnedMeshRenderer material to shoe1 or shoe2, fetching
 * the renderer anew on each call.
 */
using UnityEngine;

public class Shoe : MonoBehaviour {
	
	SkinnedMeshRenderer Skin;
	public Texture shoe1, shoe2;
	
    public void Degis5_Shoes(){
		Skin = GetComponent<SkinnedMeshRenderer>();
		Skin.material.mainTexture = shoe1;
	}
	public void Degis6_Shoes(){
		Skin = GetComponent<SkinnedMeshRenderer>();
		Skin.material.mainTexture = shoe2;
	}
}
