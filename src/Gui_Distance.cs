/*
 * Every frame, shows Dist_cam.cd as the distance; the font is 45 at 1920 px wide and 30 at 1280.
 */
using UnityEngine;

public class Gui_Distance : MonoBehaviour 
{
	void Update()
	{
		guiText.text = string.Format("Dist: {0} m", Dist_cam.cd);
		guiText.fontSize = (int) ( 45f * Screen.width / 1920.0f );
	}
}
