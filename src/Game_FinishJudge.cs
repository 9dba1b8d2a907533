/*
 * Runs one match from countdown to the next scene as a frame-counted state machine: gamef selects
 * the phase and gamec counts frames within it. Awake picks sprites, and Start spawns gamehucmc
 * players, labels the UI and starts music. Update advances the countdown and judges the outcome
 * from fpdeadlist. It then updates the results table, tournament ranks and series counters, and
 * loads a scene chosen by gamem and stage. The static fields carry settings and results between
 * scenes and are read elsewhere, such as pausef by Game_FieldCtrl.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class Game_FinishJudge : MonoBehaviour {
	public static int gamem = 0;							//ゲームモード
	public static int gamehuc = 0;							//ゲーム人数
	public static int gamehucmc = 0;						//ゲーム参加人数
	/// <summary>
	/// 0 is the countdown, 1 the match in progress, 2 a decided match, 3 a draw awaiting a reload,
	/// and 4 a finished series. Every phase except 1 decrements gamec once per frame.
	/// </summary>
	public static int gamef;								//ゲームフェイズ
	public static int gamec;								//カウント
	/// <summary>
	/// Toggled by slot 0's Start press during phase 1; Game_FieldCtrl stops scrolling while it is
	/// true.
	/// </summary>
	public static bool pausef = false;	//プログラムの動きを止める

	
	public Sprite[] Icon_Chr = new Sprite[49];				//アイコン画像(0-48)
	public Sprite[] Guage_Chr = new Sprite[6];				//ゲージスプライト画像(0-5)
	
	public static int[] plchn = new int[8];						//入れ替え数（0-7＝PLAYERの入れ替え数）
	public static int[] pltgn = new int[4];						//対戦相手の入れ替え選抜数

	/// <summary>
	/// In gamem 4, a win by slot 0 decrements index 1 and a win by slot 1 decrements index 0. Phase
	/// 2 ends the series when either reaches 0.
	/// </summary>
	public static int[] plznk = new int[2];						//対戦場にいる数（勝負について）

	public static int[] charalist = new int[16];			//キャラリスト
	public static int[] pfluglist = new int[16];			//まだ生存しているかのリスト

	public static int[] toursort = new int[8];				//トーナメントのキャラ順
	public static int[] tourrank = new int[8];				//トーナメントキャラ順順位
	public static int stage;								//トーナメントステージ
	public static int area;									//キャラのステージ

	public static int[] fcharalist = new int[4];			//キャラ格納クラス
	public static int[] fcolorlist = new int[4];			//選んだ色格納クラス
	/// <summary>
	/// A value of 4 keeps a slot out of the results table. Other values index the 4-wide vsres
	/// table as winner * 4 + loser.
	/// </summary>
	public static int[] fpfluglist = new int[4];			//フラグ格納クラス
	/// <summary>
	/// Team ids for the even slots (index 0) and the odd slots (index 1). Values 0..7 print as Ａ..Ｈ
	/// and index tourrank on a win.
	/// </summary>
	public static int[] ftourteam = new int[2];			//トーナメント格納クラス
	/// <summary>
	/// Judging treats entries as 0 or 1 per slot, and any 2 among the first gamehucmc entries
	/// suspends judging for that frame.
	/// </summary>
	public static int[] fpdeadlist = new int[4];			//倒されたかのリスト

	public LayerMask[] ckLM;
	
	int pbn;						//キャラを倒した数
	int pbc;						//キャラの負けた回数

	private Text referTX;					//Reference格納用
	private Text roundTX;					//Round格納用
	private Text pauseTX;					//Pause格納用
	private Game_PlayerBorn ppPB;			//PlayerParent格納用
	private Game_EffectBorn epEB;			//EffectParent格納用
	private SoundManager soundM;			//SoundManager格納用
	
	void Awake()
	{
		// The background sprite is chosen by the current value of area; Array.Find yields null
		// when no sprite has the name.
		Sprite[] sprites = Resources.LoadAll<Sprite>("Images/backg/");
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = Array.Find (sprites, sprite => sprite.name.Equals ("game_backg_" + area));
		
		// Icon_Chr 0..43 take icons_0_0..43 and 44..48 take icons_2_0..4, filling all 49 entries;
		// gauges take guages_0..5.
		sprites = Resources.LoadAll<Sprite>("Images/other/");

		//アイコン画像読込
		for(int i = 0;i < 44;i++){
			Icon_Chr[i] = Array.Find (sprites, sprite => sprite.name.Equals ("icons_0_" + i));
		}
		for(int i = 0;i < 5;i++){
			Icon_Chr[i + 44] = Array.Find (sprites, sprite => sprite.name.Equals ("icons_2_" + i));
		}
		//ゲージ画像読込

		for(int i = 0;i < 6;i++){
			Guage_Chr[i] = Array.Find (sprites, sprite => sprite.name.Equals ("guages_" + i));
		}
	}
	
	void Start ()
	{
		
		referTX = GameObject.Find("Referee").GetComponent<Text>();
		roundTX = GameObject.Find("Round").GetComponent<Text>();
		pauseTX = GameObject.Find("Pause").GetComponent<Text>();
		ppPB = GameObject.Find("PlayerParent").GetComponent<Game_PlayerBorn>();
		epEB = GameObject.Find("EffectParent").GetComponent<Game_EffectBorn>();
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		// Starting at 271 makes the first cue, ３ at 240, appear on the 31st Update, with each
		// later cue 60 frames after the one before.
		gamef = 0;
		gamec = 271;
		pausef = false;

		// Only the first gamehucmc slots get a character, and the judging loops below also stop at
		// gamehucmc.
		for(int j = 0;j < gamehucmc;j++){
			ppPB.PlayerBorn(j);
		}

		if(area == 1 || area == 7){
			referTX.color = new Color(0f,0f,0f);
			roundTX.color = new Color(0f,0f,0f);
			pauseTX.color = new Color(0f,0f,0f);
		}else{
			referTX.color = new Color(1f,1f,1f);
			roundTX.color = new Color(1f,1f,1f);
			pauseTX.color = new Color(1f,1f,1f);
		}
		referTX.text = string.Empty;
		
		// Mode 0 numbers the rounds by stage, with stage 10 as the final, and modes 5 and 6 name
		// tournament brackets. A stage outside these cases leaves the scene's text as it was, and
		// other modes clear it.
		switch(gamem){
			case 0:
				switch(stage){
					case 0:
						roundTX.text = "１回戦";
						break;
					case 1:
						roundTX.text = "２回戦";
						break;
					case 2:
						roundTX.text = "３回戦";
						break;
					case 3:
						roundTX.text = "４回戦";
						break;
					case 4:
						roundTX.text = "５回戦";
						break;
					case 5:
						roundTX.text = "６回戦";
						break;
					case 6:
						roundTX.text = "７回戦";
						break;
					case 7:
						roundTX.text = "８回戦";
						break;
					case 8:
						roundTX.text = "９回戦";
						break;
					case 9:
						roundTX.text = "１０回戦";
						break;
					case 10:
						roundTX.text = "最終戦";
						break;
				}
				break;
			case 5:
			case 6:
				switch(stage){
					case 0:
						roundTX.text = "予選１";
						break;
					case 1:
						roundTX.text = "予選２";
						break;
					case 2:
						roundTX.text = "予選３";
						break;
					case 3:
						roundTX.text = "予選４";
						break;
					case 4:
						roundTX.text = "敗者戦１";
						break;
					case 5:
						roundTX.text = "敗者戦２";
						break;
					case 6:
						roundTX.text = "準決勝１";
						break;
					case 7:
						roundTX.text = "準決勝２";
						break;
					case 8:
						roundTX.text = "決３位";
						break;
					case 9:
						roundTX.text = "決５位";
						break;
					case 10:
						roundTX.text = "決７位";
						break;
					case 11:
						roundTX.text = "決勝";
						break;
				}
				break;
			default:
				roundTX.text = string.Empty;
				break;
		}

		// The music track is area + 2, scaled by the global volume.
		soundM.bgmPlay(area + 2,0.25f * Title_ButtonCtrl.bgmvol);
		
		FadeChange.isFadeIn = true;
		
	}
	
	void Update ()
	{
		// Only a Start press by slot 0 on this frame (state 1, button 8 of Game_GetButton.btn)
		// acts, and only in phase 1.
		if(gamef == 1 && Game_GetButton.btn[0,1,8]){		//ｓｔａｒｔボタンを押したら
			// Practice mode goes straight to phase 2 with a 46-frame count, after which phase 2
			// loads pracsel.
			if(gamem == 3){		//練習モードの１ループ終了時なら
				soundM.bgmStop();
				soundM.sePlay(2,0.375f * Title_ButtonCtrl.sevol);
				gamef = 2;
				gamec = 46;
			}else if(fpfluglist[0] == 4
					&& (fpfluglist[1] == 4 || gamehucmc < 2)
					&& (fpfluglist[2] == 4 || gamehucmc < 3)
					&& (fpfluglist[3] == 4 || gamehucmc < 4)){
				// When every playing slot has fpfluglist 4, Start ends the match instead of
				// pausing. HPMinDead is applied to every slot except the one HPMaxJudge returns
				// and, in team modes 2 and 6, its teammates (same j % 2).
				int m = ppPB.HPMaxJudge();			//HPが最大のキャラクターの番号
				for(int j = 0;j < gamehucmc;j++){
					if(j == m){continue;}
					if((gamem == 2 || gamem == 6) && j % 2 == m % 2){continue;}
					//HPがMaxのキャラクターと同じチームのキャラクターはやられ判定にならない
					ppPB.HPMinDead(j);
				}
			}else{
				// Otherwise Start toggles pause and shows or hides the Pause text to match.
				soundM.sePlay(3,0.375f * Title_ButtonCtrl.sevol);
				pausef = !pausef;
				pauseTX.enabled = pausef;
			}
		}
		
		// Cues come at 240, 180, 120 and 60 frames; at 0 the referee text clears and judging
		// begins.
		if(gamef == 0){			//スタート段階の時
			gamec -= 1;
			if(gamec <= 0){
				referTX.text = string.Empty;
				gamef = 1;
			}else if(gamec == 60){
				soundM.sePlay(1,0.375f * Title_ButtonCtrl.sevol);
				referTX.text = "始め！";
			}else if(gamec == 120){
				soundM.sePlay(0,0.375f * Title_ButtonCtrl.sevol);
				referTX.text = "１";
			}else if(gamec == 180){
				soundM.sePlay(0,0.375f * Title_ButtonCtrl.sevol);
				referTX.text = "２";
			}else if(gamec == 240){
				soundM.sePlay(0,0.375f * Title_ButtonCtrl.sevol);
				referTX.text = "３";
			}
		}else if(gamef == 1){	//１
			// Every outcome below moves gamef out of 1, so each result is applied on one frame
			// only.
			if(Array.IndexOf(fpdeadlist,2,0,gamehucmc) == -1){

			int tmpflasum = 0;
			
			switch(gamem){
			
			// Team modes: even slots form one side and odd slots the other. These tests read slots
			// 0..3 whatever gamehucmc is.
			case 2:
			case 6:
				if(fpdeadlist[0] == 1 && fpdeadlist[1] == 1 && fpdeadlist[2] == 1 && fpdeadlist[3] == 1){			//倒されたリストで倒されている場合
					//引き分け
					referTX.text = "最勝負";
					
					gamef = 3;
					gamec = 5 * (int)Game_HPVCtrl.GAMEFPS;					//5秒後に勝負
					}else if(fpdeadlist[1] == 1 && fpdeadlist[3] == 1){
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					
					// In gamem 2, each winner not flagged 4 scores once against every opposing
					// slot not flagged 4. Example: winner value 2 and loser value 1 increment
					// vsres[9].
					if(gamem == 2){
						if(fpfluglist[0] != 4){
							for(int j = 0;j < gamehucmc;j++){
								if(ftourteam[j % 2] != ftourteam[0] && fpfluglist[j] != 4){
									VSRes_ButtonCtrl.vsres[fpfluglist[0] * 4 + fpfluglist[j]] ++;
								}
							}
						}
						if(fpfluglist[2] != 4){
							for(int j = 0;j < gamehucmc;j++){
								if(ftourteam[j % 2] != ftourteam[0] && fpfluglist[j] != 4){
									VSRes_ButtonCtrl.vsres[fpfluglist[2] * 4 + fpfluglist[j]] ++;
								}
							}
						}
					}
					// The winning team's tourrank drops by 4 before stage 4, by 2 for stages 4..7
					// and by 1 from stage 8.
					if(gamem == 6){
						if(stage < 4){
							tourrank[ftourteam[0]] -= 4;
						}else if(stage < 8){
							tourrank[ftourteam[0]] -= 2;
						}else{
							tourrank[ftourteam[0]] -= 1;
						}
					}

					switch(ftourteam[0]){
						case 0:
							referTX.text = "Ａ";
							break;
						case 1:
							referTX.text = "Ｂ";
							break;
						case 2:
							referTX.text = "Ｃ";
							break;
						case 3:
							referTX.text = "Ｄ";
							break;
						case 4:
							referTX.text = "Ｅ";
							break;
						case 5:
							referTX.text = "Ｆ";
							break;
						case 6:
							referTX.text = "Ｇ";
							break;
						case 7:
							referTX.text = "Ｈ";
							break;
					}
					referTX.text += "チーム　勝利！";
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
					}else if(fpdeadlist[0] == 1 && fpdeadlist[2] == 1){
					
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					
					if(gamem == 2){
						if(fpfluglist[1] != 4){
							for(int j = 0;j < gamehucmc;j++){
								if(ftourteam[j % 2] != ftourteam[1] && fpfluglist[j] != 4){
									VSRes_ButtonCtrl.vsres[fpfluglist[1] * 4 + fpfluglist[j]] ++;
								}
							}
						}
						if(fpfluglist[3] != 4){
							for(int j = 0;j < gamehucmc;j++){
								if(ftourteam[j % 2] != ftourteam[1] && fpfluglist[j] != 4){
									VSRes_ButtonCtrl.vsres[fpfluglist[3] * 4 + fpfluglist[j]] ++;
								}
							}
						}
					}
					if(gamem == 6){
						if(stage < 4){
							tourrank[ftourteam[1]] -= 4;
						}else if(stage < 8){
							tourrank[ftourteam[1]] -= 2;
						}else{
							tourrank[ftourteam[1]] -= 1;
						}
					}

					switch(ftourteam[1]){
						case 0:
							referTX.text = "Ａ";
							break;
						case 1:
							referTX.text = "Ｂ";
							break;
						case 2:
							referTX.text = "Ｃ";
							break;
						case 3:
							referTX.text = "Ｄ";
							break;
						case 4:
							referTX.text = "Ｅ";
							break;
						case 5:
							referTX.text = "Ｆ";
							break;
						case 6:
							referTX.text = "Ｇ";
							break;
						case 7:
							referTX.text = "Ｈ";
							break;
					}
					referTX.text += "チーム　勝利！";
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
						}
					break;
			
			default:
				// Bit i of tmpflasum is set when slot i is down, so 2^n - 1 means everyone is down
				// and 2^n - 1 - 2^k means only slot k stands. With n = 3: 7 is a draw, 6 is slot
				// 0, 5 is slot 1 and 3 is slot 2; slot 3's test (2^n - 9) can match only with n =
				// 4.
				for(int i = 0;i < gamehucmc;i++){
					tmpflasum += fpdeadlist[i] * Mathf.FloorToInt(Mathf.Pow(2,i));
				}

				if(tmpflasum == Math.Pow(2,gamehucmc) - 1){			//倒されたリストで倒されている場合
					//引き分け
					referTX.text = "最勝負";
					
					gamef = 3;
					gamec = 5 * (int)Game_HPVCtrl.GAMEFPS;					//5秒後に勝負
				}else if(tmpflasum == Math.Pow(2,gamehucmc) - 2){			//プレイヤの勝利
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					referTX.text = CharaSel_ButtonCtrl.b_cname[fcharalist[0]] + "　勝利！";
					
					// In gamem 1, a win is recorded against each playing slot whose fpfluglist
					// differs from the winner's and is not 4.
					if(gamem == 1 && fpfluglist[0] != 4){
						for(int j = 0;j < gamehucmc;j++){
							if(fpfluglist[j] != fpfluglist[0] && fpfluglist[j] != 4){
								VSRes_ButtonCtrl.vsres[fpfluglist[0] * 4 + fpfluglist[j]] ++;
							}
						}
					}
					// gamem 4 decrements the losing side's remaining count. Wins by slots 2 and 3
					// change neither plznk nor tourrank.
					if(gamem == 4){
						plznk[1] --;
					}
					if(gamem == 5){
						if(stage < 4){
							tourrank[ftourteam[0]] -= 4;
						}else if(stage < 8){
							tourrank[ftourteam[0]] -= 2;
						}else{
							tourrank[ftourteam[0]] -= 1;
						}
					}
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
				}else if(tmpflasum == Math.Pow(2,gamehucmc) - 3){			//ＣＰ（１）の勝利
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					
					referTX.text = CharaSel_ButtonCtrl.b_cname[fcharalist[1]] + "　勝利！";
					
					if(gamem == 1 && fpfluglist[1] != 4){
						for(int j = 0;j < gamehucmc;j++){
							if(fpfluglist[j] != fpfluglist[1] && fpfluglist[j] != 4){
								VSRes_ButtonCtrl.vsres[fpfluglist[1] * 4 + fpfluglist[j]] ++;
							}
						}
					}
					if(gamem == 4){
						plznk[0] --;
					}
					if(gamem == 5){
						if(stage < 4){
							tourrank[ftourteam[1]] -= 4;
						}else if(stage < 8){
							tourrank[ftourteam[1]] -= 2;
						}else{
							tourrank[ftourteam[1]] -= 1;
						}
					}
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
				}else if(tmpflasum == Math.Pow(2,gamehucmc) - 5){			//ＣＰ（２）の勝利
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					
					referTX.text = CharaSel_ButtonCtrl.b_cname[fcharalist[2]] + "　勝利！";
					
					if(gamem == 1 && fpfluglist[2] != 4){
						for(int j = 0;j < gamehucmc;j++){
							if(fpfluglist[j] != fpfluglist[2] && fpfluglist[j] != 4){
								VSRes_ButtonCtrl.vsres[fpfluglist[2] * 4 + fpfluglist[j]] ++;
							}
						}
					}
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
				}else if(tmpflasum == Math.Pow(2,gamehucmc) - 9){			//ＣＰ（３）の勝利
					soundM.bgmPlay(10,0.25f * Title_ButtonCtrl.bgmvol);
					
					referTX.text = CharaSel_ButtonCtrl.b_cname[fcharalist[3]] + "　勝利！";
					
					if(gamem == 1 && fpfluglist[3] != 4){
						for(int j = 0;j < gamehucmc;j++){
							if(fpfluglist[j] != fpfluglist[3] && fpfluglist[j] != 4){
								VSRes_ButtonCtrl.vsres[fpfluglist[3] * 4 + fpfluglist[j]] ++;
							}
						}
					}
					
					gamef = 2;
					gamec = 8 * (int)Game_HPVCtrl.GAMEFPS;		//8秒後に終了
				}
				break;
			}
			}
			
		}else if(gamef == 2){		//２
			// Four seconds before the end, counting from 8 s, the series-end checks run once. A
			// hit switches to phase 4 with a fresh 4-second count, so this phase's scene load
			// never happens.
			gamec -= 1;
			if(gamec == (int)Game_HPVCtrl.GAMEFPS * 4){
				// A mode 0 run is cleared on stage 10 when slot 0 is not down.
				if(gamem == 0 && stage == 10 && fpdeadlist[0] == 0){
					referTX.text = "勝ち抜き達成！";
					gamef = 4;
					gamec = 4 * (int)Game_HPVCtrl.GAMEFPS;
				}
				
				if(gamem == 4){		//対戦モード
					
					if(plznk[1] <= 0){												//2P側の残りがない
						referTX.text = "１Ｐ勝利！";
						gamef = 4;
						gamec = 4 * (int)Game_HPVCtrl.GAMEFPS;
					}else if(plznk[0] <= 0){										//1P側の残りがない
						if(gamehuc == 1){
							referTX.text = "ＣＰ勝利！";
						}else{
							referTX.text = "２Ｐ勝利！";
						}
						gamef = 4;
						gamec = 4 * (int)Game_HPVCtrl.GAMEFPS;
					}
					
				}
				
			}
			// Fade-out starts 0.75 s of frames before 0, so the screen is dark when the scene
			// loads.
			if(gamec == (int)(0.75 * (int)Game_HPVCtrl.GAMEFPS)){
				//0.75秒だったら暗転する
				FadeChange.isFadeOut = true;
				
			}else if(gamec <= 0){
				// SoundManager is kept across the load. Mode 0 advances the stage only if slot 0
				// survived and otherwise goes to continue, while tournaments always advance the
				// stage.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				soundM.bgmStop();

				switch(gamem){
					case 0:
						if(fpdeadlist[0] == 0){
							stage ++;
							SceneManager.LoadScene("readyi");
						}else{
							SceneManager.LoadScene("continue");
						}
						break;
					case 1:
					case 2:
					case 3:
						SceneManager.LoadScene("pracsel");
						break;
					case 4:
						SceneManager.LoadScene("readyi");
						break;
					case 5:
					case 6:
						stage ++;
						SceneManager.LoadScene("tournament");
						break;
				}
		}		
		}else if(gamef == 3){		//３
			gamec -= 1;
			if(gamec == (int)(0.75 * (int)Game_HPVCtrl.GAMEFPS)){
				//0.75秒だったら暗転する
				FadeChange.isFadeOut = true;
				
			}else if(gamec <= 0){
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				soundM.bgmStop();
				// A draw replays by reloading the game scene with stage and the static settings
				// unchanged; Start then resets gamef and gamec.
				SceneManager.LoadScene("game");
			}	
		}else if(gamef == 4){
			gamec --;
			if(gamec == (int)(0.75 * (int)Game_HPVCtrl.GAMEFPS)){
				//0.75秒だったら暗転する
				FadeChange.isFadeOut = true;
				
			}else if(gamec <= 0){
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				soundM.bgmStop();
				
				switch(gamem){
					case 0:
						// After a mode 0 clear, the next scene depends on
						// Title_ButtonCtrl.cpulevel 0..3.
						switch(Title_ButtonCtrl.cpulevel){
							case 0:
								SceneManager.LoadScene("title");
								break;
							case 1:
								SceneManager.LoadScene("staffri");
								break;
							case 2:
								SceneManager.LoadScene("staffrii");
								break;
							case 3:
								SceneManager.LoadScene("staffriii");
								break;
						}
						
						break;
					case 4:
						SceneManager.LoadScene("modesel");
						break;
				}
			}
		}
		
		
	}
}
