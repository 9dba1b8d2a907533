/*
 * Per-frame action logic and animation choice for two character kinds (Tomo and Jiei), plus the
 * copy of each tick's button input. Each character method first advances the current action,
 * unless hit stop is active. That step lowers the action timer plactt and, on the tick it meets a
 * keyframe from Game_PlayerBorn.noratktime, spawns effects, plays sounds and sets velocities. When
 * the timer runs out or the player lands, it hands back to an idle, walking or airborne action. A
 * second step always runs and maps plactn, plactt and the ground test ply <= pllandh * 1.5f to the
 * animation index anic, with anit as a looping sub-timer. ButtonCtrl_PL fills plbtn from the
 * shared button table before CommandCtrl runs.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour {

	//プレイヤーとNPCの制御
	void Tomo(){	//通常通り
		// The action logic runs only when plhstop is zero or less. While it is positive, timers,
		// velocities and pltklf stay as they are, but the animation choice further down still
		// runs.
		if(plhstop <= 0){
			//ゲームオーバー時
			if(pldead){
				Dead(plcn);
			}else{
				//ピヨっていなければ
				if(plpiyoc <= 0){
					//無敵時間制御
					Almighty(plcn);
					int i;
					//弱攻撃〜空中強攻撃までの時間処理
					if(15 <= plactn && plactn < 25){
						// The timer drops by one each tick and keyframes are tested by equality,
						// so each keyframe event fires on exactly one tick.
						plactt --;
						//攻撃の開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							// Effect data is the attack's row plus 90, so action 17 passes 92.
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[]{plactn - 15 + 90, 0, 0, 0, 0, 0, 0, 0, 0, 0});
							switch(plactn){
							case 15:
							case 17:
							case 18:
								// 0.6f*0.625f is 0.375, so attack sounds play at 0.375 times the
								// sound-effect volume.
								soundM.sePlay(7, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							case 16:
								soundM.sePlay(8, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							case 19:
							case 20:
							case 21:
							case 22:
							case 23:
								soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							}
						}
						//移動
						if(plactn == 20){
							// Action 20 slides forward, then slows in steps counted from its
							// keyframe. With a keyframe of 30, the speed is plh*4 at 30, plh*3 at
							// 18, plh*1.5 at 12 and 0 at 6.
							if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
								plcvx = plh * 4;
							}
							if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1] - 12){
								plcvx = plh * 3;
							}
							if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1] - 18){
								plcvx = plh * 1.5f;
							}
							if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1] - 24){
								plcvx = 0;
							}
						}
						//着地判定
						bool landed = false;
						// Actions 18, 22 and 23 end as soon as the ground test passes, whatever
						// time is left. ply is snapped to the ground height.
						if(plactn == 18 || plactn == 22 || plactn == 23){
							if(ply <= pllandh * 1.5f){
								plactn = 0;
								plactt = 0;

								ply = pllandh * 1.5f;

								plcvx = 0;
								plcvy = 0;
								// landed keeps the expiry branch below from running on the landing
								// tick, so plhitt[1] is not reset there.
								landed = true;
							}
						}
						//時間が0になったら行動終了
						if (!landed && plactt <= 0){
							// On expiry, 15, 16, 19 and 20 return to 0, 17 and 21 to 1, and 18, 22
							// and 23 to the airborne action 3. Action 24 picks 0 or 3 by the
							// ground test.
							switch(plactn){
							case 15:
							case 16:
							case 19:
							case 20:
								plactn = 0;
								break;
							case 17:
							case 21:
								plactn = 1;
								break;
							case 18:
							case 22:
							case 23:
								plactn = 3;
								break;
							case 24:
								plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
								break;
							}
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(plactn == 27){//ロリ上強
						plactt --;
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 0]-1){
							epEB.EffectBorn(plid, 26, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[10]);
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							epEB.EffectBorn(plid, 11, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{2f, plactn - 27, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//移動
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							plcvx = plh * 4;
						}
						// These deceleration ticks are fixed values of 23, 17 and 11 rather than
						// offsets from the keyframe.
						if(plactt == 23){
							plcvx = plh * 3;
						}
						if(plactt == 17){
							plcvx = plh * 1.5f;
						}
						if(plactt == 11){
							plcvx = 0;
						}
						//地上で走っていたら土煙
						if(plcvx == plh * 4 && ply <= pllandh * 1.5f){
							// Dust spawns only while the speed is exactly plh*4 on the ground,
							// once every 3 ticks. With C# remainder, negative multiples of 3 also
							// give 0.
							if((plactt-24)%3 == 0){
								epEB.EffectBorn(plid, 0, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11]-20480, new float[10]);
							}
						}
						//空中攻撃
						if(pltklf){
							// When pltklf is set, the timer jumps to 23 at plh*3, skipping ahead
							// to the slowdown steps at 17 and 11.
							plactt = 23;
							plcvx = plh * 3;
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
							plcvx = 0;
							plcvy = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(plactn == 28){//ロリ上上強
						plactt --;
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 0]-1){
							epEB.EffectBorn(plid, 26, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{1f,0,0,0,0,0,0,0,0,0});
							epEB.EffectBorn(plid, 26, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{2f,0,0,0,0,0,0,0,0,0});
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							epEB.EffectBorn(plid, 11, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{3f, plactn - 27, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						// The second hit uses table row plactn-16, the row of action 27, so action
						// 28 hits at both rows' keyframes.
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-16, 1]){
							epEB.EffectBorn(plid, 11, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{2f, plactn - 27, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//移動
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1] || plactt == Game_PlayerBorn.noratktime[plcn, plactn-16, 1]){
							plcvx = plh * 5f;
						}
						// Each slowdown step matches either an offset from the second hit's
						// keyframe (+14, +11, +8) or the fixed ticks 23, 17 and 11.
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-16, 1]+14 || plactt == 23){
							plcvx = plh * 3.75f;
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-16, 1]+11 || plactt == 17){
							plcvx = plh * 2;
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-16, 1]+8 || plactt == 11){
							plcvx = 0;
						}
						//地上で走っていたら土煙
						if(plcvx == plh * 5 && ply <= pllandh * 1.5f){
							if((plactt-24)%3 == 0){
								epEB.EffectBorn(plid, 0, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11]-20480, new float[10]);
							}
						}
						//空中攻撃
						if(pltklf){
							// Before the second keyframe, pltklf jumps to that keyframe+8, where
							// speed is 0. After it, pltklf jumps to 23 at plh*3, as in action 27.
							if(plactt > Game_PlayerBorn.noratktime[plcn, plactn-16, 1]){
								plactt = Game_PlayerBorn.noratktime[plcn, plactn-16, 1]+8;
								plcvx = 0;
							}else{
								plactt = 23;
								plcvx = plh * 3;
							}
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
							plcvx = 0;
							plcvy = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(35 <= plactn && plactn < 37){//ロリガードクロー
						plactt --;

						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){

							// plhitt[1] is cleared when the nine effects spawn and set back to 1
							// when the timer reaches 30.
							plhitt[1] = 0;

							for(i=0;i<9;i++){
								epEB.EffectBorn(plid, 27, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 35, i, 0, 0, 0, 0, 0, 0, 0, 0});
							}
							soundM.sePlay(16, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//時間が0になったら行動終了
						if(plactt == 30){
							plhitt[1] = 1;
						}
						if(plactt <= 0){
							plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
							plcvx = 0;
							plcvy = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(plactn == 32 || plactn == 33
						|| plactn == 37 || plactn == 38){//ロリ回避
						plactt --;
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							// 32 moves up at dashspeed[9], 33 down at -4.5, 37 forward along plh
							// and 38 backward.
							switch(plactn){
							case 32:
								plcvy = Game_PlayerBorn.dashspeed[9];
								break;
							case 33:
								plcvy = -4.5f;
								break;
							case 37:
								plcvx = Game_PlayerBorn.dashspeed[9] * plh;
								break;
							case 38:
								plcvx = -Game_PlayerBorn.dashspeed[9] * plh;
								break;
							}
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//時間が0になったら行動終了
						if(plactt <= 0 || ply <= pllandh * 1.5f)
						 {
							if(ply <= pllandh * 1.5f){
								plactn = 0;
								plcvx = 0;
								plcvy = 0;
							}else{
								plactn = 3;
								plcvx = 0;
								// Vertical speed is capped at 0 when the dodge ends in the air, so
								// no upward motion carries into action 3.
								plcvy = Mathf.Min(0, plcvy);
							}
							plactt = 0;
							plhitt[1] = 1;
						}
					}
				}else{
					Piyo(plcn);
				}
			}
			// pltklf is cleared only on ticks where the logic ran, so it lasts for a single logic
			// tick.
			pltklf = false;
		}

		//アニメーションの番号決定
		//ゲームオーバー時
		if(pldead){
			anic = 35;
		}else{
			//ピヨり時
			if(plpiyoc > 0 && (plactn < 8 || 15 <= plactn)){
				anic = 31;
			}else{
				switch(plactn){
				case 0:
					anic = plgua ? 1 : 0;
					break;
				case 1:
					anic = plgua ? 3 : 2;
					break;
				case 2:
					if(plhstop <= 0){
						// anit loops 0 to 15, so the walk alternates anic 4 and 5 every 8 ticks.
						anit = (anit+1)%16;
					}
					anic = Mathf.FloorToInt(anit/8) + 4;
					break;
				case 3:
					anic = 6;
					break;
				case 4:
					// For action 4, anic is 0 in the last 8 ticks and 7 before that.
					anic = (plactt <= 8) ? 0 : 7;
					break;
				case 5:
				case 6:
					anic = (ply <= pllandh * 1.5f) ? 0 : 6;
					break;
				case 7:
					anic = 22;
					break;
				case 8:
					anic = 31;
					break;
				case 9:
					anic = 32;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					anic = (ply <= pllandh * 1.5f) ? 34 : 33;
					break;
				case 14:
					anic = 33;
					break;
				case 15:
					anic = 8;
					break;
				case 16:
					anic = 9;
					break;
				case 17:
					anic = 10;
					break;
				case 18:
					anic = 11;
					break;
				case 19:
					// From 19 on, the wind-up frame shows while the timer is above the keyframe,
					// and the attack frame from the keyframe down.
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 13 : 12;
					break;
				case 20:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 14 : 12;
					break;
				case 21:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 16 : 15;
					break;
				case 22:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 18 : 17;
					break;
				case 23:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 19 : 17;
					break;
				case 24:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 21 : 20;
					break;
				case 27:
					// The recovery frame 27 takes priority from tick 11, the tick where the
					// forward speed is set to 0.
					if(11 >= plactt){
						anic = 27;
					}else if(Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt){
						anic = 14;
					}else{
						if(ply <= pllandh * 1.5f){
							anic = 24;
						}else{
							anic = 25;
						}
					}
					break;
				case 28:
					if(11 >= plactt){
						anic = 27;
					}else if(Game_PlayerBorn.noratktime[plcn, plactn-16, 1] >= plactt){
						anic = 14;
					}else if(Game_PlayerBorn.noratktime[plcn, plactn-16, 1]+6 >= plactt){
						anic = 27;
					}else if(Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt){
						anic = 26;
					}else{
						if(ply <= pllandh * 1.5f){
							anic = 24;
						}else{
							anic = 25;
						}
					}
					break;
				case 32:
					anic = 6;
					break;
				case 33:
					anic = 23;
					break;
				case 35:
				case 36:
					if(30 >= plactt){
						anic = 28;
					}else{
						//アニメーションの変化
						if(plhstop <= 0){
							// anit loops 0 to 17. Values 0 to 8 give anic 28, 29, 30 and values 9
							// to 17 play back 130, 129, 128. For example, anit 12 gives 2-1+128 =
							// 129.
							anit = (anit+1)%18;
						}
						if(anit < 9){
							anic = Mathf.FloorToInt(anit/3) + 28;
						}else{
							anic = 2 - Mathf.FloorToInt((anit-9)/3) + 128;
						}
					}
					break;
				case 37:
					anic = 7;
					break;
				case 38:
					anic = 25;
					break;
				case 39:
					if(400 >= plactt){
						anic = 36;
					}else{
						// Above 400, the frame alternates between 36 and 37 every 10 ticks counted
						// down from 480. A timer of 465 gives (15/10)%2 = 1, so anic is 37.
						anic = (Mathf.FloorToInt((480-plactt)/10)%2) + 36;
					}
					break;
				}
			}
		}
	}
	/// <summary>
	/// Same structure as Tomo, with different moves and animation indices.
	/// </summary>
	void Jiei(){	//あやね制御
		if(plhstop <= 0){
			//ゲームオーバー時
			if(pldead){
				Dead(plcn);
			}else{
				//ピヨっていなければ
				if(plpiyoc <= 0){
					//無敵時間制御
					Almighty(plcn);
					int i;
					//弱攻撃〜空中強攻撃までの時間処理
					if(15 <= plactn && plactn < 25){
						plactt --;
						//攻撃の開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							// Effect data here is the row plus 100, not plus 90 as in Tomo.
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[]{plactn - 15 + 100/*エフェクトデータ*/, 0, 0, 0, 0, 0, 0, 0, 0, 0});
							switch(plactn){
							case 15:
							case 17:
							case 18:
								soundM.sePlay(7, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							case 16:
								soundM.sePlay(8, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							case 19:
							case 20:
							case 21:
							case 22:
							case 23:
								soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
								break;
							}
						}
						//着地判定
						bool landed = false;
						if(plactn == 18 || plactn == 22 || plactn == 23){
							if(ply <= pllandh * 1.5f){
								plactn = 0;
								plactt = 0;

								ply = pllandh * 1.5f;

								plcvx = 0;
								plcvy = 0;
								landed = true;
							}
						}
						//時間が0になったら行動終了
						if (!landed && plactt <= 0){
							switch(plactn){
							case 15:
							case 16:
							case 19:
							case 20:
								plactn = 0;
								break;
							case 17:
							case 21:
								plactn = 1;
								break;
							case 18:
							case 22:
							case 23:
								plactn = 3;
								break;
							case 24:
								plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
								break;
							}
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(plactn == 26){//あやね上強
						plactt --;
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{119/*エフェクトデータ*/, 0, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							plactn = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(27 <= plactn && plactn < 29){//あやね上上強
						// The timer runs only while the ground test passes, so in the air the
						// action waits with the timer frozen.
						if(ply <= pllandh * 1.5f){
							plactt --;
						}
						//エフェクト
						if(plcvy == -0.5f - (plactn-27)*2){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{118/*エフェクトデータ*/, 0, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(7, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1] && ply <= pllandh * 1.5f){
							// The launch sets a rise speed of 1.75 for 27 and 3.5 for 28, and
							// spawns dust 8 units to each side.
							plcvx = plh * 4.5f;
							plcvy = (plactn-26)*1.75f;
							epEB.EffectBorn(plid, 0, plx-8, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11]-20480, new float[10]);
							epEB.EffectBorn(plid, 0, plx+8, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11]-20480, new float[10]);
							soundM.sePlay(4, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}

						//攻撃モーション終了
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-1){
							plcvx = 0;
							//攻撃判定
							if(ppPB.ThrowJudge(plid, 11/*攻撃モーション*/) != 0){
								AttackSet(plcn, 11/*攻撃モーション*/, false);
								plactt = Game_PlayerBorn.noratktime[plcn, plactn-15, 0];
								plhitt[1] = 1;
							}
						}
						//時間が0になったら行動終了
						if (plactt <= 0){
							plactn = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(29 <= plactn && plactn < 32){//中足系
						// Once the timer reaches keyframe-1, it stops there and the charge is
						// held.
						if(plactt != Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-1){
							plactt --;
						}
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							for(i=0;i<2;i++){	//泡
								epEB.EffectBorn(plid, 28, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn]-20480, new float[]{i, plactn - 29, 0, 0, 0, 0, 0, 0, 0, 0});
							}
							soundM.sePlay(14, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//チャージ中にキーが離されたら解除
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-1){//放出瞬間
							// The hold ends when plbtn[1,6] is set or plmagic is zero or less. The
							// extra -1 moves the timer past the held value so the countdown
							// resumes.
							if(plbtn[1, 6/*ゲージ消費確認*/] || plmagic <= 0){
								plactt -= 1;
							}
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							plactn = 0;
							plactt = 0;
							plhitt[1] = 1;
						}
					}else if(32 <= plactn && plactn < 34){//レースロケット
						// Same hold as above: the timer does not move past keyframe-1 in this
						// branch.
						if(plactt != Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-1){
							plactt --;
						}
						//攻撃開始
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							//移動
							plcvx = plh * (plactn-31) * 4;
							// With the line above, action 32 launches at plh*4 and action 33 at
							// plh*8, both with vertical speed -3.75.
							plcvy = -3.75f;
							//ロケットのエフェクト
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{114/*エフェクトデータ*/, 2, 0, 0, 0, 0, 0, 0, 0, 0});
							soundM.sePlay(9, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							// Once the timer is out, the action ends only on the ground test or
							// pltklf. Until then it stays in this branch.
							if(ply <= pllandh * 1.5f || pltklf){
								plactn = 3;
								plactt = 0;
								if(ply <= pllandh * 1.5f){
									ply = pllandh * 1.5f;
								}
								//滑らかな動きにするためにここで入力
								plcvx = Game_PlayerBorn.walkspeed[10] * -plh;
								// Ending sets a backward walkspeed[10] drift and a 4.5 rise, so
								// action 3 starts with a hop.
								plcvy = 4.5f;
								plhitt[1] = 1;
							}
						}
					}else if(34 <= plactn && plactn < 37){
						plactt --;
						// Both hit flags clear 36 ticks before the keyframe and are restored only
						// when the action ends.
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]+36){
							plhitt[0] = 0;
							plhitt[1] = 0;
							soundM.sePlay(14, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//ネクスト地点に移動
						if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]){
							// The effect call comes before plx is overwritten, so it gets the old
							// position. The new x is scrx-152, scrx or scrx+152 for actions 34, 35
							// and 36.
							epEB.EffectHaveOS(plid, plx - Game_FieldCtrl.scrx + 152f * (plactn - 35), 0, 0);
							plx = Game_FieldCtrl.scrx + 152f * (plactn - 35);
							soundM.sePlay(14, 0.6f*0.625f * Title_ButtonCtrl.sevol);
						}
						//時間が0になったら行動終了
						if(plactt <= 0){
							plactn = (ply <= pllandh * 1.5f) ? 0 : 3;
							plcvx = 0;
							plcvy = 0;
							plactt = 0;
							plhitt[0] = 1;
							plhitt[1] = 1;
						}
					}
				}else{
					Piyo(plcn);
				}
			}
			pltklf = false;
		}

		//アニメーションの番号決定
		//ゲームオーバー時
		if(pldead){
			// The death and stun frames are 34 and 30 here, one below Tomo's 35 and 31.
			anic = 34;
		}else{
			//ピヨり時
			if(plpiyoc > 0 && (plactn < 8 || 15 <= plactn)){
				anic = 30;
			}else{
				switch(plactn){
				case 0:
					anic = plgua ? 1 : 0;
					break;
				case 1:
					anic = plgua ? 3 : 2;
					break;
				case 2:
					if(plhstop <= 0){
						anit = (anit+1)%16;
					}
					anic = Mathf.FloorToInt(anit/8) + 4;
					break;
				case 3:
					anic = 6;
					break;
				case 4:
					anic = (plactt <= 8) ? 0 : 7;
					break;
				case 5:
				case 6:
					anic = (ply <= pllandh * 1.5f) ? 0 : 6;
					break;
				case 7:
					anic = 22;
					break;
				case 8:
					anic = 30;
					break;
				case 9:
					anic = 31;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					anic = (ply <= pllandh * 1.5f) ? 33 : 32;
					break;
				case 14:
					anic = 32;
					break;
				case 15:
					anic = 8;
					break;
				case 16:
					anic = 9;
					break;
				case 17:
					anic = 10;
					break;
				case 18:
					anic = 11;
					break;
				case 19:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 13 : 12;
					break;
				case 20:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 14 : 12;
					break;
				case 21:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 16 : 15;
					break;
				case 22:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 18 : 17;
					break;
				case 23:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 19 : 17;
					break;
				case 24:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 21 : 20;
					break;
				case 26:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 13 : 12;
					break;
				case 27:
				case 28:
					if(Game_PlayerBorn.noratktime[plcn, plactn-15, 1] == plactt){
						// Only on the keyframe tick is 23 or 17 chosen, by vertical speed. Every
						// other tick shows 12.
						anic = (plcvy <= -0.5f - (plactn-27)*1.75f) ? 23 : 17;
					}else{
						anic = 12;
					}
					break;
				case 29:
				case 30:
				case 31:
					// While the charge is held at keyframe-1, anit loops 0 to 7 and alternates
					// anic 25 and 26 every 4 ticks.
					if(plactt == Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-1){//泡
						if(plhstop <= 0){
							anit = (anit+1)%8;
						}
						anic = Mathf.FloorToInt(anit/4) + 25;
					}else{
						anic = 24;
					}
					break;
				case 32:
				case 33:
					anic = (Game_PlayerBorn.noratktime[plcn, plactn-15, 1] >= plactt) ? 19 : 17;
					break;
				case 34:
				case 35:
				case 36:
					// Within 36 ticks either side of the keyframe, the sprite blinks: it is shown
					// for 2 ticks and hidden for 2 of each 4.
					if(Game_PlayerBorn.noratktime[plcn, plactn-15, 1]+36 >= plactt && plactt > Game_PlayerBorn.noratktime[plcn, plactn-15, 1]-36){
						if(plhstop <= 0){
							anit = (anit+1)%8;
						}
						plSR.enabled = anit%4 < 2;
						anic = Mathf.FloorToInt(anit/4) + 28;
					}else{
						// The renderer is switched back on outside the window so the sprite is not
						// left hidden after the blink.
						plSR.enabled = true;
						anic = 27;
					}
					break;
				case 39:
					if(400 >= plactt){
						anic = 35;
					}else{
						anic = (Mathf.FloorToInt((480-plactt)/10)%2) + 35;
					}
					break;
				}
			}
		}
	}





	void ButtonCtrl_PL(){//プレイヤーの型のボタン操作
		int i, j;
		// When gamehuc is 1, the player with plpf 0 reads input row 0. Every other case reads row
		// plpf+1.
		if(Game_FinishJudge.gamehuc == 1 && plpf == 0){
			for(i = 0; i < 3; i ++){
				for(j = 0; j < 8; j ++){
					plbtn[i,j] = Game_GetButton.btn[0,i,j];
				}
			}
		}else{
			for(i = 0; i < 3; i ++){
				for(j = 0; j < 8; j ++){
					plbtn[i,j] = Game_GetButton.btn[plpf+1,i,j];
				}
			}
		}
		// CommandCtrl runs after the 3 by 8 copy into plbtn, so it sees this tick's input.
		CommandCtrl();
	}
}
