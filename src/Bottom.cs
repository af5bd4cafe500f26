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
    SkinnedMeshRenderer Skin1;
    public Texture bottom1;
    public Texture bottom2;
    /// <summary>
    /// Unity's material property gives this renderer its own copy, so only this object's texture
    /// changes.
    /// </summary>
    public void Degis1_Bottom()
    {
        Skin1 = GetComponent<SkinnedMeshRenderer>();
        Skin1.material.mainTexture = bottom1;
    }
    public void Degis2_Bottom()
    {
        Skin1 = GetComponent<SkinnedMeshRenderer>();
        Skin1.material.mainTexture = bottom2;
    }
}
