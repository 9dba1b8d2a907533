/*
 * Lets each human player in turn pick a team for tag play, then hands the result to character
 * select. pln marks the player choosing, Game_FinishJudge.pltgn holds every player's team, and
 * pnameTX shows each label in one of two slots per team. Tapping the player's current team
 * confirms and moves to the next player. Tapping another team moves them there if fewer than two
 * earlier players are on it. The back button undoes the last player or returns to the player-count
 * scene. On leaving, the team counts in tmpc become the tagpalf flags read by CharaSel_ButtonCtrl.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>タッグ選択画面ボタンコントロールクラス</summary>
public class TagSel_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Index of the player now choosing, not a count: it starts at 0, rises by one per confirm up
	/// to gamehuc minus one, and falls by one per back tap.
	/// </summary>
	private int pln;					//プレイヤー数
	/// <summary>
	/// -1 while waiting for input; 0 leads to charasel and 1 to plcnsel once pbc runs out.
	/// </summary>
	private int pbn;					//高速化ボタン押下値（ボタン-1=初期状態；かぶし＝-1，選択OK戻る＝ボタン押下値に記録-1）
	/// <summary>
	/// Counts down from 46 after a choice ends the scene: 45 starts the fade-out and 0 loads the
	/// next scene.
	/// </summary>
	private int pbc;					//非即時シーン遷移用フレームカウンタ

	private float scrx;					//フィールドオブジェクトＸ座標位置保持用
	private float scry;					//フィールドオブジェクトＹ座標位置保持用
	private float scrz;					//フィールドオブジェクトＺ座標位置保持用

	private Vector2 tp;					//マウスタップ位置保持用
	private Collider2D col;				//タップオブジェクトの当たり判定情報取得用

	/// <summary>
	/// Members per team among the counted players; it is rebuilt as a fresh array before each count
	/// so earlier totals never carry over.
	/// </summary>
	private int[] tmpc = new int[4];    //チーム別人数カウント用配列
	/// <summary>
	/// Index c is team c; the object of the tapped collider is compared with these to find the
	/// team.
	/// </summary>
	private GameObject[] icOB = new GameObject[4];//チーム選択ボタンオブジェクト保持用配列

	/// <summary>
	/// Index t is team t's first name slot and t+4 its second, so each team shows at most two
	/// labels.
	/// </summary>
	private Text[] pnameTX = new Text[8];	//プレイヤー名（テキスト）オブジェクト保持用配列

	private SoundManager soundM;		//サウンド音源情報取得用

	// Start is called before the first frame update
	void Start()
	{
		//チーム選択オブジェクト情報取得
		for (int c = 0; c < 4; c++)
		{
			icOB[c] = GameObject.Find("Button_" + (c + 1) + "T");
		}

		//プレイヤー名オブジェクトテキスト情報取得
		for (int c = 0; c < 4; c++)
		{
			pnameTX[c] = GameObject.Find((c + 1) + "TP").GetComponent<Text>();//プレイヤー名表示用
			pnameTX[c + 4] = GameObject.Find((c + 1) + "TB").GetComponent<Text>();//プレイヤー名表示用
		}

		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();//サウンド用情報を取得
		// Track 0 is started only if nothing is playing, so music carried over from the previous
		// scene keeps going.
		if (!soundM.bgmCheck())
		{
			soundM.bgmPlay(0, 0.25f * Title_ButtonCtrl.bgmvol);				//セレクトBGM再生
		}

		pln = 0;							//プレイヤー数の初期化
		pbn = -1;							//高速化ボタン押下値初期化
		pbc = 46;           				//非即時シーン遷移用フレームカウンタ初期設定

		// With gamem 2 the team count 2+(gamem-2)/2 is 2, so teams 3 and 4 are hidden and their
		// buttons can no longer be hit.
		if (Game_FinishJudge.gamem == 2)
		{
			GameObject.Find("3T_NC").GetComponent<Text>().enabled = false;			//チーム選択ボタン表示削除
			GameObject.Find("4T_NC").GetComponent<Text>().enabled = false;      		//チーム選択ボタン表示削除
			GameObject.Find("Button_3T").GetComponent<BoxCollider2D>().enabled = false;//チーム選択ボタン判定削除
			GameObject.Find("Button_4T").GetComponent<BoxCollider2D>().enabled = false;//チーム選択ボタン判定削除
		}

		//タッグ固定に必要
		Game_FinishJudge.pltgn[0] = 0;
		// Defaults are team 0 for players 0 and 1 and team 1 for players 2 and 3; each later
		// player starts from whatever pltgn holds for it, unless that team is full by then.
		Game_FinishJudge.pltgn[1] = 0;
		Game_FinishJudge.pltgn[2] = 1;
		Game_FinishJudge.pltgn[3] = 1;

		//2人目以降なら前の選択で埋まってる場合
		tmpc = new int[4];																//変数上書き防止メモリ更新用
		// pln is 0 here, so this loop counts nobody and the full-team check below leaves player 0
		// alone; the same check matters in Update when later players are reached.
		for (int c = 0; c < pln; c++) tmpc[Game_FinishJudge.pltgn[c]]++;				//今回選択した人数に被っている分は除外する

		if (tmpc[Game_FinishJudge.pltgn[pln]] >= 2)                                       //２人以上の要素があれば
		{
			// The team count is 2+(gamem-2)/2 with integer division: gamem 2 gives 2 teams and
			// gamem 6 gives 4.
			for (int c = 0; c < 2 + (Game_FinishJudge.gamem - 2) / 2; c++)		//チーム数まわす
			{
				if (tmpc[c] < 2)                                                        //人数集合後の数値が小さい要素があれば
				{
					Game_FinishJudge.pltgn[pln] = c;                                      //その要素をプレイヤー番号に代入する
					break;
				}
			}
		}

		//選択シーン  上部 プレイヤー : CPU : 未参加
		switch (pln)
		{
			case 0:
				// A label goes in the team's first slot if it is empty, otherwise in the second;
				// Start only reaches case 0, labelling player 0.
				if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
				{
					pnameTX[Game_FinishJudge.pltgn[pln]].text = "１Ｐ";
				}
				else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "１Ｐ";
				break;
			case 1:
				if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
				{
					pnameTX[Game_FinishJudge.pltgn[pln]].text = "２Ｐ";
				}
				else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "２Ｐ";
				break;
			case 2:
				if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
				{
					pnameTX[Game_FinishJudge.pltgn[pln]].text = "３Ｐ";
				}
				else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "３Ｐ";
				break;
			case 3:
				if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
				{
					pnameTX[Game_FinishJudge.pltgn[pln]].text = "４Ｐ";
				}
				else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "４Ｐ";
				break;
		}

		FadeChange.isFadeIn = true;
	}

	// Update is called once per frame
	void Update()
	{
		//バックグラウンド半移動
		scrx = this.transform.position.x;               //更新用f_scrollx代入
		scry = this.transform.position.y;               //更新用f_scrolly代入
		// The two-argument Vector3 below places the object at z 0 whatever scrz holds.
		scrz = this.transform.position.z;               //更新用f_scrollz代入
														//-=＞背景変数（-=0.0025f） 変数 -= 移動量;
		scrx -= 0.0025f;
		scry += 0.0025f;								//＋=＞逆方向（+=0.0025f）
		// x wraps from -0.84 to 0.84 and y from 0.36 to -0.36, giving loops of 672 and 288 frames
		// at 0.0025 per frame.
		if (scrx <= -0.84f) scrx = 0.84f;				//f_x ＜=＞再更新（</左）
		if (scry >= 0.36f) scry = -0.36f;				//f_y ＞=＞再更新（>=/右）
		this.transform.position = new Vector3(scrx, scry);

		if (pbn == -1)										//まだ押されてないなら
		{
			if (Input.GetMouseButtonDown(0))				//タップなら
			{
				// Converts the click to world space and takes the 2D collider under that point; a
				// click on empty space does nothing.
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);//タッチされたところ保存
				col = Physics2D.OverlapPoint(tp);                   //タッチされたところから当たり判定をとる
				if (col != null)                                    //当たり判定が存在するのなら
				{
					// The back button: for player 0 it leaves for the player-count scene;
					// otherwise it removes the current player's label and hands the choice back to
					// the previous player, whose team stays as chosen.
					if (col.gameObject.tag == "Button_OK")     //（戻る）ボタンなら
					{
						soundM.sePlay(2, 0.375f * Title_ButtonCtrl.sevol);              //決定音
						if (pln == 0)										//最初のプレイヤーで？
						{
							pbn = 1;                                   			  //プレイヤー選択へ
						}
						else
						{
							switch (pln)											    //現在のプレイヤー数で
							{
								case 0://1
									// The label is cleared from the first slot if it shows this
									// player there, else from the second slot.
									if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "１Ｐ")
									{
										pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
									}
									else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
									break;
								case 1:
									if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "２Ｐ")
									{
										pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
									}
									else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
									break;
								case 2:
									if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "３Ｐ")
									{
										pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
									}
									else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
									break;
								case 3:
									if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "４Ｐ")
									{
										pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
									}
									else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
									break;
							}
							// pltgn of the player just left is kept, so coming forward again
							// starts that player on the same team unless it has filled up.
							pln--;                                      														//前の選択プレイヤーに戻す
						}
					}
					else
					{
						// Only buttons of existing teams are checked, and the loop stops at the
						// first match.
						for (int c = 0; c < 2 + (Game_FinishJudge.gamem - 2) / 2; c++)		//チーム決定可能画像参照用
						{
							if (col.gameObject == icOB[c])               								//現在対象になっているオブジェクトの参照
							{
								// Tapping the team the player is already on confirms that choice.
								if (Game_FinishJudge.pltgn[pln] == c)                                   //プレイヤーと同じチームの場合
								{
									soundM.sePlay(1, 0.375f * Title_ButtonCtrl.sevol);          //決定音
																								//人数確定
									if (pln >= Game_FinishJudge.gamehuc - 1)                                  //プレイヤー数が参加メンバー数に達していたら
									{
										// Reached when pln equals gamehuc minus one, the last
										// human: all pln+1 players are counted into tmpc for the
										// tagpalf flags.
										tmpc = new int[4];													//変数上書き防止メモリ更新用
										for (int d = 0; d < pln + 1; d++) tmpc[Game_FinishJudge.pltgn[d]] += 1;//今回選択した人数
										pbn = 0;                                                        		//タッグ決定へ
									}
									else                                                                	//プレイヤー人数に達してないなら
									{
										pln++;                                                         		//次のプレイヤーに
										tmpc = new int[4];													//変数上書き防止メモリ更新用
										// Counts only players before the new one, so the new
										// player's own team is not counted against it.
										for (int d = 0; d < pln; d++) tmpc[Game_FinishJudge.pltgn[d]] += 1;   //今回選択した人数
																											//タッグ固定
										if (tmpc[Game_FinishJudge.pltgn[pln]] >= 2)										//２人以上の要素があれば
										{
											// Example: with 2 teams, if players 0 and 1 both chose
											// team 1, tmpc[1] is 2 and player 2's default team 1
											// is full, so player 2 is moved to team 0, the first
											// team with fewer than two.
											for (int d = 0; d < 2 + (Game_FinishJudge.gamem - 2) / 2; d++)//チーム数まわす
											{
												if (tmpc[d] < 2)                                                        //人数集合後の数値が小さい要素があれば
												{
													Game_FinishJudge.pltgn[pln] = d;                                      //その要素をプレイヤー番号に代入する
													break;
												}
											}
										}
										switch (pln)
										{
											//選択シーン  上部 プレイヤー : CPU : 未参加
											case 0:
												// Labels the newly active player in a free slot of
												// its team.
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "１Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "１Ｐ";
												break;
											case 1:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "２Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "２Ｐ";
												break;
											case 2:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "３Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "３Ｐ";
												break;
											case 3:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "４Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "４Ｐ";
												break;
										}
									}
								}
								else															//現在のプレイヤーのチームと対象チームが異なるなら
								{
									// Counts only earlier players, so the current player's own
									// place does not block the move.
									tmpc = new int[4];											//変数上書き防止メモリ更新用
									for (int d = 0; d < pln; d++) tmpc[Game_FinishJudge.pltgn[d]] += 1;//今回選択した人数
									// A team with two earlier players is full, and the tap is then
									// ignored with no sound.
									if (tmpc[c] < 2)																//対象チームに空きがあれば
									{
										soundM.sePlay(0, 0.375f * Title_ButtonCtrl.sevol);		//ノーマルボタン音
										// The old label is removed before pltgn changes, while
										// pltgn still names the old team.
										switch (pln)                                            //現在のプレイヤー番号の指定チーム選択表示の削除
										{
											//選択シーン  上部 プレイヤー : CPU : 未参加
											case 0:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "１Ｐ")
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
												break;
											case 1:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "２Ｐ")
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
												break;
											case 2:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "３Ｐ")
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
												break;
											case 3:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == "４Ｐ")
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = string.Empty;
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = string.Empty;
												break;
										}
										// Only now is the new team stored, so the following switch
										// labels the tapped team.
										Game_FinishJudge.pltgn[pln] = c;                        //プレイヤー番号に参照オブジェクトの番号を代入
																								//選択シーン  上部 プレイヤー : CPU : 未参加
										switch (pln)
										{
											case 0:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "１Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "１Ｐ";
												break;
											case 1:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "２Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "２Ｐ";
												break;
											case 2:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "３Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "３Ｐ";
												break;
											case 3:
												if (pnameTX[Game_FinishJudge.pltgn[pln]].text == string.Empty)
												{
													pnameTX[Game_FinishJudge.pltgn[pln]].text = "４Ｐ";
												}
												else pnameTX[Game_FinishJudge.pltgn[pln] + 4].text = "４Ｐ";
												break;
										}
									}
								}
								break;
							}
						}
					}
				}
			}
		}
		else                                    //押されたら
		{
			// The first countdown frame gives 45, starting the fade-out; the scene loads 46 frames
			// after the choice.
			pbc--;								//フレームカウント
			if (pbc == 45)						//pbc==45で
			{
				FadeChange.isFadeOut = true;    //フェードアウトスタート
			}
			else if (pbc <= 0)
			{
				// Keeps the sound manager across the load so the next scene can find it.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));//サウンド情報引き継ぐ
				// tmpc holds the final team counts only when pbn is 0, and only that branch reads it.
				switch (pbn)
				{
					case 0:
						// All four flags are cleared first so slots at or beyond gamehuc stay
						// false.
						for (int c = 0; c < 4; c++)                                 //タッグフラグ初期化
						{
							CharaSel_ButtonCtrl.tagpalf[c] = false;
						}
						for (int c = 0; c < Game_FinishJudge.gamehuc; c++)
						{
							// Example: gamehuc 3 with teams 0, 0, 1 gives tmpc [2, 1, 0, 0], so
							// the flags become false, false, true, false.
							CharaSel_ButtonCtrl.tagpalf[c] = tmpc[Game_FinishJudge.pltgn[c]] == 1;  //チームが1人ならtrue
						}
						SceneManager.LoadScene("charasel");							//選択シーン
						break;
					case 1:
						SceneManager.LoadScene("plcnsel");  						//プレイヤー選択シーン
						break;
				}
			}
		}
	}
}
