/*
 * Every frame, copies aMAIN.power_price into this Text, fetching the component again each time.
 */
using UnityEngine;
using UnityEngine.UI;


public class Price_Power : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + aMAIN.power_price;
	}
}
