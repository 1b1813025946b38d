using UnityEngine;

/// <summary>
/// Sets friction_click only when money covers friction_price and that price is still below 42000.
/// </summary>
public class ServiceFriction : MonoBehaviour 
{
	public void OnMouseDown()
	{
		if (aMAIN.money >= aMAIN.friction_price && aMAIN.friction_price < 42000)
		{
			audio.Play();
			aMAIN.friction_click = 1;
		}
	}
}
