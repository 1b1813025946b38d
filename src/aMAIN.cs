using UnityEngine;

/// <summary>
/// The game's saved state. Start loads it from PlayerPrefs; the shop and level buttons only flag a
/// purchase, and Update carries each flagged one out once and saves it.
/// </summary>
public class aMAIN : MonoBehaviour
{
	public const int price_step = 10000;
	public const int stability_step = 5000;
	public static float coinforce = 300f;

	public static int money;
	public static int almm;
	public static int money_dtop;
	public static int musics_sw;
	public static bool paused;

	public static int levels;
	public static int levels_money;
	public static int money_level_2 = 1;
	public static int money_level_3 = 2;
	public static int money_level_4 = 3;
	public static int level_click_2;
	public static int level_click_3;
	public static int level_click_4;

	public static int friction_price;
	public static int power_price;
	public static int stability_price;
	public static int friction_click;
	public static int power_click;
	public static int stability_click;
	public static float slf;
	public static float slp;
	public static int money_stability;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		money = PlayerPrefs.GetInt("money", 0);
		almm = PlayerPrefs.GetInt("almm", 0);
		money_dtop = PlayerPrefs.GetInt("money_dtop", 0);
		musics_sw = PlayerPrefs.GetInt("musics_sw", 1);
		levels = PlayerPrefs.GetInt("levels", 0);
		levels_money = PlayerPrefs.GetInt("levels_money", 0);
		friction_price = PlayerPrefs.GetInt("friction_price", 500);
		power_price = PlayerPrefs.GetInt("power_price", 500);
		stability_price = PlayerPrefs.GetInt("stability_price", 500);
		slf = PlayerPrefs.GetFloat("slf", 1);
		slp = PlayerPrefs.GetFloat("slp", 1);
		money_stability = PlayerPrefs.GetInt("money_stability", 10000);
	}

	void Update()
	{
		if (friction_click + power_click + stability_click + level_click_2 + level_click_3 + level_click_4 == 0)
			return;
		if (friction_click == 1)
		{
			BuyUpgrade(ref friction_price);
			slf++;
		}
		if (power_click == 1)
		{
			BuyUpgrade(ref power_price);
			slp++;
		}
		if (stability_click == 1)
		{
			BuyUpgrade(ref stability_price);
			money_stability += stability_step;
		}
		if (level_click_2 == 1)
			BuyLevel(money_level_2);
		if (level_click_3 == 1)
			BuyLevel(money_level_3);
		if (level_click_4 == 1)
			BuyLevel(money_level_4);
		friction_click = power_click = stability_click = level_click_2 = level_click_3 = level_click_4 = 0;
		Save();
	}

	static void BuyUpgrade(ref int price)
	{
		money -= price;
		price += price_step;
	}
	/// <summary>levels_money keeps the price of the dearest level bought: Levels.Start unlocks each card up to it.</summary>
	static void BuyLevel(int price)
	{
		almm -= price;
		levels_money = price;
	}

	public static void SaveMoney()
	{
		PlayerPrefs.SetInt("money", money);
	}
	public static void SaveAlmm()
	{
		PlayerPrefs.SetInt("almm", almm);
	}
	/// <summary>Takes the run's distance as the record; Pauses calls it only when the run ties or beats it.</summary>
	public static void SaveDtop()
	{
		money_dtop = Dist_cam.cd;
		PlayerPrefs.SetInt("money_dtop", money_dtop);
	}

	static void Save()
	{
		SaveMoney();
		SaveAlmm();
		PlayerPrefs.SetInt("levels_money", levels_money);
		PlayerPrefs.SetInt("friction_price", friction_price);
		PlayerPrefs.SetInt("power_price", power_price);
		PlayerPrefs.SetInt("stability_price", stability_price);
		PlayerPrefs.SetFloat("slf", slf);
		PlayerPrefs.SetFloat("slp", slp);
		PlayerPrefs.SetInt("money_stability", money_stability);
	}
}
