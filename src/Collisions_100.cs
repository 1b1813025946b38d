/*
 * Pickup worth 100 money: when a Player-tagged collider enters, it plays its sound, pays out, gets
 * pushed upward and is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class Collisions_100 : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			audio.Play ();
			StartCoroutine(Inst());
			aMAIN.money += 100;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
			// With the trigger off, it pays out only once before the delayed destroy.
			collider.enabled = false;
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
