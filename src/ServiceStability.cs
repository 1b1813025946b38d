/*
 * Sets stability_click only when money covers stability_price and that price is still below 42000.
 */
using UnityEngine;

public class ServiceStability : MonoBehaviour 
{
	public void OnMouseDown()
	{
		if (aMAIN.money >= aMAIN.stability_price && aMAIN.stability_price < 42000)
		{
			audio.Play();
			aMAIN.stability_click = 1;
		}
	}
}
