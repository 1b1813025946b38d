using UnityEngine;

/// <summary>
/// The level's forward button: ss is 1 while it is held and 0 once it is released.
/// </summary>
public class Forward : MonoBehaviour
{
	public static int ss;

	void OnMouseDown()
	{
		ss = 1;
	}
	void OnMouseUp()
	{
		ss = 0;
	}
}
