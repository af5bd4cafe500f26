using UnityEngine;

public class Tops : MonoBehaviour {
	
	SkinnedMeshRenderer Skin2;
	public Texture tops1, tops2;
	
	public void Degis3_Tops(){
		// Reading .material gives this renderer its own material copy.
		Skin2 = GetComponent<SkinnedMeshRenderer>();
		Skin2.material.mainTexture = tops1;
	}
		public void Degis4_Tops(){
		Skin2 = GetComponent<SkinnedMeshRenderer>();
		Skin2.material.mainTexture = tops2;
	}
}
