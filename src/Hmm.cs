/*
 * Builds an endless road along z. Start spawns two random pieces, and whenever KameraYeri passes
 * YolUzunluk the threshold grows by 40 and two more pieces follow. When SiliciYeri passes
 * SiliciUzunluk, the two oldest pieces are found by name and destroyed. Because creation and
 * deletion both count names up from 0, deletion follows creation order.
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

public class Hmm : MonoBehaviour
{
    public Transform yol1;
    public Transform yol2;
    public Transform yol3;
    public Transform yol4;
    public Transform yol5;
    public Transform yol6;
    public Transform yol7;
    public Transform yol8;
    public Transform yol9;
    public Transform yol10;
    public Transform yol11;
    public Transform yol12;
    public Transform yol13;
    public Transform yol14;
    public Transform yol15;
    public Transform yol16;
    /// <summary>
    /// This is the camera z that triggers the next pair of pieces.
    /// </summary>
    public float YolUzunluk = 40;
    public float SiliciUzunluk = 60;
    /// <summary>
    /// This is the number in the next "Road" name to delete, kept in step with isimsayi.
    /// </summary>
    public int silicisayi=0;
    private int secilenYol;
    private int i;
    public float posY;
    public float posX;
    /// <summary>
    /// This holds the z of the last spawned piece, and each new piece lands 49.9 further on.
    /// </summary>
    public float posZ;
    public Transform KameraYeri;
    public Transform SiliciYeri;
    public int isimsayi;
    void Start()
    {
        YolEkle();
    }
    void Update()
    {
        // Because of the else, spawning and deleting never run in the same frame, and a far camera
        // jump catches up one pair per frame.
        if (KameraYeri.position.z >=YolUzunluk)
        {
            Debug.Log("50m oldu");
            Debug.Log(YolUzunluk+KameraYeri.position.z);
            YolUzunluk += 40;
            // Start only calls YolEkle, so this spawns two more pieces. Example: threshold 40
            // becomes 80.
            Start();
        }
        
        else if (SiliciYeri.position.z >= SiliciUzunluk)
        {
            // Deleting two pieces per trigger matches the two pieces added by each YolEkle call.
            Destroy(GameObject.Find("Road" + silicisayi));
            silicisayi++;
            Destroy(GameObject.Find("Road" + silicisayi));
            silicisayi++;
            SiliciUzunluk += 100;
        }
    }
    private void YolEkle()
    {
            for (i = 0; i < 2; i++)
            {
                // Example: posZ 0 gives pieces at 49.9 and 99.8, and the next call gives 149.7 and
                // 199.6.
                posZ += 49.9f;
                Debug.Log(posZ);
                // Random.Range with int bounds excludes the upper bound, so secilenYol falls from
                // 1 to 10.
                secilenYol = Random.Range(1, 11);
                switch (secilenYol)
                {
                    case 1:
                        Creator(yol1, posX, posY, posZ);
                        break;
                    case 2:
                        Creator(yol2, posX, posY, posZ);
                        break;
                    case 3:
                        Creator(yol3, posX, posY, posZ);
                        break;
                    case 4:
                        Creator(yol4, posX, posY, posZ);
                        break;
                    case 5:
                        Creator(yol5, posX, posY, posZ);
                        break;
                    case 6:
                        Creator(yol6, posX, posY, posZ);
                        break;
                    case 7:
                        Creator(yol7, posX, posY, posZ);
                        break;
                    case 8:
                        Creator(yol8, posX, posY, posZ);
                        break;
                    case 9:
                        Creator(yol9, posX, posY, posZ);
                        break;
                    case 10:
                        Creator(yol10, posX, posY, posZ);
                        break;
                    case 11:
                        Creator(yol11, posX, posY, posZ);
                        break;
                    case 12:
                        Creator(yol12, posX, posY, posZ);
                        break;
                    case 13:
                        Creator(yol13, posX, posY, posZ);
                        break;
                    case 14:
                        Creator(yol14, posX, posY, posZ);
                        break;
                    case 15:
                        Creator(yol15, posX, posY, posZ);
                        break;
                    case 16:
                        Creator(yol16, posX, posY, posZ);
                        break;
                }
            }
    }
    private void Creator(Transform obje, float x, float y, float z)
    {
        // Each piece is turned 90 degrees about y.
        Transform yol = Instantiate(obje, new Vector3(x, y, z), Quaternion.Euler(0, 90, 0));
        // The deletion step in Update looks up pieces by this name.
        yol.name = "Road" + isimsayi;
        isimsayi++;
    }
}
