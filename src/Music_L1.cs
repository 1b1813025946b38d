using UnityEngine;

public class Music_L1 : MonoBehaviour 
{
	//проигрыш музыки при наличии сигнала из аМАИН
	void Start()
	{
		// Music plays only when musics_sw is 1, checked once at scene start.
		if (aMAIN.musics_sw == 1)
			audio.Play ();
	}
}
