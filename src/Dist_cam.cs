using UnityEngine;

/// <summary>
/// The level camera's distance: cd is the whole metres the camera has moved forward (along x)
/// since the level started.
/// </summary>
public class Dist_cam : MonoBehaviour
{
	public static int cd;
	float start_x;

	void Start()
	{
		start_x = transform.position.x;
		cd = 0;
	}
	void Update()
	{
		cd = (int)(transform.position.x - start_x);
	}
}
