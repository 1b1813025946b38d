/*
 * Every frame, shows money_stability divided by 10000 as a float, so 25000 reads as 2.5.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level_Stability : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + (float)aMAIN.money_stability/10000;
	}
}
