/*
 * Shows the best distance each frame. While the current Dist_cam.cd is equal to or greater than
 * the stored money_dtop, it shows the live distance in red; otherwise it shows the stored record.
 */
using UnityEngine;

public class Gui_Distance_top : MonoBehaviour 
{
	void Update()
	{
		if (aMAIN.money_dtop <= Dist_cam.cd)
		{
			guiText.text = string.Format("Record: {0} m", Dist_cam.cd);
			guiText.material.color = Color.red;
			guiText.fontSize = (int) ( 45f * Screen.width / 1920.0f );
		}
		else
		{
			// This branch sets no color, so the text keeps whatever color it last had.
			guiText.text = string.Format("Record: {0} m", aMAIN.money_dtop);
			guiText.fontSize = (int) ( 45f * Screen.width / 1920.0f );
		}
	}
}
