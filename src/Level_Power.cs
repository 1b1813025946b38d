/*
 * Every frame, writes aMAIN.slp into this Text as an int, with any fraction truncated.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level_Power : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + (int)aMAIN.slp;
	}
}
