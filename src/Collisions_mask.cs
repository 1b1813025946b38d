/*
 * Every time the Player enters, it plays its sound and takes 50 money; its trigger stays on.
 */
using UnityEngine;

public class Collisions_mask : MonoBehaviour 
{
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			aMAIN.money -= 50;
		}
	}
}
