/*
 * Destroys its own game object three seconds after Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class NewVersion : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine(Inst());
	}
	IEnumerator Inst(){
		yield return new WaitForSeconds(3);
		// Removes the whole object, not only this component.
		Destroy(gameObject);
	}
}
