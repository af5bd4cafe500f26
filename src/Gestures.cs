/*
 * Counts swipe steps within one touch and shows the latest step in txxt. Each Moved event is
 * measured against the previous one, and a move over 80 pixels counts as horizontal or vertical.
 * Three horizontal steps or four vertical steps show a further label and reset that counter, and
 * lifting the finger clears everything.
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

public class Gestures : MonoBehaviour
{
    private Vector2 fingerStart;
    private Vector2 fingerEnd;

    public int leftRight;
    public int upDown;

    public Text txxt;

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                fingerStart = touch.position;
                fingerEnd = touch.position;
            }

            if (touch.phase == TouchPhase.Moved)
            {
                fingerEnd = touch.position;

                // The horizontal test comes first, so a move beyond 80 on both axes counts only
                // toward leftRight.
                if (fingerStart.x - fingerEnd.x > 80 || fingerStart.x - fingerEnd.x < -80)
                {
                    Debug.Log("Kayma1");
                    txxt.text = "Kayma1";
                    leftRight++;
                }
                else if (fingerStart.y - fingerEnd.y < -80 || fingerStart.y - fingerEnd.y > 80)
                {
                    Debug.Log("Kayma2");
                    txxt.text = "Kayma2";
                    upDown++;
                }

                // Example: a third horizontal step sets leftRight to 3, so "Kayma3" replaces
                // "Kayma1" in the same frame and the count restarts.
                if (leftRight >= 3)
                {
                    Debug.Log("Kayma3");
                    txxt.text = "Kayma3";
                    leftRight = 0;
                }

                if (upDown >= 4)
                {
                    Debug.Log("Kayma4");
                    txxt.text = "Kayma4";
                    upDown = 0;
                }

                // Rebasing here makes the 80-pixel limit apply per Moved event, not to the total
                // drag since the touch began.
                fingerStart = touch.position;
            }

            // Clearing both counters stops steps from one touch from adding to the next.
            if (touch.phase == TouchPhase.Ended)
            {
                leftRight = 0;
                upDown = 0;
                fingerStart = Vector2.zero;
                fingerEnd = Vector2.zero;
            }
        }
    }
}
