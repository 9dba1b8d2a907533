/*
 * Runs an area-select screen. Each frame it drifts its own object diagonally with wraparound and
 * waits for one click on a tagged button. A click stores a button number in pbn. After that,
 * Update stops reading input and counts pbc down, raising the fade-out flag once and loading a
 * scene when the count ends. Area buttons first write the chosen area into Game_FinishJudge. For
 * group and tournament modes they also fill its shared character, flag and bracket arrays at
 * random. The OK button picks the next scene from the game mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AreaSel_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Pressed-button number: -1 while no choice is made and clicks are still read, 0–7 for area
	/// buttons, 8 for OK.
	/// </summary>
	private int pbn;
	/// <summary>
	/// Exit countdown: starting at 46, the first decrement reaches 45 and raises the fade-out, and
	/// the scene loads 45 frames later when it reaches 0.
	/// </summary>
	private int pbc;
	private float scrx;
	private float scry;
	private float scrz;
	private Vector2 tp;
	private Collider2D col;
	private SoundManager soundM;

	void Start()
	{
		// Music already playing from an earlier screen keeps running; a track is started here only
		// when bgmCheck returns false.
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		if (!soundM.bgmCheck())
		{
			soundM.bgmPlay(0, 0.25f*Title_ButtonCtrl.bgmvol);
		}
		pbn = -1;
		pbc = 46;
		FadeChange.isFadeIn = true;
	}

	void Update()
	{
		int g, i, j;
		// z marks which of the 11 characters are still free to draw, x which of the 8 bracket
		// positions are unused, and c counts players per team.
		bool[] z = new bool[11];
		bool[] x = new bool[8];
		int[] c = new int[8];
		scrx = this.transform.position.x;
		scry = this.transform.position.y;
		scrz = this.transform.position.z;
		// Moves 0.0025 units left and up per frame and wraps each axis to the opposite edge, so x
		// stays within about -0.84..0.84 and y within -0.36..0.36; z is reset to 0.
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
		// Input is read only before a choice; once pbn is set, later clicks are ignored while the
		// countdown runs.
		if (pbn == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// The click is turned into a world point, and the collider under it picks the
				// button by tag; clicking empty space does nothing.
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				col = Physics2D.OverlapPoint(tp);
				if (col != null)
				{
					if (col.gameObject.tag == "Button_Kachinuki")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 0;
					}
					else if (col.gameObject.tag == "Button_Practice")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 1;
					}
					else if (col.gameObject.tag == "Button_Group")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 2;
					}
					else if (col.gameObject.tag == "Button_Tournament")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 3;
					}
					else if (col.gameObject.tag == "Button_Option")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 4;
					}
					else if (col.gameObject.tag == "Button_SNext")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 5;
					}
					else if (col.gameObject.tag == "Button_SPrev")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 6;
					}
					else if (col.gameObject.tag == "Button_SPlay")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 7;
					}
					else if (col.gameObject.tag == "Button_OK")
					{
						soundM.sePlay(2, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 8;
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
				// Marks the SoundManager to survive the scene change.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				switch (pbn)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
						// Area buttons store their number as the chosen area, then branch on the
						// shared game mode.
						Game_FinishJudge.area = pbn;
						switch (Game_FinishJudge.gamem)
						{
							case 1://勝ち抜き戦
								// The ready scene depends on gamehucmc: 2 or less loads readyi, 3
								// or more loads readyii.
								if (Game_FinishJudge.gamehucmc <= 2)
								{
									SceneManager.LoadScene("readyi");
								}
								else
								{
									SceneManager.LoadScene("readyii");
								}
								break;
							case 2://サバイバル戦
								SceneManager.LoadScene("readyiii");
								break;
							case 3://練習試合
								SceneManager.LoadScene("readyi");
								break;
							case 4://グループ戦
								// For each of two sides, draws plznk[g] distinct characters by
								// retrying random indices until one still free is hit. Side g
								// writes from index g*7, so side 1 starts at 7. Side 0 gets flag
								// 0; side 1 gets 4 when gamehuc is 1, otherwise 1. z is reset per
								// side, so both sides may share characters.
								for (g = 0; g < 2; g++)
								{
									for (i = 0; i < 11; i++)
									{
										z[i] = true;
									}
									i = 0;
									while (i < Game_FinishJudge.plznk[g])
									{
										j = Random.Range(0, 11);
										if (z[j])
										{
											z[j] = false;
											Game_FinishJudge.charalist[(g*7)+i] = j;
											if (g == 0)
											{
												Game_FinishJudge.pfluglist[(g*7)+i] = 0;
											}
											else if (Game_FinishJudge.gamehuc == 1)
											{
												Game_FinishJudge.pfluglist[(g*7)+i] = 4;
											}
											else
											{
												Game_FinishJudge.pfluglist[(g*7)+i] = 1;
											}
											i++;
										}
									}
								}
								Game_FinishJudge.stage = 0;
								SceneManager.LoadScene("readyi");
								break;
							case 5://トーナメント戦
								// The first gamehuc bracket entries take the players' characters
								// from plchn with their own index as flag, and those characters
								// leave the free pool.
								for (g = 0; g < 11; g++)
								{
									z[g] = true;
								}
								for (g = 0; g < 8; g++)
								{
									if (g < Game_FinishJudge.gamehuc)
									{
										z[Game_FinishJudge.plchn[g]] = false;
										Game_FinishJudge.charalist[g] = Game_FinishJudge.plchn[g];
										Game_FinishJudge.pfluglist[g] = g;
									}
									else
									{
										// Other entries draw a still-free character at random with
										// flag 4. The pool is refilled only when all 11 flags are
										// false. Every entry's tourrank starts at 7.
										while (true)
										{
											if (!z[0] && !z[1] && !z[2] && !z[3] && !z[4] && !z[5] && !z[6] && !z[7] && !z[8] && !z[9] && !z[10])
											{
												for (i = 0; i < 11; i++)
												{
													z[i] = true;
												}
											}
											j = Random.Range(0, 11);
											if (z[j])
											{
												z[j] = false;
												Game_FinishJudge.charalist[g] = j;
												Game_FinishJudge.pfluglist[g] = 4;
												break;
											}
										}
									}
									Game_FinishJudge.tourrank[g] = 7;
								}
								// Builds toursort as a random order of 0–7 by rejecting values
								// already taken; for example, draws 3, 3, 5 fill only two entries
								// because the repeated 3 is skipped.
								for (g = 0; g < 8; g++)
								{
									x[g] = true;
								}
								g = 0;
								while (g < 8)
								{
									j = Random.Range(0, 8);
									if (x[j])
									{
										x[j] = false;
										Game_FinishJudge.toursort[g] = j;
										g++;
									}
								}
								Game_FinishJudge.stage = 0;
								SceneManager.LoadScene("tournament");
								break;
							case 6://トーナメントグループ戦
								// Team setup: eight teams, each with a first member at index g and
								// a second at g+8; c[g] counts the players whose pltgn names team
								// g.
								for (g = 0; g < 11; g++)
								{
									z[g] = true;
								}
								c = new int[8];
								for (g = 0; g < Game_FinishJudge.gamehuc; g++)
								{
									c[Game_FinishJudge.pltgn[g]]++;
								}
								for (g = 0; g < 8; g++)
								{
									// A team with no players gets two random characters with flag
									// 4 from one shared pool. The pool is refilled once all 11 are
									// used, which up to 16 draws can reach.
									if (c[g] == 0)
									{
										while (true)
										{
											if (!z[0] && !z[1] && !z[2] && !z[3] && !z[4] && !z[5] && !z[6] && !z[7] && !z[8] && !z[9] && !z[10])
											{
												for (i = 0; i < 11; i++)
												{
													z[i] = true;
												}
											}
											j = Random.Range(0, 11);
											if (z[j])
											{
												z[j] = false;
												Game_FinishJudge.charalist[g] = j;
												Game_FinishJudge.pfluglist[g] = 4;
												break;
											}
										}
										while (true)
										{
											if (!z[0] && !z[1] && !z[2] && !z[3] && !z[4] && !z[5] && !z[6] && !z[7] && !z[8] && !z[9] && !z[10])
											{
												for (i = 0; i < 11; i++)
												{
													z[i] = true;
												}
											}
											j = Random.Range(0, 11);
											if (z[j])
											{
												z[j] = false;
												Game_FinishJudge.charalist[g+8] = j;
												Game_FinishJudge.pfluglist[g+8] = 4;
												break;
											}
										}
									}
									else if (c[g] == 1)
									{
										// One player: slot g takes that player's character and
										// index; slot g+8 takes plchn[i+4] with flag 4, where i is
										// the index the loop stopped at.
										for (i = 0; i < Game_FinishJudge.gamehuc; i++)
										{
											if (Game_FinishJudge.pltgn[i] == g)
											{
												Game_FinishJudge.charalist[g] = Game_FinishJudge.plchn[i];
												Game_FinishJudge.pfluglist[g] = i;
												break;
											}
										}
										Game_FinishJudge.charalist[g+8] = Game_FinishJudge.plchn[i+4];
										Game_FinishJudge.pfluglist[g+8] = 4;
									}
									else
									{
										// Two or more players: the first match fills slot g, then
										// the search resumes after it and the next match fills
										// g+8. Example: pltgn {2,0,2} puts player 0 at slot 2 and
										// player 2 at slot 10.
										for (i = 0; i < Game_FinishJudge.gamehuc; i++)
										{
											if (Game_FinishJudge.pltgn[i] == g)
											{
												Game_FinishJudge.charalist[g] = Game_FinishJudge.plchn[i];
												Game_FinishJudge.pfluglist[g] = i;
												break;
											}
										}
										i++;
										for (; i < Game_FinishJudge.gamehuc; i++)
										{
											if (Game_FinishJudge.pltgn[i] == g)
											{
												Game_FinishJudge.charalist[g+8] = Game_FinishJudge.plchn[i];
												Game_FinishJudge.pfluglist[g+8] = i;
												break;
											}
										}
									}
									Game_FinishJudge.tourrank[g] = 7;
								}
								for (g = 0; g < 8; g++)
								{
									x[g] = true;
								}
								g = 0;
								while (g < 8)
								{
									j = Random.Range(0, 8);
									if (x[j])
									{
										x[j] = false;
										Game_FinishJudge.toursort[g] = j;
										g++;
									}
								}
								Game_FinishJudge.stage = 0;
								SceneManager.LoadScene("tournament");
								break;
						}
						break;
					case 8://次へ進む
						// OK loads zankisel in game mode 4 and charasel in every other mode.
						if (Game_FinishJudge.gamem == 4)
						{
							SceneManager.LoadScene("zankisel");
						}
						else
						{
							SceneManager.LoadScene("charasel");
						}
						break;
				}
			}
		}
	}
}
