using UnityEngine;

/// <summary>
/// Sets the main texture of this object's SkinnedMeshRenderer material to tops1 or tops2, fetching
/// the renderer anew on each call.
/// </summary>
public class Tops : MonoBehaviour {
	
	SkinnedMeshRenderer Skin;
	public Texture tops1, tops2;
	
	public void Degis3_Tops(){
		Skin = GetComponent<SkinnedMeshRenderer>();
		Skin.material.mainTexture = tops1;
	}
		public void Degis4_Tops(){
		Skin = GetComponent<SkinnedMeshRenderer>();
		Skin.material.mainTexture = tops2;
	}
}
