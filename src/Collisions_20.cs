/*
 * Pickup worth 20 money: when a Player-tagged collider enters, it plays its sound, pays out, gets
 * pushed upward and is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class Collisions_20 : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			StartCoroutine(Inst());
			aMAIN.money += 20;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
			// Disabling the trigger here makes sure the 20 is added only once.
			collider.enabled = false;
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(1);
		Destroy (gameObject);
	}
}
