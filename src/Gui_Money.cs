using UnityEngine;

public class Gui_Money : MonoBehaviour 
{
	//кол-во денег
	void Update() 
	{
		// Red when cash covers at least one upgrade price, else white; font 47 at 1920 px, 31 at
		// 1280 px.
		if (aMAIN.money >= aMAIN.friction_price || aMAIN.money >= aMAIN.stability_price || aMAIN.money >= aMAIN.power_price)
		{
			guiText.text = string.Format("Cash: {0} ", aMAIN.money);
			guiText.material.color = Color.red;
			guiText.fontSize = (int) ( 47f * Screen.width / 1920.0f );
		}
		else
		{
			guiText.text = string.Format("Cash: {0} ", aMAIN.money);
			guiText.material.color = Color.white;
			guiText.fontSize = (int) ( 47f * Screen.width / 1920.0f );
		}
	}
}
