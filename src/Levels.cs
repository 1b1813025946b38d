/*
 * Sets up the level-select screen for levels 2 to 4, once, in Start. From aMAIN.levels, almm and
 * levels_money it decides which of the grey price, green price, finish button, buy button or level
 * entry is active. Each level runs the same four checks, with the levels threshold set to 3, 4 and
 * 5. The Level_Up handlers check only almm against the price and raise a click flag in aMAIN; they
 * change nothing that is visible.
 */
using UnityEngine;

public class Levels : MonoBehaviour
{
	public GameObject click;

	public GameObject bad;
	public GameObject buy_2;
	public GameObject buy_3;
	public GameObject buy_4;
	public GameObject go_finish_2;
	public GameObject go_finish_3;
	public GameObject go_finish_4;
	public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	public GameObject price_2_green;
	public GameObject price_3_green;
	public GameObject price_4_green;
	public GameObject price_2;
	public GameObject price_3;
	public GameObject price_4;
	
	public int levelnow;

	/// <summary>
	/// Runs only once per scene load. Within each level the checks run in order, and a later match
	/// overrides an earlier one on the same objects; levels &gt; -1 holds for any levels of zero or
	/// more.
	/// </summary>
	void Start ()
	{
		//2lev
		if (aMAIN.levels > -1 && aMAIN.almm < aMAIN.money_level_2) 
		{
			// Too little almm for level 2: the grey price shows and the finish button is hidden.
			price_2.SetActive (true);
			go_finish_2.SetActive (false);
		}
		if (aMAIN.levels < 3  && aMAIN.almm >= aMAIN.money_level_2) 
		{
			// Enough almm while levels is below 3: the green price and finish button show, and buy
			// is hidden.
			price_2_green.SetActive (true);
			go_finish_2.SetActive (true);
			buy_2.SetActive (false);
		}
		//ура хватает денег - можно купить
		if (aMAIN.levels == 3  && aMAIN.almm >= aMAIN.money_level_2) 
		{
			// With levels exactly 3, the buy button takes the place of the finish button.
			price_2_green.SetActive (true);
			go_finish_2.SetActive (false);
			buy_2.SetActive (true);
		}
		//2lev uncklok
		if (aMAIN.levels >= 3 && aMAIN.levels_money >= aMAIN.money_level_2) 
		{
			// Unlocked once levels is 3 or more and levels_money reaches the price. Every price
			// and button object hides and level_2 shows. Example: levels 3 with almm and
			// levels_money both at money_level_2 first matches the buy check, and this block then
			// overrides it.
			price_2_green.SetActive (false);
			price_2.SetActive (false);
			go_finish_2.SetActive (false);
			buy_2.SetActive (false);
			level_2.SetActive (true);
		}
		
		//3lev
		if (aMAIN.levels > -1 && aMAIN.almm < aMAIN.money_level_3) 
		{
			// Level 3 repeats the same pattern with threshold 4, and level 4 below uses threshold
			// 5.
			price_3.SetActive (true);
			go_finish_3.SetActive (false);
		}
		
		if (aMAIN.levels < 4  && aMAIN.almm >= aMAIN.money_level_3) 
		{
			price_3_green.SetActive (true);
			go_finish_3.SetActive (true);
			buy_3.SetActive (false);
		}
		if (aMAIN.levels == 4  && aMAIN.almm >= aMAIN.money_level_3) 
		{
			price_3_green.SetActive (true);
			go_finish_3.SetActive (false);
			buy_3.SetActive (true);
		}
		if (aMAIN.levels >= 4 && aMAIN.levels_money >= aMAIN.money_level_3) 
		{
			price_3_green.SetActive (false);
			price_3.SetActive (false);
			go_finish_3.SetActive (false);
			buy_3.SetActive (false);
			level_3.SetActive (true);
		}
		
		//4lev
		if (aMAIN.levels > -1 && aMAIN.almm < aMAIN.money_level_4) 
		{
			price_4.SetActive (true);
			go_finish_4.SetActive (false);
		}
		
		if (aMAIN.levels < 5  && aMAIN.almm >= aMAIN.money_level_4) 
		{
			price_4_green.SetActive (true);
			go_finish_4.SetActive (true);
			buy_4.SetActive (false);
		}
		if (aMAIN.levels == 5  && aMAIN.almm >= aMAIN.money_level_4) 
		{
			price_4_green.SetActive (true);
			go_finish_4.SetActive (false);
			buy_4.SetActive (true);
		}
		if (aMAIN.levels >= 5 && aMAIN.levels_money >= aMAIN.money_level_4) 
		{
			price_4_green.SetActive (false);
			price_4.SetActive (false);
			go_finish_4.SetActive (false);
			buy_4.SetActive (false);
			level_4.SetActive (true);
		}
		
	}
	public void Level_Up_2()
	{
		// Checks only almm, then sets level_click_2 to 1; nothing here spends almm or changes
		// levels or visibility.
		if (aMAIN.almm >= aMAIN.money_level_2) 
		{
			click.GetComponent<AudioSource>().Play();
			aMAIN.level_click_2 = 1;
		}
	}
	public void Level_Up_3()
	{
		if (aMAIN.almm >= aMAIN.money_level_3) 
		{
			click.GetComponent<AudioSource>().Play();
			aMAIN.level_click_3 = 1;
		}
	}
	public void Level_Up_4()
	{
		if (aMAIN.almm >= aMAIN.money_level_4) 
		{
			click.GetComponent<AudioSource>().Play();
			aMAIN.level_click_4 = 1;
		}
	}
}
