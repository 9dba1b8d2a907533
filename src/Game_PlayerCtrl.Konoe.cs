/*
 * Runs one frame of Konoe's moves, then chooses the animation frame anic. While plhstop is above
 * zero the move logic is skipped but anic is still chosen. Otherwise pldead leads to Dead, plpiyoc
 * above zero leads to Piyo, and in every other case Almighty runs and then the move in plactn
 * advances. Each move counts plactt down. At frames read from Game_PlayerBorn.noratktime row
 * plactn-15 it spawns effects through epEB.EffectBorn and sounds through soundM.sePlay. Each move
 * handled here except the charge, 26, ends by setting plactn to 0, 1 or 3.
 */
using UnityEngine;

public partial class Game_PlayerCtrl : MonoBehaviour {

	//コノエ制御
	private void Konoe(){
		if(plhstop <= 0){
			//ゲームオーバー時
			if(pldead){
				Dead(plcn);

			}else if(plpiyoc <= 0){
				Almighty(plcn);

				//弱攻撃〜投げまで
				if(15 <= plactn && plactn < 25){
					--plactt;
					//攻撃の開始
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// The effect's first value is 80 plus the move's offset, so move 15 sends
						// 80 and move 24 sends 89. Its colour comes from column 11 of the current
						// area's row.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,11], new float[]{plactn-15+80, 0,0,0,0,0,0,0,0,0});
						switch(plactn){
						case 15: case 17: case 18:
							soundM.sePlay(7, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 16:
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 19: case 20: case 21: case 22: case 23:
							soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
							break;
						}
					}

					//空中攻撃は着地で終了
					if((plactn == 18 || plactn == 22 || plactn == 23) && ply <= pllandh*1.5f){
						plactn=0;
						plactt=0;
						ply=pllandh*1.5f;
						plcvx=0;
						plcvy=0;
					}else if(plactt <= 0){
						// When plactt runs out, 15, 16, 19 and 20 return to 0; 17 and 21 return to
						// 1; 18, 22 and 23 return to 3; and 24 returns to 0 or 3 depending on its
						// height.
						switch(plactn){
						case 15: case 16: case 19: case 20:
							plactn = 0;
							break;
						case 17: case 21:
							plactn = 1;
							break;
						case 18: case 22: case 23:
							plactn = 3;
							break;
						case 24:
							if(ply <= pllandh*1.5f){
								plactn = 0;
							}else{
								plactn = 3;
							}
							break;
						}
						plactt=0;
						plhitt[1] = 1;
					}

				}else if(plactn == 26){//魔力溜め
					--plactt;
					//溜め開始(初回のみ)
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,0]-1){
						epEB.EffectBorn(plid, 7, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn]-20480, new float[10]);
					}
					//放出・解除
					if(plactt < Game_PlayerBorn.noratktime[plcn,plactn-15,0]-1){
						if(plbtn[1,4]){
							AttackSet(plcn, 13, true);
						}else if(plbtn[1,5]){
							AttackSet(plcn, 12, true);
						}else if(plbtn[1,6]){
							plactn=0;
							plactt=0;
							plhitt[1]=1;
						}
					}
					if(plactn == 26){
						//溜め段階
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
							// A stage needs plmagic of at least magiccost[plcn,2]+16, but only
							// takes 16 when plwavch%3 is 2 before the rise. Going from 0 to 3
							// therefore costs 16 once, and reaching the cap of 21 costs 112.
							if(plmagic >= Game_PlayerBorn.magiccost[plcn,2]+16){
								if(plwavch%3 == 2){
									plmagic -= 16;
									psSC.MPChange(plmagic);
								}
								plwavch = Mathf.Min(plwavch+1, 21);
							}
							soundM.sePlay(6, 0.375f * Title_ButtonCtrl.sevol);
						}
						//ループ
						if(plactt <= 0){
							plactt = Game_PlayerBorn.noratktime[plcn,plactn-15,0] - 1;
							plhitt[1] = 1;
						}
					}

				}else if(27 <= plactn && plactn < 29){//魔力波
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// The third value is plwavch/3 floored, so a full charge of 21 sends 7.
						// plwavch is reset once the wave is out.
						epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{plactn-27, 2, Mathf.Floor(plwavch/3), 0,0,0,0,0,0,0});
						plwavch = 0;
						soundM.sePlay(10, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt <= 0){
						if(ply <= pllandh*1.5f){
							plactn = 0;
						}else{
							plactn = 3;
						}
						plcvx=0;
						plcvy=0;
						plactt=0;
						plhitt[1] = 1;
					}

				}else if(30 <= plactn && plactn < 32){//バルカン
					--plactt;
					//8フレームごとに連射(水平・下・上の順に巡回)
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt && plactt > 15 && (plactt-15)%8 == 0){
						epEB.EffectBorn(plid, 25, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{((plactt-15)/8-1)%3, 0,0,0,0,0,0,0,0,0});
						soundM.sePlay(15, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt <= 0){
						plactn = 0;
						plactt=0;
						plhitt[1] = 1;
					}

				}else if(35 <= plactn && plactn < 37){//昇打
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{117, plactn-35, 0,0,0,0,0,0,0,0});
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					//空中でも出せるので高さで戻り先を決める
					if(plactt <= 0){
						if(ply <= pllandh*1.5f){
							plactn = 0;
						}else{
							plactn = 3;
						}
						plcvx=0;
						plcvy=0;
						plactt=0;
						plhitt[1] = 1;
					}

				}else if(37 <= plactn && plactn < 39){//連打
					--plactt;
					if(plactn == 37){
						// Move 37 strikes every 10 frames and 38 every 4. The fourth value
						// switches between 0 and 1 from one strike to the next, for example plactt
						// 29, 19 and 9 give 0, 1 and 0.
						if(plactt % 10 == 9){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{110, 2,0, Mathf.Floor(plactt/10)%2 ,0,0,0,0,0,0});
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
						}
					}else{
						if(plactt % 4 == 3){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{110, 2,1, Mathf.Floor(plactt/4)%2 ,0,0,0,0,0,0});
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
						}
					}
					if(plactt <= 0){
						plactn = 0;
						plactt=0;
						plhitt[1] = 1;
					}
				}
			}else{
				Piyo(plcn);
			}

			pltklf = false;
		}

		//アニメーションの番号決定
		if(pldead){
			anic = 34;
		}else{
			//ピヨり時
			if(plpiyoc > 0 && !(8 <= plactn && plactn < 15) ){
				anic = 30;
			}else{
				switch(plactn){
				case 0:
					if(plgua){
						anic = 1;
					}else{
						anic = 0;
					}
					break;
				case 1:
					if(plgua){
						anic = 3;
					}else{
						anic = 2;
					}
					break;
				case 2:
					if(plhstop <= 0){
						// anit counts 0 to 15 and stays put while frozen. Values 0 to 7 show frame
						// 4, and 8 to 15 show frame 5.
						anit = (anit+1) % 16;
					}
					anic = Mathf.FloorToInt(anit/8)+4;
					break;
				case 3:
					anic = 6;
					break;
				case 4:
					if(plactt <= 8){
						anic = 0;
					}else{
						anic = 7;
					}
					break;
				case 5: case 6:
					if(ply <= pllandh*1.5f){
						anic = 0;
					}else{
						anic = 6;
					}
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
				case 10: case 11: case 12: case 13:
					if(ply <= pllandh*1.5f){
						anic = 33;
					}else{
						anic = 32;
					}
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
					// plactt above the hit frame shows the windup frame 12, and at or below it
					// shows the strike frame 13. The cases after this follow the same split.
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 13;
					}else{
						anic = 12;
					}
					break;
				case 20:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 14;
					}else{
						anic = 12;
					}
					break;
				case 21:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 16;
					}else{
						anic = 15;
					}
					break;
				case 22:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 18;
					}else{
						anic = 17;
					}
					break;
				case 23:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 19;
					}else{
						anic = 17;
					}
					break;
				case 24:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 21;
					}else{
						anic = 20;
					}
					break;
				case 26:
					anic = 23;
					break;
				case 27: case 28:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 24;
					}else{
						anic = 23;
					}
					break;
				case 30: case 31:
					//連射中は2コマを交互に
					if(15 >= plactt || Game_PlayerBorn.noratktime[plcn,plactn-15,1] < plactt){
						anic = 25;
					}else{
						if(plhstop <= 0){
							anit = (anit+1) % 8;
						}
						anic = Mathf.FloorToInt(anit/4)+26;
					}
					break;
				case 35: case 36:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
						anic = 28;
					}else if(ply <= pllandh*1.5f){
						anic = 12;
					}else{
						anic = 17;
					}
					break;
				case 37:
					// plactt 13 gives 3, which is under 5, so frame 29 shows. plactt 17 gives 7,
					// and 17 mod 20 is not under 10, so frame 8 shows.
					if(5 > plactt % 10){
						anic = 29;
					}else if(10 > plactt % 20){
						anic = 9;
					}else{
						anic = 8;
					}
					break;
				case 38:
					if(2 > plactt % 4){
						anic = 29;
					}else if(4 > plactt % 8){
						anic = 9;
					}else{
						anic = 8;
					}
					break;
				case 39:
					if(460 >= plactt){
						anic = 36;
					}else{
						anic = 35;
					}
					break;
				}
			}
		}
	}
}
