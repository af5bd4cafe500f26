/*
 * Starts a coroutine that only waits 20 seconds, then loads scene "sah" in the same call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class Loading : MonoBehaviour
{

    // Use this for initialization
    public void Start()
    {
        StartCoroutine(Load());
        // The scene load starts at once; the coroutine's wait does not hold it back.
        Application.LoadLevel("sah");

    }

    IEnumerator Load()
    {

        yield return new WaitForSeconds(20);



    }


}
