/*
 * Moves this object toward the character only while the character is at least movementThreshold
 * ahead along z, at a speed capped by speed units per second and with its height held at 1.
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

public class Cameragood : MonoBehaviour
{

    [SerializeField]

    private Transform character;

    private Vector3 moveTemp;

    [SerializeField]

    private float xDifference;

    [SerializeField]

    private float zDifference;

    [SerializeField]

    private float speed = 3f;

    [SerializeField]

    private float movementThreshold = 3f;

    private void Update()
    {

        // Despite its name, this field holds the z gap, recomputed each frame, so any Inspector
        // value is overwritten.
        xDifference = character.position.z - transform.position.z;

        if (xDifference >= movementThreshold)
        {

            moveTemp = character.position;

            // Pinning y means only the character's x and z are followed.
            moveTemp.y = 1f;

            // MoveTowards never overshoots; for example, speed 3 at 60 frames per second moves at
            // most 0.05 units per frame.
            transform.position = Vector3.MoveTowards(transform.position, moveTemp, speed * Time.deltaTime);

        }
    }
}
