/*
 * Every frame, copies aMAIN.stability_price into this Text, fetching the component again each
 * time.
 */
using UnityEngine;
using UnityEngine.UI;


public class Price_Stability : MonoBehaviour {
	public static Text txt;
	void Update(){
		txt = gameObject.GetComponent<Text>();
		txt.text = "" + aMAIN.stability_price;
	}
}
