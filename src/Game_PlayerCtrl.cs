/*
 * Runs one fighting-game character each frame. Update first fills the input arrays from CPU or
 * player control, then runs the routine for the character chosen by plcn. It then applies gravity
 * and the stored velocity to the position, keeps the character within 200 units either side of
 * Game_FieldCtrl.scrx, handles landing, and updates the transform, draw order, sprite and flips.
 * Almighty is the shared movement and action state machine: it changes plactn and plactt from
 * plbtn and plcmd, and hands attacks to AttackSet. Dead and Piyo handle falling off after a
 * knockout and counting down a stun. Match state comes from static fields on Game_FinishJudge and
 * Game_FieldCtrl.
 */
using UnityEngine;

// プレイヤー情報クラス
public partial class Game_PlayerCtrl : MonoBehaviour
{
	public int plid;														// キャラID
	/// <summary>
	/// A value of 4 makes Update read input through ButtonCtrl_CP instead of ButtonCtrl_PL.
	/// </summary>
	public int plpf;														// プレイヤーフラグ
	public int plcn;														// キャラ番号
	/// <summary>
	/// Every grounded and landing check uses pllandh * 1.5 as the ground height.
	/// </summary>
	public float pllandh;													// 立っている時の高さ
	public int pllife;														// ライフ
	public int plmagic;														// 魔力
	public int plcmbc;														// 合体撃破フラグ
	public bool pldead;														// 死にフラグ
	/// <summary>
	/// Action state. Almighty uses 0 stand, 1 crouch, 2 walk, 3 jump, 4 dash, 5 backstep, 6 side
	/// dodge, 7 magic recovery and 39 end-of-match pose; other values are attack states set by
	/// AttackSet.
	/// </summary>
	public int plactn;														// 行動番号
	/// <summary>
	/// Counts down toward 0 in most action states, and the state usually returns to 0 when it gets
	/// there.
	/// </summary>
	public int plactt;														// 行動時間
	public bool pltklf;														// 突き刺しフラグ
	public int plhstop;														// 被弾時停止フレーム
	public int plgback;														// 投げ合い後退フレーム
	public int plwavch;														// 誰かの投げ隙から離れた時のキャラ
	public int plpiyop;														// ぴよ&三下無敵フレーム
	public int plpiyoc;														// ぴよるまでのフレーム
	public bool plthrf;														// 投げフラグ
	public bool plmutdf;													// 無敵フラグ
	public bool plgua;														// ガードフラグ
	public int plsjumpc;													// ガードジャンプ可能フレーム
	public bool pldjump;													// ガードのジャンプしかできないフラグ
	/// <summary>
	/// Set only to 1 or -1. A value of 1 draws the sprite unflipped and sets the forward direction
	/// for dashes and backsteps.
	/// </summary>
	public int plh;															// 向き
	public float plx;														// X座標
	public float ply;														// Y座標
	public float plz;														// Z座標
	/// <summary>
	/// Per-frame displacement. Update zeroes it before the character routine, so any offset written
	/// that frame is added once on top of plcv* and then dropped.
	/// </summary>
	public float plvx;														// 疑似増加X座標(CPU移動時)
	public float plvy;														// 疑似増加Y座標(CPU移動時)
	public float plvz;														// 疑似増加Z座標(CPU移動時)
	/// <summary>
	/// Velocity that persists across frames. Update adds it to plv* after the character routine.
	/// </summary>
	public float plcvx;														// 増加X座標
	public float plcvy;														// 増加Y座標
	public float plcvz;														// 増加Z座標
	public float[] ploth = new float[10];									// 直前の各値
	public int[] plhitt = new int[2];										// クリア判定カウント
	/// <summary>
	/// Almighty reads row 0 as buttons currently held and row 1 as triggers that start actions.
	/// </summary>
	public bool[,] plbtn = new bool[3, 8];									// 各キーの各フレームごとの状態
	private bool[] plcmd = new bool[16];									// そのフレームのみtrueのキー
	private int[,] plcmdi = new int[16, 2];									// 必殺技コマンドのインデックス
	private Game_PlayerCtrl cputPC;											// CPU持続形段階判定用
	public int cpuactn;														// CPU現在行動
	public int cpuactt;														// CPU行動持続時間カウント
	public float[] cpuoth = new float[10];									// CPU直前状態再現用各値
	public bool[] cpubbtn = new bool[8];									// CPU現在行動(出力開始12F後)
	/// <summary>
	/// The low two digits pick the sprite, and the hundreds digit picks the flips. For example, 305
	/// draws sprite 5; 305 / 100 = 3 is odd, so X is flipped, and 3 &gt;= 2, so Y is flipped too.
	/// </summary>
	private int anic;														// アニメーションフレーム
	private int anit;														// アニメーションカウント
	private SpriteRenderer plSR;											// このオブジェクトのSpriteRenderer
	public float[] col = new float[4];										// 判定ボックスの大きさ
	private BoxCollider2D plBC;												// このオブジェクトのBoxCollider2D
	private Game_PlayerBorn ppPB;											// PlayerBorn.cs
	private Game_EffectBorn epEB;											// EffectBorn.cs
	private Game_ShotFind srSF;												// ShotFind.cs
	private Game_StatusCtrl psSC;											// StatusCtrl.cs
	private Game_FinishJudge bgFJ;											// BGM再生用
	private SoundManager soundM;											// SE再生用

