/*
 * Every frame, shows the fixed label Quality and turns it red while money_dtop is zero or below;
 * otherwise the color is left alone.
 */
using UnityEngine;

public class Gui_Quality : MonoBehaviour 
{
	void Update() 
	{
		if (aMAIN.money_dtop <= 0)
		{
			guiText.text = "Quality";
			guiText.material.color = Color.red;
			guiText.fontSize = (int) ( 45f * Screen.width / 1920.0f );
		}
		else
		{
			guiText.text = "Quality";
			guiText.fontSize = (int) ( 45f * Screen.width / 1920.0f );
		}
	}
}
