using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Barmak : MonoBehaviour
{
    public Vector3 fp;   //First touch position
    public Vector3 lp;   //Last touch position
    public float dragDistance;  //minimum distance for a swipe to be registered
    private butonyeni but;
    public List<Vector3> touchPositions = new List<Vector3>();
    public Text txt;
    public Text txtt;
    // Use this for initialization
    void Start()
    {

        // Integer pixels: a 1920-pixel-high screen gives 384. A swipe must cover more than this on
        // at least one axis.
        dragDistance = Screen.height * 20 / 100; //dragDistance is 20% height of the screen
        but = FindObjectOfType<butonyeni>();
    }

    void Update()
    {
        // Every touch adds to the same list, so the path runs from the first Moved sample to the
        // last Ended touch.
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Moved)
            {
                touchPositions.Add(touch.position);
            }
            // A tap with no Moved phase leaves the list empty, so it is never treated as a swipe.
            if (touch.phase == TouchPhase.Ended && touchPositions.Count > 0)
            {

                fp = touchPositions[0];
                lp = touchPositions[touchPositions.Count - 1];

                if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
                {//It's a drag
                 //check if the drag is vertical or horizontal
                    if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
                    {   //If the horizontal movement is greater than the vertical movement...
                        if ((lp.x > fp.x))
                        {  //If the movement was to the right)
                           //Right swipe
                            Debug.Log("Right Swipe");
                        }
                        else
                        {   //Else if the movement was to the left
                            //Left swipe
                            Debug.Log("Left Swipe");
                        }
                    }
                    else
                    {   //Else if the vertical movement is greater than the horizontal movement
                        // Screen y grows upward, so a larger end y means an up swipe.
                        if (lp.y > fp.y)
                        {  //If the movement was up
                           //Up swipe
                            txt.text = but.atlatma.ToString();
                            but.TusAktif();
                            Debug.Log("Up Swipe");
                        }
                        else
                        {   //Else if the movement was down
                            //Down swipe
                            txtt.text = "2oldu";
                            but.Animasyon_Uzun_Ziplama();
                            Debug.Log("Down Swipe");

                        }
                    }
                }

                // Clearing here makes each swipe start from fresh samples.
                touchPositions.Clear();
            }
        }
    }
}
