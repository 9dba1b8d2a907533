/*
 * Runs character select, where each enabled slot in turn picks one of 11 characters by clicking
 * its icon. pln is the current slot. Slots 0–3 are player slots, enabled while below gamehuc.
 * Slots 4–7 are enabled by the shared tagpalf flags. Clicking a new icon sets plchn[pln] and
 * highlights it; clicking it again confirms and advances, while OK steps back. Going past the last
 * slot or before the first starts the usual fade countdown, then loads the next or previous scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharaSel_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Display names indexed by character number 0–10, shown in a slot's label when that character
	/// is chosen.
	/// </summary>
	public static string[] b_cname = {"ヒトシ　","フミモリ","ミハル　","ヨウカ　","イトツグ","ムスブ　",
									  "ナツメ　","ヤロン　","コノエ　","トモ　　","ジエイ　"};
	/// <summary>
	/// One flag per extra slot 4–7; ComSel_ButtonCtrl clears all four before loading this screen.
	/// </summary>
	public static bool[] tagpalf = new bool[4];
	private int pln;
	private int pbn;
	private int pbc;
	private float scrx;
	private float scry;
	private float scrz;
	private Vector2 tp;
	private Collider2D col;
	public Sprite[] icChr;
	private SoundManager soundM;
	/// <summary>
	/// Icons are found as Icon_0..Icon_10. icChr holds normal sprites at 0–10 and highlighted ones
	/// at 11–21, so character k is highlighted with icChr[k+11].
	/// </summary>
	private GameObject[] icOB = new GameObject[11];
	/// <summary>
	/// Entries 0–3 are the labels 1P..4P and entries 4–7 are 1B..4B, matching the slot numbers used
	/// by pln.
	/// </summary>
	private Text[] pnameTX = new Text[8];

	void Start()
	{
		int i;
		for (i = 0; i < 11; i++)
		{
			icOB[i] = GameObject.Find("Icon_" + i);
		}
		for (i = 0; i < 4; i++)
		{
			pnameTX[i] = GameObject.Find((i+1) + "P").GetComponent<Text>();
			pnameTX[i+4] = GameObject.Find((i+1) + "B").GetComponent<Text>();
		}
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		if (!soundM.bgmCheck())
		{
			soundM.bgmPlay(0, 0.25f*Title_ButtonCtrl.bgmvol);
		}
		pln = 0;
		pbn = -1;
		pbc = 46;
		for (i = 0; i < 11; i++)
		{
			icOB[i].GetComponent<SpriteRenderer>().sprite = icChr[i];
		}
		// The first slot starts with its stored character highlighted and named, so plchn[0] must
		// already hold an index from 0 to 10.
		icOB[Game_FinishJudge.plchn[pln]].GetComponent<SpriteRenderer>().sprite = icChr[Game_FinishJudge.plchn[pln]+11];
		pnameTX[pln].text = b_cname[Game_FinishJudge.plchn[pln]];
		FadeChange.isFadeIn = true;
	}

	void Update()
	{
		int i, j;
		bool f = false;
		int r;
		bool[] w = new bool[11];
		scrx = this.transform.position.x;
		scry = this.transform.position.y;
		scrz = this.transform.position.z;
		scrx -= 0.0025f;
		scry += 0.0025f;
		if (scrx <= -0.84f)
		{
			scrx = 0.84f;
		}
		if (scry >= 0.36f)
		{
			scry = -0.36f;
		}
		this.transform.position = new Vector3(scrx, scry, 0.0f);
		if (pbn == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				col = Physics2D.OverlapPoint(tp);
				if (col != null)
				{
					if (col.gameObject.tag == "Button_OK")
					{
						soundM.sePlay(2, 0.375f*Title_ButtonCtrl.sevol);
						pnameTX[pln].text = string.Empty;
						// Steps back to the previous enabled slot. Below 0 means leaving the
						// screen (pbn 1). Example: with gamehuc 2 and tagpalf[0] set, stepping
						// back from slot 4 skips 3 and 2 and stops at 1.
						while (true)
						{
							pln--;
							if (pln >= 4)
							{
								if (tagpalf[pln-4])
								{
									f = false;
									break;
								}
							}
							else if (pln < Game_FinishJudge.gamehuc)
							{
								if (pln < 0)
								{
									f = true;
									break;
								}
								else
								{
									f = false;
									break;
								}
							}
						}
						if (f)
						{
							pbn = 1;
						}
						else
						{
							for (i = 0; i < 11; i++)
							{
								icOB[i].GetComponent<SpriteRenderer>().sprite = icChr[i];
							}
							icOB[Game_FinishJudge.plchn[pln]].GetComponent<SpriteRenderer>().sprite = icChr[Game_FinishJudge.plchn[pln]+11];
						}
					}
					else
					{
						for (i = 0; i < 11; i++)
						{
							if (col.gameObject == icOB[i])
							{
								// Clicking the already chosen icon confirms and advances to the
								// next enabled slot; reaching 8 means every slot is done (pbn 0).
								if (Game_FinishJudge.plchn[pln] == i)
								{
									soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
									while (true)
									{
										pln++;
										if (pln >= 4)
										{
											if (pln >= 8)
											{
												f = true;
												break;
											}
											else if (tagpalf[pln-4])
											{
												f = false;
												break;
											}
										}
										else if (pln < Game_FinishJudge.gamehuc)
										{
											f = false;
											break;
										}
									}
									if (f)
									{
										pbn = 0;
									}
									else
									{
										for (j = 0; j < 11; j++)
										{
											icOB[j].GetComponent<SpriteRenderer>().sprite = icChr[j];
										}
										icOB[Game_FinishJudge.plchn[pln]].GetComponent<SpriteRenderer>().sprite = icChr[Game_FinishJudge.plchn[pln]+11];
										pnameTX[pln].text = b_cname[Game_FinishJudge.plchn[pln]];
									}
								}
								else
								{
									// A different icon is stored for the current slot, the
									// highlight and name move to it, and pln stays unchanged.
									soundM.sePlay(0, 0.375f*Title_ButtonCtrl.sevol);
									Game_FinishJudge.plchn[pln] = i;
									for (j = 0; j < 11; j++)
									{
										icOB[j].GetComponent<SpriteRenderer>().sprite = icChr[j];
									}
									icOB[Game_FinishJudge.plchn[pln]].GetComponent<SpriteRenderer>().sprite = icChr[Game_FinishJudge.plchn[pln]+11];
									pnameTX[pln].text = b_cname[Game_FinishJudge.plchn[pln]];
								}
							}
						}
					}
				}
			}
		}
		else
		{
			pbc--;
			if (pbc == 45)
			{
				FadeChange.isFadeOut = true;
			}
			else if (pbc <= 0)
			{
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				switch (pbn)
				{
					case 0://次へ進む
						switch (Game_FinishJudge.gamem)
						{
							case 0://シングルモード
								// Single mode fills an 11-entry opponent list with a random order
								// of all characters, each with flag 4, by retrying taken indices.
								for (i = 0; i < 11; i++)
								{
									w[i] = true;
								}
								i = 0;
								while (i < 11)
								{
									r = Random.Range(0, 11);
									if (w[r])
									{
										w[r] = false;
										Game_FinishJudge.charalist[i] = r;
										Game_FinishJudge.pfluglist[i] = 4;
										i++;
									}
								}
								Game_FinishJudge.stage = 0;
								SceneManager.LoadScene("readyi");
								break;
							default:
								SceneManager.LoadScene("areasel");
								break;
						}
						break;
					case 1://戻る
						// Going back loads a scene chosen by the current game mode.
						switch (Game_FinishJudge.gamem)
						{
							case 0:
								SceneManager.LoadScene("modesel");
								break;
							case 1:
							case 5:
								SceneManager.LoadScene("plcnsel");
								break;
							case 2:
							case 6:
								SceneManager.LoadScene("tagsel");
								break;
							case 3:
								SceneManager.LoadScene("pracsel");
								break;
						}
						break;
				}
			}
		}
	}
}
