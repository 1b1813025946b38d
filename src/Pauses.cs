/*
 * A click toggles the pause. It swaps the pause background against quiss and speedometr, sets
 * timeScale to 0 or 1 and flips aMAIN.paused. It then saves money and almm on every click.
 */
using UnityEngine;

public class Pauses : MonoBehaviour 
{
	public GameObject click;
	public GameObject pausesbg;
	public GameObject quiss;
	public GameObject speedometr;
	//пауза
	void OnMouseDown()
	{
		click.GetComponent<AudioSource>().Play();
		if (aMAIN.paused == false)
		{
			pausesbg.SetActive (true);
			quiss.SetActive (false);
			speedometr.SetActive (false);
			Time.timeScale = 0;
			aMAIN.paused = true;
		}
		else 
		{
			pausesbg.SetActive (false);
			quiss.SetActive (true);
			speedometr.SetActive (true);
			Time.timeScale = 1;
			aMAIN.paused = false;
		}
		//сохранение денег
		aMAIN.SaveMoney ();
		aMAIN.SaveAlmm ();
		
		//при паузе сохранение записи
		if (aMAIN.money_dtop <= Dist_cam.cd)
		{
			// The record is saved only when the current distance has reached or passed money_dtop.
			aMAIN.SaveDtop ();
		}
	}
}
