/*
 * Sets power_click only when money covers power_price and that price is still below 42000.
 */
using UnityEngine;

public class ServicePower : MonoBehaviour 
{
	public void OnMouseDown()
	{
		if (aMAIN.money >= aMAIN.power_price && aMAIN.power_price < 42000)
		{
			audio.Play();
			aMAIN.power_click = 1;
		}
	}
}
