using UnityEngine;

public class Shoe : MonoBehaviour {
	
	SkinnedMeshRenderer Skin3;
	public Texture shoe1, shoe2;
	
    public void Degis5_Shoes(){
		// Reading .material gives this renderer its own material copy.
		Skin3 = GetComponent<SkinnedMeshRenderer>();
		Skin3.material.mainTexture = shoe1;
	}
	public void Degis6_Shoes(){
		Skin3 = GetComponent<SkinnedMeshRenderer>();
		Skin3.material.mainTexture = shoe2;
	}
}