	// キー入力受付
	void Update () {
		// While paused, nothing advances, including timers and hit-stop.
		if (!Game_FinishJudge.pausef) {
			if (Game_FinishJudge.gamef != 0) {
				if (plpf == 4) {
					ButtonCtrl_CP (plcn);
				} else {
					ButtonCtrl_PL ();
				}
			}

			// 操作
			plvx = 0.0f;
			plvy = 0.0f;
			plvz = 0.0f;

			// The chosen routine runs after input is read and before movement, so the velocities
			// it sets take effect this frame.
			switch (plcn) {
				
			case 0:
				Hitoshi ();
				break;
			case 1:
				Fumimori ();
				break;
			case 2:
				Miharu ();
				break;
			case 3:
				Youka ();
				break;
			case 4:
				Itotsugu ();
				break;
			case 5:
				Musubu ();
				break;
			case 6:
				Natsume ();
				break;
			case 7:
				Yalon ();
				break;
			case 8:
				Konoe ();
				break;
			case 9:
				Tomo ();
				break;
			case 10:
				Jiei ();
				break;
				
			}
			
			// x,y,z座標更新
			if (plhstop <= 0) {
				// 重力
				if (pldead) {
					// A knocked-out character falls under lighter gravity. The landing checks
					// below are skipped, so it keeps falling until Dead clamps it.
					plcvy -= 0.125f;
				} else {
					// A side dodge at the halved depth speed of 0.025 gets lighter gravity than
					// the normal 0.1875.
					if (plactn == 6 && Mathf.Abs (plcvz) == 0.025f) {
						plcvy -= 0.09375f;
					} else if ((!(plactn == 12 && plactt == 21) && !(plactn == 14 || (24 <= plactn && plactn < 39))) || (plcn == 2 && plactn == 37) 
					|| (plcn == 6 && (plactn == 26
					|| (30 <= plactn && plactn < 32))) || (plcn == 10 && 27 <= plactn && plactn < 29)) {
						// Normal gravity. Action 14, actions 24–38 and action 12 at plactt 21 get
						// none, except for the listed character and action pairs.
						plcvy -= 0.1875f;
					}
				}
				// Fall speed is capped at 4.5 per frame, except for character 6 on one specific
				// frame of action 29.
				if (!(plcn == 6 && plactn == 29 && plactt == Game_PlayerBorn.noratktime [6, 14, 1])) {
					// 下落速度上限4.5F
					if (plcvy < -4.5f) {
						plcvy = -4.5f;
					}
				}
				// 増加量更新
				plvx += plcvx;
				plvy += plcvy;
				plvz += plcvz;
				// Position moves by the per-frame displacement, which is the plcv* velocity plus
				// any one-frame offset.
				plx += plvx;
				ply += plvy;
				plz += plvz;
				// ステージ外に出たら戻り弾く
				if (plx < Game_FieldCtrl.scrx - 200.0f) {
					// The overshoot past the left bound is passed to EffectHaveOS before plx is
					// clamped.
					epEB.EffectHaveOS (plid, (Game_FieldCtrl.scrx - 200) - plx, 0.0f, 0.0f);
					plx = Game_FieldCtrl.scrx - 200.0f;
					// Hitting the wall in action 12 at plactt 21 bounces the character away at
					// plcvx 2 and plcvy 3. Dropping plactt to 20 ends the no-gravity case and
					// begins the timed phase that Almighty counts down.
					if (plactn == 12 && plactt == 21) {
						plactt--;
						plcvx = 2.0f;
						plcvy = 3.0f;
						plhitt [0] = 1;
						plhitt [1] = 1;
						plmutdf = true;
						soundM.sePlay (24, 0.375f * Title_ButtonCtrl.sevol);
					}
				}
				if (plx > Game_FieldCtrl.scrx + 200.0f) {
					epEB.EffectHaveOS (plid, (Game_FieldCtrl.scrx + 200) - plx, 0.0f, 0.0f);
					plx = Game_FieldCtrl.scrx + 200.0f;
					if (plactn == 12 && plactt == 21) {
						plactt--;
						plcvx = -2.0f;
						plcvy = 3.0f;
						plhitt [0] = 1;
						plhitt [1] = 1;
						plmutdf = true;
						soundM.sePlay (24, 0.375f * Title_ButtonCtrl.sevol);
					}
				}

				// 着地
				if (!pldead) {
					// Reaching the ground always clears the air-jump flag, so a new air jump
					// becomes available.
					if (ply <= pllandh * 1.5f) {
						pldjump = false;
						// ply - plvy is the previous height, so this is true only on the first
						// frame the character reaches the ground.
						if (ply - plvy > pllandh * 1.5f) {
							if (8 <= plactn && plactn < 15) {
								soundM.sePlay (24, 0.375f * Title_ButtonCtrl.sevol);
							} else {
								soundM.sePlay (5, 0.375f * Title_ButtonCtrl.sevol);
							}
							if (plactn == 3) {
								plactn = 0;
								plcvx = 0.0f;
							}
							if (plactn == 5 || plactn == 6) {
								plcvx = 0.0f;
								plhitt [1] = 1;
								// A side dodge that lands snaps plz to the nearest whole depth so
								// the exact layer checks below stay valid.
								plz = Mathf.Round (plz);
							}
							// Two dust effects appear 8 units to the left and right of the landing
							// point.
							epEB.EffectBorn (plid, 0, plx - 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
							epEB.EffectBorn (plid, 0, plx + 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
						}
					}
					// 着地判定・減速
					if (ply < pllandh * 1.5f) {
						// Snap to the ground and clear vertical and depth motion. plz keeps its
						// value and is rounded only for dodges.
						ply = pllandh * 1.5f;
						plcvy = 0.0f;
						plvy = 0.0f;
						plcvz = 0.0f;
						plvz = 0.0f;
					}
				}
				// ぴよ/三下呼び出しまでのフレーム更新
				if (plpiyop > Game_PlayerBorn.piyorange [plcn] * 3 * 120) {
					// plpiyop decreases only while it is above piyorange * 360. For example, with
					// piyorange 1 it stops falling at 360.
					plpiyop--;
				}
			}

			// EffectBornへ位置増加量情報
			epEB.EffectHaveOS (plid, plvx, plvy, plvz);

			// Transform実反映
			transform.localPosition = new Vector3 (plx * 0.01f, (ply + plz * 24.0f) * 0.01f, 0f);

			// 1P画面奥キャラ2P画面手前キャラ判定
			if (plz == 0.0f) {
				// Depth 0 draws in front (order 199) and depth 1 behind (193). Any fractional
				// depth during a side dodge uses 196 and its own layer, so these are exact float
				// comparisons. The transform also raises the sprite 24 units per depth step: ply
				// 60 at plz 1 gives a local Y of 0.84.
				plSR.sortingOrder = 199;
				gameObject.layer = 17;
			} else if (plz == 1.0f) {
				plSR.sortingOrder = 193;
				gameObject.layer = 18;
			} else {
				plSR.sortingOrder = 196;
				gameObject.layer = 19;
			}

			// アニメーション指定
			plSR.sprite = ppPB.Player_Chr [plid, anic % 100];

			// 反転
			if (plh == 1) {
				plSR.flipX = false;
				plSR.flipY = false;
			} else {
				plSR.flipX = true;
				plSR.flipY = false;
			}
			// Odd hundreds toggle the X flip on top of the facing, and hundreds of 2 or more
			// toggle the Y flip.
			if (anic / 100 % 2 == 1) {
				plSR.flipX = !plSR.flipX;
			}
			if (anic / 100 >= 2) {
				plSR.flipY = !plSR.flipY;
			}

			// 被弾時停止時間カウント
			if (plhstop > 0) {
				// The hit-stop counter only decreases. While it is above zero, the movement and
				// landing steps above are skipped.
				plhstop--;
			}
			
			// 一人プレイ
			if(Game_FinishJudge.gamem == 3){
				// In mode 3, life and magic are refilled every frame. For example, hplevel 2 gives
				// 672 life.
				pllife = (Title_ButtonCtrl.hplevel + 1) * 224;
				plmagic = 224;
			}
			
		}
	}

	// アルティメット
	private void Almighty (int charan){
		// Facing can change while standing, crouching or walking, and also during a dash for
		// characters 6 and 8.
		if (plactn == 0 || plactn == 1 || plactn == 2 
		|| (plactn == 4 && (charan == 6 || charan == 8))) {
			// 向き変更
			if (plbtn [0, 2] && !plbtn [0, 3]) {
				// For those characters, pressing the opposite direction during a dash cancels it
				// back to standing.
				if (plactn == 4 && plh == 1) {
					plactn = 0;
					plactt = 0;
					plcvx = 0.0f;
				}
				plh = -1;
			} else if (plbtn [0, 3] && !plbtn [0, 2]) {
				if (plactn == 4 && plh == -1) {
					plactn = 0;
					plactt = 0;
					plcvx = 0.0f;
				}
				plh = 1;
			}
		}
		
		// ガード開始・終了
		if (plactn == 0 || plactn == 1 || plactn == 2) {
			// Guarding from a walk drops back to standing and stops horizontal movement.
			if (plbtn [0, 6] && !plgua) {
				if (plactn == 2) {
					plactn = 0;
				}
				plgua = true;
				plcvx = 0.0f;
			} else if (!plbtn [0, 6] && plgua) {
				plgua = false;
			}
		}
		
		// しゃがみ
		if (plactn == 0 || plactn == 1 || plactn == 2) {
			if (plbtn [0, 1] && plactn != 1) {
				// Crouching applies the crouch hitbox from ColReset(1) to the BoxCollider2D.
				plactn = 1;
				ColReset (1);
				plBC.offset = new Vector2 (col [0], col [1]); 
				plBC.size = new Vector2 (col [2], col [3]); 
				plcvx = 0.0f;
			} else if (!plbtn [0, 1] && plactn == 1) {
				plactn = 0;
				ColReset (0);
				plcvx = 0.0f;
			}
		}
		
		// 移動
		if (plactn == 0 || plactn == 2) {
			if (!plgua) {
				// Holding both left and right, or neither, stops the walk.
				if (plbtn [0, 2] && !plbtn [0, 3]) {
					plactn = 2;
					plh = -1;
					plcvx = -Game_PlayerBorn.walkspeed [charan];
				} else if (plbtn [0, 3] && !plbtn [0, 2]) {
					plactn = 2;
					plh = 1;
					plcvx = Game_PlayerBorn.walkspeed [charan];
				} else {
					plactn = 0;
					plcvx = 0.0f;
				}
			}
		}
		
		// ジャンプ
		if (plbtn [1, 0]) {
			// Jump input is buffered. The counter starts at 9 and becomes 8 on the same frame, so
			// the jump fires 7 frames after the press when it reaches 1. This delay lets guard
			// held at that moment turn the input into a side dodge instead.
			plsjumpc = 9;
		}
		if (plsjumpc > 0) {
			plsjumpc--;
		}
		if (plactn == 0 || plactn == 1 || plactn == 2 || plactn == 3) {
			// From the ground the jump is always allowed. In the air it is allowed only once per
			// airtime, because pldjump stays true until the next landing.
			if (ply <= pllandh * 1.5f || !pldjump) {
				if (plsjumpc == 1 && !plgua) {
					plactn = 3;
					if (ply > pllandh * 1.5f) {
						pldjump = true;
					}
					plsjumpc = 0;
					ColReset (0);
					if (plbtn [0, 2] && !plbtn [0, 3]) {
						plcvx = -Game_PlayerBorn.walkspeed [charan];
					} else if (plbtn [0, 3] && !plbtn [0, 2]) {
						plcvx = Game_PlayerBorn.walkspeed [charan];
					} else {
						plcvx = 0.0f;
					}
					if (!pldjump) {
						plcvy = Game_PlayerBorn.jumppower [charan];
					} else {
						// An air jump uses 75% of the jump power. For example, a jumppower of 6
						// gives 4.5.
						plcvy = Game_PlayerBorn.jumppower [charan] * 0.75f;
					}
					if (ply <= pllandh * 1.5f) {
						epEB.EffectBorn (plid, 0, plx - 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
						epEB.EffectBorn (plid, 0, plx + 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
					}
					soundM.sePlay (4, 0.375f * Title_ButtonCtrl.sevol);
				}
			}
		}
		
		// ダッシュ
		if (plactn == 0 || plactn == 1 || plactn == 2 || (plactn == 4 && ((charan == 6 && plactt < (Game_PlayerBorn.dashtime [charan] - 30)) 
		|| (charan == 8 && plactt < (Game_PlayerBorn.dashtime [charan] - 10))))) {
			// For characters 6 and 8, a new dash can start only after the first 30 or 10 frames of
			// the current dash have passed.
			if (plcmd [2]) {
				plactn = 4;
				plactt = Game_PlayerBorn.dashtime [charan];
				plgua = false;
				plsjumpc = 0;
				ColReset (0);
				plcvx = plh * Game_PlayerBorn.dashspeed [charan];
			}
		}
		
		// 緊急回避(ジャンプバック)
		if (plactn == 0 || plactn == 1 || plactn == 2) {
			// The backstep moves opposite the facing at 1.75 times walk speed with an upward speed
			// of 2.75. plhitt[1] is cleared here and set back to 1 on landing.
			if (plbtn [1, 7]) {
				plactn = 5;
				plactt = 12;
				plhitt [1] = 0;
				plgua = false;
				plsjumpc = 0;
				ColReset (0);
				plcvx = -plh * Game_PlayerBorn.walkspeed [charan] * 1.75f;
				plcvy = 2.75f;
				epEB.EffectBorn (plid, 0, plx - 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
				epEB.EffectBorn (plid, 0, plx + 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
				soundM.sePlay (4, 0.375f * Title_ButtonCtrl.sevol);
			}
		}
		
		// 緊急回避(横移動)
		if (plactn == 0 || plactn == 1 || plactn == 2) {
			// A buffered jump with guard held switches to the other depth line at 0.05 per frame.
			if (plsjumpc == 1 && plgua) {
				plactn = 6;
				plactt = 8;
				plhitt [1] = 0;
				plgua = false;
				plsjumpc = 0;
				ColReset (0);
				plcvx = 0.0f;
				plcvy = 2.0f;
				if (plz < 0.5f) {
					plcvz = 0.05f;
				} else {
					plcvz = -0.05f;
				}
				// If LinePJudge returns 0 for the target line, depth speed is halved to 0.025, and
				// Update applies half gravity in that case. A hop of 2 upward then stays in the
				// air about 43 frames instead of about 21, which still covers roughly one depth
				// unit.
				if (ppPB.LinePJudge (plid, 1 - Mathf.RoundToInt (plz)) == 0) {
					plcvz /= 2.0f;
				}
				epEB.EffectBorn (plid, 0, plx - 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
				epEB.EffectBorn (plid, 0, plx + 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
				soundM.sePlay (4, 0.375f * Title_ButtonCtrl.sevol);
			}
		}
		
		// 魔力回復
		if (plactn == 0 || plactn == 2 || (plactn == 7 && plactt == 1)) {
			// Holding B or A without a fresh trigger starts recovery. The action restarts each
			// time plactt reaches 1, so holding keeps adding 2 magic per cycle up to 224.
			if (plmagic < 224) {
				if ((plbtn [0, 4] && !plbtn [1, 4]) || (plbtn [0, 5] && !plbtn [1, 5])) {
					plactn = 7;
					plactt = Game_PlayerBorn.mprectime [charan];
					plgua = false;
					plsjumpc = 0;
					ColReset (0);
					plcvx = 0.0f;
					plcvy = 0.0f;
					plmagic = Mathf.Min(plmagic + 2, 224);
					psSC.MPChange (plmagic);
					epEB.EffectBorn (plid, 0, plx + (float)UnityEngine.Random.Range (-12, 12), ply + UnityEngine.Random.Range (col [1] - col [3] / 2.0f - 4.0f, col [1] + col [3] / 2.0f + 4.0f) * 1.5f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[] {
					1.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f,
					0.0f
					});
					soundM.sePlay (6, 0.375f * Title_ButtonCtrl.sevol);
				}
			}
		}
		
		// A攻撃
		if (plbtn [1, 5]) {
			// The A attack index depends on stance: 0 standing, 1 walking, 2 crouching, 3 jumping.
			if (plactn == 0 || plactn == 1 || plactn == 2 || plactn == 3) {
				switch (plactn) {
				case 0:
					AttackSet (charan, 0, true);
					break;
				case 1:
					AttackSet (charan, 2, true);
					break;
				case 2:
					AttackSet (charan, 1, true);
					break;
				case 3:
					AttackSet (charan, 3, true);
					break;
				}
			}
		// B攻撃/投げ
		} else if (plbtn [1, 4]) {
			// ThrowJudge returns a bitmask of rivals in range. If it is 0, the code falls through
			// to a normal B attack.
			int miratk = ppPB.ThrowJudge (plid, charan);
			if ((plactn == 2 || ((charan == 6 || charan == 8 || charan == 9) && plactn == 3 && (plbtn [0, 2] || plbtn [0, 3]))) && miratk != 0) {
				AttackSet (charan, 9, true);
				plgback = 0;
				for (int a = 0; a < 4; a++) {
					// Each set bit throws that rival. For example, a mask of 5 throws rivals 0 and
					// 2.
					if ((miratk & (int)Mathf.Pow (2.0f, a)) > 0) {
						ppPB.RivalThrow (a, plx, ply, plh);
					}
				}
			} else {
				if (plactn == 0 || plactn == 1 || plactn == 2 || plactn == 3) {
					switch (plactn) {
					case 0:
						AttackSet (charan, 4, true);
						break;
					case 1:
						AttackSet (charan, 6, true);
						break;
					case 2:
						AttackSet (charan, 5, true);
						break;
					case 3:
						// A jumping B attack uses index 7 when row-0 button 0 is held, and 8
						// otherwise.
						if (plbtn [0, 0]) {
							AttackSet (charan, 7, true);
						} else {
							AttackSet (charan, 8, true);
						}
						break;
					}
				}
			}
		}
		
		// ↓↑方向コマンド
		if (plactn == 0 || plactn == 1 || plactn == 2 || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22) 
		|| ((plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) && charan == 2)) {
			// Command moves can start from neutral states and from actions 15–17 and 19–21, which
			// lets them cancel those attacks. The listed air states are added only for particular
			// characters.
			if (plcmd [4]) {
				// 死の目
				if (charan == 1) {
					switch (plactn) {
					case 15:
					case 16:
					case 19:
					case 20:
					case 0:
					case 2:
						AttackSet (1, 10, true);
						break;
					case 17:
					case 21:
					case 1:
						AttackSet (1, 18, true);
						break;
					}
				// 闇雲
				} else if (charan == 2) {
					switch (plactn) {
					case 15:
					case 19:
					case 0:
						AttackSet (2, 10, true);
						break;
					case 16:
					case 20:
					case 2:
						AttackSet (2, 14, true);
						break;
					case 17:
					case 21:
					case 1:
						AttackSet (2, 18, true);
						break;
					case 18:
					case 22:
					case 23:
					case 3:
						AttackSet (2, 22, true);
						break;
					}
				// 患繭犬
				} else if (charan == 3) {
					AttackSet (3, 10, true);
				// 問女王
				} else if (charan == 4) {
					AttackSet (4, 10, true);
				// 因炉路
				} else if (charan == 5) {
					AttackSet (5, 10, true);
				// 軸杖覇
				} else if (charan == 6) {
					AttackSet (6, 10, true);
				// 奈々子スナイパー
				} else if (charan == 7) {
					AttackSet (7, 10, true);
				}
			}
		}
		
		// →←方向コマンド
		if ((0 <= plactn && plactn < 3) || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22) 
		|| ((plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) && charan == 1)) {
			if (plcmd [5]) {
				// 磔
				if (charan == 0 || charan == 1 || charan == 5 || charan == 7 || charan == 8) {
					AttackSet (charan, 11, true);
				}
			}
		}
		
		// ←↙↓コマンド
		if ((0 <= plactn && plactn < 3) || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22) 
		|| ((plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) && (charan == 0 || charan == 1 || charan == 5 || charan == 6 || charan == 9))) {
			if (plcmd [6]) {
				// (ひとし/ふみおり/因炉路/軸杖覇)覇銃
				AttackSet (charan, 12, true);
			} else if (plcmd [7]) {
				// (ひとし/ふみおり/因炉路/軸杖覇/留ン)覇銃
				AttackSet (charan, 13, true);
			}
		}
		
		// 素A素A
		if ((0 <= plactn && plactn < 3) || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22) 
		|| ((plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) && (charan == 4 || charan == 7 || charan == 10))) {
			switch (charan) {
			case 4:
			case 7:
			case 10:
				// The plcmd[8] command is used only by character 10, and only on the ground. Other
				// characters with this branch skip straight to the plcmd[9] and plcmd[10] checks.
				if (plcmd [8] && charan == 10) {
					if (plactn != 3 && plactn != 18 && plactn != 22 && plactn != 23) {
						AttackSet (charan, 14, true);
					}
				} else if (plcmd [9]) {
					if (plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) {
						AttackSet (charan, 17, true);
					} else {
						AttackSet (charan, 15, true);
					}			
				} else if (plcmd [10]) {
					if (plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) {
						AttackSet (charan, 18, true);
					} else {
						AttackSet (charan, 16, true);
					}			
				}
				break;
			case 0:
			case 1:
			case 2:
			case 3:
			case 5:
			case 6:
			case 8:
				if (plcmd [8] && (charan == 3 || charan == 5)) {
					// 素素
					AttackSet (charan, 14, true);
				} else if (plcmd [9]) {
					AttackSet (charan, 15, true);			
				} else if (plcmd [10]) {
					AttackSet (charan, 16, true);			
				}
				break;
			}
		}
		
		// 素B素B
		if ((0 <= plactn && plactn < 3) || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22) 
		|| ((plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) 
		&& (charan == 8 || charan == 9 || charan == 10))) {
			switch (charan) {
			case 2:
			case 3:
			case 5:
			case 8:
			case 9:
			case 10:
				// Only characters 2, 5 and 10 use plcmd[11]. Characters 8, 9 and 10 can also use
				// these commands in the air.
				if (plcmd [11] && (charan == 2 || charan == 5 || charan == 10)) {
					AttackSet (charan, 19, true);
				} else if (plcmd [12]) {
					AttackSet (charan, 20, true);
				} else if (plcmd [13]) {
					AttackSet (charan, 21, true);
				}
				break;
			}
		}
		
		// A攻撃←
		if ((0 <= plactn && plactn < 3) || (15 <= plactn && plactn < 18) || (19 <= plactn && plactn < 22)) {
			switch (charan) {
			case 0:
			case 7:
			case 8:
				if (plcmd [14]) {
					AttackSet (charan, 22, true);
				} else if (plcmd [15]) {
					AttackSet (charan, 23, true);
				}
				break;
			}
		}
		
		// 軸杖覇は近S着陸キャンセルで特質キャンセル
		if (charan == 6 && plactn == 4 && Game_PlayerBorn.dashtime [charan] > plactt 
		&& plactt >= (Game_PlayerBorn.dashtime [charan] - 30) && plcmd [2]) {
			// plcmd[2] repeats the dash command. For character 6, during the first 30 frames of a
			// dash (not counting its first frame), it cancels into attack 22 instead of starting a
			// new dash.
			AttackSet (charan, 22, true);
		}
		
		// 留ン上空
		if (charan == 9) {
			if (plactn == 3 || plactn == 18 || plactn == 22 || plactn == 23) {
				// plcmd[0] in the air works only after an air jump has been used.
				if (plcmd [0] && pldjump) {
					AttackSet (charan, 17, true);
				} else if (plcmd [1]) {
					AttackSet (charan, 18, true);
				} else if (plcmd [2]) {
					AttackSet (charan, 22, true);
				} else if (plcmd [3]) {
					AttackSet (charan, 23, true);
				}
			}
		}
		
		// 試合終了時の演出開始
		if (Game_FinishJudge.gamem != 3) {
			// Once the match ends, each grounded character enters pose 39 for 480 frames.
			// Character 0 also hops upward at 4.5.
			if (Game_FinishJudge.gamef == 2 && ply <= pllandh * 1.5f && plactn != 39) {
				plactn = 39;
				plactt = 480;
				if (charan == 0) {
					plcvx = 0.0f;
					plcvy = 4.5f;
					epEB.EffectBorn (plid, 0, plx - 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
					epEB.EffectBorn (plid, 0, plx + 8.0f, 0.0f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
					soundM.sePlay (4, 0.375f * Title_ButtonCtrl.sevol);
				} else {
					plcvx = 0.0f;
					plcvy = 0.0f;
				}
			}
		}
		
		// 担ぎ上げ開始時所定フレーム受け止め後退
		if (plgback != 0) {
			// plgback is a signed frame counter. It pushes 0.625 per frame in its sign's direction
			// and steps toward zero. For example, -3 gives three frames of -0.625.
			plvx = Mathf.Sign ((float)plgback) * 0.625f;
			plgback -= (int)Mathf.Sign ((float)plgback);
		}
		
		// ダッシュ
		if (plactn == 4) {
			// Trail effects appear every 3 frames while plactt is 8 or more. Horizontal speed
			// stops at 8, and the dash ends at 0.
			plactt--;
			if (plactt >= 8 && (plactt - 8) % 3 == 0) {
				epEB.EffectBorn (plid, 0, plx, ply - pllandh * 1.5f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
			}
			if (plactt == 8) {
				plcvx = 0.0f;
			}
			if (plactt <= 0) {
				plactn = 0;
			}
		}
		
		// 緊急回避
		if (plactn == 5 || plactn == 6) {
			// The dodge timer runs only on the ground, so airtime does not use it up.
			if (ply <= pllandh * 1.5f) {
				plactt--;
				if (plactt <= 0) {
					plactn = 0;
				}
			}
		}
		
		// 魔力回復
		if (plactn == 7) {
			plactt--;
			if (plactt <= 0) {
				plactn = 0;
			}
		}
		
		// A攻撃,B攻撃,↓↑コマンドが終了する時
		if (plactn == 8 || plactn == 9 || plactn == 14) {
			// When these attacks end, guard is restored from the current hold state, and the
			// combo, throw and invincibility flags are cleared.
			plactt--;
			if (plactt <= 0) {
				plcmbc = 0;
				plactn = 0;
				plgua = plbtn [0, 6];
				plcvx = 0.0f;
				plcvy = 0.0f;
				plthrf = false;
				plmutdf = false;
			}
		}
		
		// 投げ攻撃+投げ攻撃1/4始動技
		if (plactn == 10 || plactn == 11 || (plactn == 12 && plactt < 21) || plactn == 13) {
			// Throw states count down only on the ground and are invincible there. In the air,
			// invincibility starts once falling faster than 2 per frame, unless plthrf is set.
			if (ply <= pllandh * 1.5f) {
				plcvx = 0.0f;
				plmutdf = true;
				plactt--;
				if (plactt <= 0) {
					plcmbc = 0;
					plactn = 0;
					plgua = plbtn [0, 6];
					plcvx = 0.0f;
					plcvy = 0.0f;
					plthrf = false;
					plmutdf = false;
				}
			} else if (!plthrf && plcvy < -2.0f) {
				plmutdf = true;
			}
		}
		
		// 演出時間カウント
		if (plactn == 39 && plactt > 0) {
			plactt--;
		}
	}

	// 倒れ
	void Dead(int charan){
		// The fall is clamped at -200, and this character is marked as down in the finish list.
		if (ply < -200.0f) {
			ply = -200.0f;
			Game_FinishJudge.fpdeadlist[plid] = 1;
		}
	}

	// ぴよ/三下
	void Piyo (int charan){
		// Any new trigger while standing costs 6 stun frames instead of 1, so mashing shortens the
		// stun.
		if ((plbtn [1, 0] || plbtn [1, 1] || plbtn [1, 2] || plbtn [1, 3] || plbtn [1, 4] || plbtn [1, 5] || plbtn [1, 6] || plbtn [1, 7]) && plactn == 0) {
			// 立ち中1フレーム操作で6フレーム減
			plpiyoc -= 6;
			epEB.EffectBorn (plid, 0, plx + (float)UnityEngine.Random.Range (-12, 12), ply + (col [1] + (col [3] / 2.0f) + 4.0f + UnityEngine.Random.Range (0.0f, 8.0f)) * 1.5f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
		} else {
			// 1フレームカウント減
			plpiyoc--;
			// Without input, a stun effect appears every 6 frames.
			if (plpiyoc % 6 == 0) {
				epEB.EffectBorn (plid, 0, plx + (float)UnityEngine.Random.Range (-12, 12), ply + (col [1] + (col [3] / 2.0f) + 4.0f + UnityEngine.Random.Range (0.0f, 8.0f)) * 1.5f, plz, 1, Game_EffectBorn.b_ecolor [Game_FinishJudge.area, 11] - 0x5000, new float[10]);
			}
		}
		// 投げ攻撃+投げ攻撃1/4始動技
		if (plactn == 10) {
			// While in action 10, only the throw timer runs and the stun cannot end.
			if (ply <= pllandh * 1.5f) {
				plcvx = 0.0f;
				plmutdf = true;
				plactt--;
				if (plactt <= 0) {
					plcmbc = 0;
					plactn = 0;
					plcvx = 0.0f;
					plcvy = 0.0f;
					plthrf = false;
					plmutdf = false;
				}
			} else if (!plthrf && plcvy < -2.0f) {
				plmutdf = true;
			}
		} else {
			// When the stun counter runs out, the character returns to standing with guard, jump
			// buffer, hitbox and velocity reset.
			if (plpiyoc <= 0) {
				plactn = 0;
				plactt = 0;
				plgua = false;
				plsjumpc = 0;
				ColReset (0);
				plcvx = 0.0f;
				plcvy = 0.0f;
			}
		}
	}
}
