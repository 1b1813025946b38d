/*
 * Every frame, writes aMAIN.slf into this Text, cast to int so the fraction is dropped.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level_Friction : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + (int)aMAIN.slf;
	}
}
