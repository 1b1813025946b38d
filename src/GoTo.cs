/*
 * Button handlers for the menus. Each one plays a click sound and shows a loading object. A
 * one-second coroutine then either opens an external web page or loads a scene by name. Every
 * public Go method starts its own coroutine of the same shape, while Quits skips both the wait and
 * the loading object. Both fields must be set in the inspector, because every handler uses click
 * and all but Quits use loading.
 */
using UnityEngine;
using System.Collections;

public class GoTo : MonoBehaviour 
{
	/// <summary>
	/// Every Go handler activates this before its wait, and nothing in this class hides it again.
	/// </summary>
	public GameObject loading;
	/// <summary>
	/// Its AudioSource plays the click sound on each button press.
	/// </summary>
	public GameObject click;
	//link paranoiac
	public void GoLinkParanoiac()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstLinkParanoiac());
	}
	IEnumerator InstLinkParanoiac()
	{
		// The one-second wait leaves time for the click sound and the loading object to show.
		// WaitForSeconds counts scaled time, so this coroutine does not resume while
		// Time.timeScale is 0.
		yield return new WaitForSeconds (1f);
		Application.OpenURL("https://artist-one.example/track-one");
	}
	//link sofa
	public void GoLinkSofa()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstLinkSofa());
	}
	IEnumerator InstLinkSofa()
	{
		yield return new WaitForSeconds (1f);
		Application.OpenURL("https://artist-two.example/track-two");
	}
	//link site
	public void GoLinkTorraBex()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstTorraBex());
	}
	IEnumerator InstTorraBex()
	{
		yield return new WaitForSeconds (1f);
		Application.OpenURL("http://studio.example/");
	}
	//shop
	public void GoShop()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstShop());
	}
	IEnumerator InstShop()
	{
		yield return new WaitForSeconds (1f);
		// Application.LoadLevel looks the scene up by name, so "shop" must be one of the scenes
		// included in the build.
		Application.LoadLevel("shop");
	}
	//levels
	public void GoLevels()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstLevels());
	}
	IEnumerator InstLevels()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("levels");
	}
	//level 1
	public void GoLevel_1()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(Inst1());
	}
	IEnumerator Inst1()
	{
		yield return new WaitForSeconds (1f);
		// Scene names must match the build's scene list exactly: level_1 through level_4, plus
		// shop, levels, services and end.
		Application.LoadLevel("level_1");
	}
	//level 2
	public void GoLevel_2()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(Inst2());
	}
	IEnumerator Inst2()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("level_2");
	}
	//level 3
	public void GoLevel_3()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(Inst3());
	}
	IEnumerator Inst3()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("level_3");
	}
	//level 4
	public void GoLevel_4()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(Inst4());
	}
	IEnumerator Inst4()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("level_4");
	}
	//services
	public void Go_Service()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine (InstService ());
	}
	IEnumerator InstService()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("services");
	}
	//exit
	public void Go_Exit()
	{
		click.GetComponent<AudioSource>().Play();
		loading.SetActive (true);
		StartCoroutine(InstExit());
	}
	IEnumerator InstExit()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("end");
	}
	public void Quits()
	{
		click.GetComponent<AudioSource>().Play();
		// Application.Quit does nothing in the editor. With no delay before it, the click sound
		// may not finish in a build.
		Application.Quit();
	}
}
