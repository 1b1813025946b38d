/*
 * Pickup worth 500 money: when a Player-tagged collider enters, it plays its sound, pays out, gets
 * pushed upward and is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class Collisions_500 : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			StartCoroutine(Inst());
			aMAIN.money += 500;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
			// The trigger is disabled so that only the first touch pays the 500.
			collider.enabled = false;
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
