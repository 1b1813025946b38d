/*
 * On click, restores timeScale 1 and clears paused before reloading the current scene.
 */
using UnityEngine;

public class Menu_Restart : MonoBehaviour
{
	public GameObject click;
	
	void OnMouseDown()
	{
		click.GetComponent<AudioSource>().Play();
		Time.timeScale = 1;
		aMAIN.paused = false;
		Application.LoadLevel (Application.loadedLevel);
	}
}
