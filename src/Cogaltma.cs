/*
 * Runs the menus, the stair spawner and the ball shop. Start copies the inspector arrays into
 * static fields so the static MerdivenCogalt can read them. StartGame, bekle and MerdivenCogalt
 * then place stairs along a fixed slope. Each stair gets a colour from one of eight palettes that
 * walks back and forth. The t1–t15 buttons equip or buy ball colours, using PlayerPrefs for the
 * diamond balance ("Elmas") and the "TopNAlindiMi" ownership flags. Every frame, Update picks the
 * visible canvas from the static flags Menub, GameOverB and MagazaB.
 */
using System.Collections;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Cogaltma : MonoBehaviour
{
	/// <summary>
	/// Stair prefabs by difficulty band: index 0 is used while sayac is below 4, 1–5 while it is
	/// 4–9, 6–25 for 10–13, 26–55 for 14–23, and 56 to the end after that.
	/// </summary>
	public Transform[] Merdivenler;

	/// <summary>
	/// Static mirror of Merdivenler, filled in Start; MerdivenCogalt reads only this copy.
	/// </summary>
	public static Transform[] MerdivenlerS;

	/// <summary>
	/// Current score; StartGame and GoMenuGame reset it to 0 and Update shows it in ScoreT.
	/// </summary>
	public static int puan;

	public Text ScoreT;

	public Text KristalT;

	/// <summary>
	/// Hex colour strings for one palette, indexed by renksayaci, which runs from 0 to 22, so each
	/// palette array needs at least 23 entries; the same holds for the seven arrays below.
	/// </summary>
	public string[] Kirmizi;

	public string[] Mavi;

	public string[] Yesil;

	public string[] Gri;

	public string[] Mor;

	public string[] Pempe;

	public string[] Turuncu;

	public string[] Sari;

	public static string[] KirmiziS;

	public static string[] MaviS;

	public static string[] YesilS;

	public static string[] GriS;

	public static string[] MorS;

	public static string[] PempeS;

	public static string[] TuruncuS;

	public static string[] SariS;

	/// <summary>
	/// Replaced on every spawn, so each stair ends up with its own Material instance.
	/// </summary>
	private static Material material;

	public static Transform merdivenO;

	public static Color color;

	/// <summary>
	/// Direction of the palette walk: true counts renksayaci down, false counts it up.
	/// </summary>
	public static bool terssayma;

	private float eksi;

	/// <summary>
	/// Which of the eight palettes colours the stairs: 0 Kirmizi, 1 Mavi, 2 Yesil, 3 Gri, 4 Mor, 5
	/// Pempe, 6 Turuncu, 7 Sari.
	/// </summary>
	public static int renkSeti;

	/// <summary>
	/// Index of the next stair, used both for its position and its difficulty band; it starts at 4
	/// and grows by one per spawned stair.
	/// </summary>
	public static float sayac = 4;

	/// <summary>
	/// When true, MerdivenCogalt spawns nothing and Update shows the menu, or the shop if MagazaB
	/// is also set.
	/// </summary>
	public static bool Menub = true;

	public static bool GameOverB;

	/// <summary>
	/// Set during the 2-second pause after StartGame and again by GoMenuGame; bekle clears it.
	/// </summary>
	public static bool BeklemeB = true;

	public static bool MagazaB;

	public GameObject MenuCanvas;

	public GameObject GameOverCanvas;

	public GameObject MagazaCanvas;

	public GameObject TopG;

	public GameObject SpawnTop;

	public Text HighScoreMenu;

	public Text HighScoreGameOver;

	public Text MagazaToplarT;

	public Text ElmasT;

	public GameObject MagazaToplarG;

	/// <summary>
	/// Selection check marks, one per ball; index n-1 belongs to ball n, and the t methods keep
	/// exactly one of the 15 active.
	/// </summary>
	public GameObject[] Toptikisaretleri;

	/// <summary>
	/// Diamond price per ball, indexed like Toptikisaretleri; t2–t15 read indices 1 to 14.
	/// </summary>
	public int[] Topparalar;

	public Text[] TopparalarT;

	public GameObject[] TopSatisObjeleri;

	/// <summary>
	/// Hex colour per ball, parsed into TopMaterial when that ball is equipped.
	/// </summary>
	public string[] TophexKodlari;

	private Color topRengi;

	/// <summary>
	/// Shared material, so changing its colour recolours every renderer that uses it.
	/// </summary>
	public Material TopMaterial;

    void Awake()
    {
		// The frame-rate cap is set in Awake so it applies before any Start runs.
		Application.targetFrameRate = 100;

		// Activated in Awake so the Social calls in Start and Skorlar go through Play Games.
		PlayGamesPlatform.Activate();
    }

    private void Start()
	{
		// The sign-in result is ignored, and the game runs the same either way.
		Social.localUser.Authenticate (success => {
			//Her iki durunda da bir beklenti yok
		});
		// These copies must be in place before MerdivenCogalt first runs; bekle's 2-second wait
		// after StartGame normally ensures this.
		MerdivenlerS = Merdivenler; 
		KirmiziS = Kirmizi; 
		MaviS = Mavi;
		YesilS = Yesil;
		GriS = Gri;
		MorS = Mor;
		PempeS = Pempe;
		TuruncuS = Turuncu;
		SariS = Sari;
		color = default(Color);
		
	}

	public void Skorlar()
    {
		// Opens the leaderboard through the Social API activated in Awake.
		Social.ShowLeaderboardUI();
    }


	/// <summary>
	/// Starts a run: it resets the score, palette position and stair index, then starts the delayed
	/// first spawn.
	/// </summary>
	public void StartGame()
	{
		Menub = false; 
		puan = 0;
		renksayaci = 0;
		eksi = 0;
		sayac = 4;
		StartCoroutine(bekle());
		// The palette is chosen right away, while the first stairs appear only after bekle's 2
		// seconds. Random.Range(0, 8) gives 0–7, one value per switch case.
		renkSeti = Random.Range(0, 8);
	}

	/// <summary>
	/// Returns to the menu after a run. It shows an interstitial, resets the counters like
	/// StartGame, puts the ball back at SpawnTop and restores the menu and waiting flags.
	/// </summary>
	public void GoMenuGame()
	{
		ReklamScript.InterstitialGoster();
		puan = 0;
		renksayaci = 0;
		eksi = 0;
		sayac = 4;
		TopG.transform.position = SpawnTop.transform.position;
		Menub = true;
		GameOverB = false;
		BeklemeB = true;

	}
	
	/// <summary>
	/// Waits 2 seconds, ends the waiting state, then places the first four stairs.
	/// </summary>
	private IEnumerator bekle()
	{
		yield return new WaitForSeconds(2f);
		BeklemeB = false;
		Cogaltma.MerdivenCogalt(4);
	}

	/// <summary>
	/// Position in the current palette, walked 0→22→0 by MerdivenCogalt.
	/// </summary>
	public static int renksayaci;
	/// <summary>
	/// Spawns addet stairs one after another, but only while a run is active (not in the menu and
	/// not game over). Each stair uses sayac to pick its prefab band and position, and renksayaci
	/// and renkSeti to pick its colour.
	/// </summary>
	public static void MerdivenCogalt(int adet)
	{

		if (Menub == false)
		{
			if (GameOverB == false)
			{

				for (int i = 0; i < adet; i++)
				{
					int merdivenNo;
					// Picks the prefab by sayac band; the integer Random.Range excludes its upper
					// bound. For example, sayac 10 gives Random.Range(6, 26), an index from 6 to
					// 25.
					if (sayac < 4f)
					{
						merdivenNo = 0;
					}

					else if (sayac > 3 && sayac < 10)
					{
						merdivenNo = Random.Range(1, 6);
					}
					else if (sayac > 9 && sayac < 14)
					{
						merdivenNo = Random.Range(6, 26);
					}
					else if (sayac > 13 && sayac < 24)
					{
						merdivenNo = Random.Range(26, 56);
					}
					else
					{
						merdivenNo = Random.Range(56, Cogaltma.MerdivenlerS.Length);

					}
					

					// Each stair sits 0.385 lower and 0.925 further back than the last. With sayac
					// 4 it goes to (0, -1.54, -3.7), and with sayac 5 to (0, -1.925, -4.625).
					merdivenO  = Instantiate(MerdivenlerS[merdivenNo],new Vector3(0f, -(sayac*0.385f), -(sayac*0.925f)), Quaternion.Euler(0f, 0f, 0f));

					// All eight cases differ only in the palette array they read; any change to
					// the material or the walk must be made in all of them.
					switch (Cogaltma.renkSeti)
					 {
						case 0:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.KirmiziS[renksayaci], out color);
							material.color = color;
							// Every stair uses the Standard shader with the same metallic and
							// smoothness values; only the colour changes.
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;
							// Walks renksayaci back and forth. At 22 the flag flips and it steps
							// to 21; at 0 it flips back and steps to 1. This gives
							// 0,1,…,22,21,…,0,1,… and keeps indices within 0–22.
							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 1:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.MaviS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;
							
							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 2:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.YesilS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;
							
							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 3:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.GriS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;
							
							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 4:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.MorS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;

							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 5:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.PempeS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;

							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 6:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.TuruncuS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;

							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
						case 7:
							material = new Material(Shader.Find("Standard"));
							ColorUtility.TryParseHtmlString(Cogaltma.SariS[renksayaci], out color);
							material.color = color;
							material.SetFloat("_Metallic", 0.813f);
							material.SetFloat("_Glossiness", 0.457f);
							merdivenO.GetComponent<Renderer>().material = material;

							if (renksayaci == 22)
							{
								terssayma = true;
							}
							else if (renksayaci == 0)
							{
								terssayma = false;
							}
							if (terssayma)
							{
								renksayaci--;
							}
							else
							{
								renksayaci++;
							}
							break;
							
					}
					// Moves on to the next slot, so the next stair, from this call or a later one,
					// goes one step further down.
					sayac++;
				}
			}
		}
	}

	/// <summary>
	/// Opens the shop and hides the sale object of each ball already bought.
	/// </summary>
	public void Magaza()
	{

		MagazaB = true;
		// Balls 2–15 have keys "Top2AlindiMi" to "Top15AlindiMi", and ball i's sale object is at
		// index i-1, the same index t2–t15 hide on purchase.
		for(int i = 2; i < 16; i++)
        {
			if(PlayerPrefs.GetInt("Top" + i + "AlindiMi") > 0)
            {
				TopSatisObjeleri[i - 1].SetActive(false);
            }
        }	
	}

	public void MagazaGeri()
	{
		// Only clears the flag; Update swaps the shop canvas back to the menu on the next frame.
		MagazaB = false; 



	}
	/// <summary>
	/// Ball 1 has no price or ownership check, so it can always be equipped.
	/// </summary>
	public void t1()
    { 
			ColorUtility.TryParseHtmlString(TophexKodlari[0], out topRengi);
			TopMaterial.color = topRengi;
			// Turns on the check mark at index 0 and turns off the other 14.
			for (int i = 0; i < 15; i++)
			{
				if (i == 0)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
	}
	/// <summary>
	/// For ball 2: if it is owned, equip it; if not, buy it when the balance covers Topparalar[1]
	/// and equip it. When diamonds are short, nothing changes.
	/// </summary>
	public void t2()
    {

		if (PlayerPrefs.GetInt("Top2AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[1], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 1)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			// "> price-1" means the balance is at least the price. For example, with a price of
			// 50, a balance of 50 passes and drops to 0, while 49 fails.
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[1]-1))
			{
				// The balance is charged before the ownership flag is set and the sale object is
				// hidden, so the next press takes the owned branch.
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[1]));
				PlayerPrefs.SetInt("Top2AlindiMi", 1);
				TopSatisObjeleri[1].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[1], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 1)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same equip-or-buy flow as t2 for ball 3: key "Top3AlindiMi", array index 2.
	/// </summary>
	public void t3()
	{
		
		if (PlayerPrefs.GetInt("Top3AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[2], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 2)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[2]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[2]));
				PlayerPrefs.SetInt("Top3AlindiMi", 1);
				TopSatisObjeleri[2].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[2], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 2)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 4: key "Top4AlindiMi", index 3.
	/// </summary>
	public void t4()
	{
		
		if(PlayerPrefs.GetInt("Top4AlindiMi") != 0)
        {
			ColorUtility.TryParseHtmlString(TophexKodlari[3], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 3)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
        }
        else
        {
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[3]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[3]));
				PlayerPrefs.SetInt("Top4AlindiMi", 1);
				TopSatisObjeleri[3].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[3], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 3)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 5: key "Top5AlindiMi", index 4.
	/// </summary>
	public void t5()
	{
		
		if (PlayerPrefs.GetInt("Top5AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[4], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 4)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[4]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[4]));
				PlayerPrefs.SetInt("Top5AlindiMi", 1);
				TopSatisObjeleri[4].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[4], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 4)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 6: key "Top6AlindiMi", index 5.
	/// </summary>
	public void t6()
	{
		
		if (PlayerPrefs.GetInt("Top6AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[5], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 5)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[5]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[5]));
				PlayerPrefs.SetInt("Top6AlindiMi", 1);
				TopSatisObjeleri[5].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[5], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 5)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 7: key "Top7AlindiMi", index 6.
	/// </summary>
	public void t7()
	{
		
		if (PlayerPrefs.GetInt("Top7AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[6], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 6)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[6]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[6]));
				PlayerPrefs.SetInt("Top7AlindiMi", 1);
				TopSatisObjeleri[6].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[6], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 6)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 8: key "Top8AlindiMi", index 7.
	/// </summary>
	public void t8()
	{
		
		if (PlayerPrefs.GetInt("Top8AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[7], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 7)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[7]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[7]));
				PlayerPrefs.SetInt("Top8AlindiMi", 1);
				TopSatisObjeleri[7].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[7], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 7)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 9: key "Top9AlindiMi", index 8.
	/// </summary>
	public void t9()
	{

		
		if (PlayerPrefs.GetInt("Top9AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[8], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 8)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[8]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[8]));
				PlayerPrefs.SetInt("Top9AlindiMi", 1);
				TopSatisObjeleri[8].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[8], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 8)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 10: key "Top10AlindiMi", index 9.
	/// </summary>
	public void t10()
	{
		
		if (PlayerPrefs.GetInt("Top10AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[9], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 9)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[9]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[9]));
				PlayerPrefs.SetInt("Top10AlindiMi", 1);
				TopSatisObjeleri[9].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[9], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 9)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 11: key "Top11AlindiMi", index 10.
	/// </summary>
	public void t11()
	{
		
		if (PlayerPrefs.GetInt("Top11AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[10], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 10)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[10]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[10]));
				PlayerPrefs.SetInt("Top11AlindiMi", 1);
				TopSatisObjeleri[10].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[10], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 10)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 12: key "Top12AlindiMi", index 11.
	/// </summary>
	public void t12()
	{
		
		if (PlayerPrefs.GetInt("Top12AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[11], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 11)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[11]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[11]));
				PlayerPrefs.SetInt("Top12AlindiMi", 1);
				TopSatisObjeleri[11].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[11], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 11)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 13: key "Top13AlindiMi", index 12.
	/// </summary>
	public void t13()
	{
		
		if (PlayerPrefs.GetInt("Top13AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[12], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 12)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[12]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[12]));
				PlayerPrefs.SetInt("Top13AlindiMi", 1);
				TopSatisObjeleri[12].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[12], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 12)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for ball 14: key "Top14AlindiMi", index 13.
	/// </summary>
	public void t14()
	{
		
		if (PlayerPrefs.GetInt("Top14AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[13], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 13)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[13]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[13]));
				PlayerPrefs.SetInt("Top14AlindiMi", 1);
				TopSatisObjeleri[13].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[13], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 13)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same flow as t2 for the last ball, 15: key "Top15AlindiMi", index 14.
	/// </summary>
	public void t15()
	{
		
		if (PlayerPrefs.GetInt("Top15AlindiMi") != 0)
		{
			ColorUtility.TryParseHtmlString(TophexKodlari[14], out topRengi);
			TopMaterial.color = topRengi;
			for (int i = 0; i < 15; i++)
			{
				if (i == 14)
				{
					Toptikisaretleri[i].SetActive(true);
				}
				else
				{
					Toptikisaretleri[i].SetActive(false);
				}
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Elmas") > (Topparalar[14]-1))
			{
				PlayerPrefs.SetInt("Elmas", (PlayerPrefs.GetInt("Elmas") - Topparalar[14]));
				PlayerPrefs.SetInt("Top15AlindiMi", 1);
				TopSatisObjeleri[14].SetActive(false);
				ColorUtility.TryParseHtmlString(TophexKodlari[14], out topRengi);
				TopMaterial.color = topRengi;
				for (int i = 0; i < 15; i++)
				{
					if (i == 14)
					{
						Toptikisaretleri[i].SetActive(true);
					}
					else
					{
						Toptikisaretleri[i].SetActive(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each frame it copies the high score and diamond balance from PlayerPrefs into the labels, so
	/// purchases show up without an explicit refresh.
	/// </summary>
	private void Update()
	{
		HighScoreMenu.text = "Best: " + PlayerPrefs.GetInt("HighScore").ToString();
		HighScoreGameOver.text = "Best: " + PlayerPrefs.GetInt("HighScore").ToString();
		KristalT.text = PlayerPrefs.GetInt("Elmas").ToString();
		ElmasT.text = PlayerPrefs.GetInt("Elmas").ToString();
		// Menub is checked before GameOverB, so menu or shop wins even if both flags are set; with
		// neither flag set, all three canvases are hidden during play.
		if (Menub == true)
		{
			GameOverCanvas.SetActive(false);
			if (MagazaB == false)
			{
				MenuCanvas.SetActive(true);
				MagazaCanvas.SetActive(false);
			}
			else
			{
				MenuCanvas.SetActive(false);
				MagazaCanvas.SetActive(true);
			}
		}
		else if (GameOverB == true)
		{
			MenuCanvas.SetActive(false);
			GameOverCanvas.SetActive(true);
			MagazaCanvas.SetActive(false);
		}
		else
		{
			MenuCanvas.SetActive(false);
			GameOverCanvas.SetActive(false);
			MagazaCanvas.SetActive(false);
		}
		// Refreshed every frame from the static puan.
		ScoreT.text = "" + puan;
	}
}
