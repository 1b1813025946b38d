/*
 * Only rescales this text's font every frame: 30 at 1920 px wide, 20 at 1280.
 */
using UnityEngine;

public class Gui_Stability : MonoBehaviour 
{
	void Update()
	{
		guiText.fontSize = (int) ( 30f * Screen.width / 1920.0f );
	}
}
