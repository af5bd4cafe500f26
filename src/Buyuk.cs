using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Buyuk : MonoBehaviour {
    private InterstitialAd reklamObjesi;
    public void Start()
    {
        YeniReklamAl(null, null);
    }

    public IEnumerator ReklamiGoster() // Oyun içinde Ad objesine erişmek için aşağıdaki Coroutine i kullanabilirsiniz.
    {
        // Polls once per frame and shows the ad only after loading finishes.
        while (!reklamObjesi.IsLoaded())
            yield return null;
        reklamObjesi.Show();
    }
    /// <summary>
    /// This has the event-handler signature so it can be attached to OnAdClosed. Start passes
    /// nulls.
    /// </summary>
    public void YeniReklamAl(object sender, EventArgs args)
    {
        // The old ad is destroyed before it is replaced, so at most one ad is held.
        if (reklamObjesi != null)
        {
            reklamObjesi.Destroy();
        }
        reklamObjesi = new InterstitialAd("YOUR_AD_UNIT_ID");
        reklamObjesi.OnAdClosed += YeniReklamAl;  // Reklam kapatıldıktan sonra yeniden reklam alınsın diye Event izliyoruz.
        AdRequest istek = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(istek); // Bazı Reklam SDK'larda sadece yüklendikten sonra gösterebiliyorsunuz.
    }
}
