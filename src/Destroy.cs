/*
 * Removes its own game object after a random whole-second delay.
 */
using System;
using UnityEngine;

public class Destroy : MonoBehaviour
{
	private void Start()
	{
        Invoke("Sil", UnityEngine.Random.Range(0, 20));
    }
    void Sil()
	{
        Destroy(this.gameObject);
	}
}
