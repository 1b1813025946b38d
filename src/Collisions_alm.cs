using UnityEngine;
using System.Collections;

public class Collisions_alm : MonoBehaviour 
{
	public GameObject explodes;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag.Equals("Player"))
		{
			explodes.SetActive (true);
			audio.Play ();
			StartCoroutine(Inst());
			// Adds one gem to almm and hides the pickup rather than destroying it; its trigger goes off,
			// so it counts once.
			aMAIN.almm ++;
			renderer.enabled = false;
			collider.enabled = false;
			rigidbody.AddForce(Vector3.up * aMAIN.coinforce);
		}
	}
	IEnumerator Inst()
	{
		yield return new WaitForSeconds(3); 
	}
}
