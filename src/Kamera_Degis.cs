/*
 * Switches between two cameras. Degis raises a counter, Update enables the camera for 1 or 2 and
 * disables the other, and any other value resets the counter to 1.
 */
using System;
using DG.Tweening;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Kamera_Degis : MonoBehaviour
{

    public Camera kamera1;
    public Camera kamera2;
    public int Degistirme = 1;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Degistirme == 1)
        {
            kamera1.enabled = true;
            kamera2.enabled = false;
        }
        else if (Degistirme == 2)
        {
            kamera2.enabled = true;
            kamera1.enabled = false;
        }
        else
        {
            // Example: Degis at 2 gives 3, so this frame leaves the cameras unchanged and the next
            // frame enables kamera1.
            Degistirme = 1;
        }
    }
    public void Degis()
    {
        Degistirme++;
    }
}
