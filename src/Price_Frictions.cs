/*
 * Every frame, copies aMAIN.friction_price into this Text, fetching the component again each time.
 */
using UnityEngine;
using UnityEngine.UI;


public class Price_Frictions : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + aMAIN.friction_price;
	}
}
