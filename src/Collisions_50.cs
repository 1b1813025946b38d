/*
 * Pickup worth 50 money: when a Player-tagged collider enters, it plays its sound, pays out, gets
 * pushed upward and is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class Collisions_50 : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			StartCoroutine(Inst());
			aMAIN.money += 50;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
			// Switching off the trigger keeps it from paying 50 again before it is destroyed.
			collider.enabled = false;
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
