/*
 * Pickup worth 10 money: when a Player-tagged collider enters, it plays its sound, pays out, gets
 * pushed upward and is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class Collisions_10 : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			StartCoroutine(Inst());
			aMAIN.money += 10;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
			// Turning the trigger off keeps it from paying again during the one-second wait.
			collider.enabled = false;
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
