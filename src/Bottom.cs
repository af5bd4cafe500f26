/*
 * Swaps the main texture on this object's skinned mesh between two assigned textures, one method
 * per texture, fetching the renderer again on every call.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Bottom : MonoBehaviour {
    SkinnedMeshRenderer Skin;
    public Texture bottom1;
    public Texture bottom2;
    public void Degis1_Bottom()
    {
        Skin = GetComponent<SkinnedMeshRenderer>();
        // Writing through material gives this renderer its own material copy, so other objects
        // sharing it keep their texture.
        Skin.material.mainTexture = bottom1;
    }
    public void Degis2_Bottom()
    {
        Skin = GetComponent<SkinnedMeshRenderer>();
        Skin.material.mainTexture = bottom2;
    }
}
