/*
 * Each frame, once the shared Gameplay.PlayerDead flag is set, this swaps the player for a ragdoll
 * in the same pose and starts game over.
 */
using System;
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public GameObject Playerragdoll;

    private void Start() 
    {
    }

    private void Update() 
    {
        if (Gameplay.PlayerDead)
        {
            // Unity defers Destroy until the end of the frame, so the next line can still read
            // this object's position and rotation.
            UnityEngine.Object.Destroy(gameObject);
            UnityEngine.Object.Instantiate(Playerragdoll, transform.position, transform.rotation);

            GameObject.Find("NGUICamera").GetComponent<Gameplay>().GameOverFunction();
        }
    }
}
