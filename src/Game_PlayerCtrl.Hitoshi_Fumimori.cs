/*
 * Two per-frame routines, Hitoshi and Fumimori, each run one character's action state machine and
 * then choose its animation frame in anic. Both follow the same path. Outside hitstop (plhstop <=
 * 0) they call Dead, or Almighty followed by the character's own moves numbered 15 and up, or Piyo
 * while plpiyoc is positive, and then clear pltklf. Moves count plactt down each frame and read
 * Game_PlayerBorn.noratktime[plcn, plactn-15, k], where k=0 marks the move's first frame and k=1
 * (called T1 below) the frame on which effects spawn through epEB and sounds play through soundM.
 * plwavch is shared state: Hitoshi's move 26 raises it and the release moves read it and reset it
 * to 0.
 */
using UnityEngine;

public partial class Game_PlayerCtrl : MonoBehaviour {

	/// <summary>
	/// Called once per frame for this character; the state block runs only outside hitstop, while
	/// the animation switch at the end runs every frame.
	/// </summary>
	private void Hitoshi(){
		// During hitstop plactt is not decremented, so every timed event in the moves below is
		// delayed by the length of the stop.
		if(plhstop <= 0){
			if(pldead){
				Dead(plcn);

			}else if(plpiyoc <= 0){
				Almighty(plcn);

				// Moves 15 to 24 share one timer path; plactn-15 maps them to noratktime rows 0 to
				// 9.
				if(15 <= plactn && plactn < 25){
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// The effect colour comes from column 11 of b_ecolor rather than plcn. The
						// first float, plactn-15, selects which of the ten moves the effect
						// belongs to.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,11], new float[]{plactn-15, 0,0,0,0,0,0,0,0,0});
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

					// Move 20 slides the character forward and then slows down in steps. With T1 =
					// 30, plcvx is plh*4 at plactt 30, plh*3 at 18, plh*1.5 at 12 and 0 at 6.
					if(plactn == 20){
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
							plcvx = plh * 4;
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-2*6){
							plcvx = plh * 3;
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-3*6){
							plcvx = plh * 1.5f;
						}
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-4*6){
							plcvx = 0;
						}

						// Spawns ground effects every 3 frames while the fastest speed holds. With
						// T1 = 30, plcvx stays plh*4 from 30 down to 19, so (plactt-19)%3 == 0
						// fires at 28, 25, 22 and 19.
						if(plcvx == plh*4 && (plactt-(Game_PlayerBorn.noratktime[plcn,plactn-15,1]+1-2*6))%3 == 0){
							epEB.EffectBorn(plid, 0, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,11]-20480, new float[10]);
						}
					}

					// Moves 18, 22 and 23 end early as soon as the character is at or below
					// landing height. ply is clamped to pllandh*1.5 and both velocities are
					// zeroed, and this check runs before the timeout below.
					if((plactn == 18 || plactn == 22 || plactn == 23) && ply <= pllandh*1.5f){
						plactn=0;
						plactt=0;
						ply=pllandh*1.5f;
						plcvx=0;
						plcvy=0;
					}else if(plactt <= 0){
						// A timed-out move returns to state 0 or 1 on the ground, or 3 for the
						// airborne moves. Move 24 picks 0 or 3 from the current height.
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
						// A move that times out sets plhitt[1] back to 1; the landing cancel
						// above leaves it as it is.
						plhitt[1] = 1;
					}

				}else if(plactn == 26){
					// Move 26 is a loop that only its buttons or an AttackSet call can leave.
					--plactt;
					// The decrement runs before this test, and the loop reset below puts plactt at
					// T0-1. So the test is true only on the move's first frame when it starts at
					// T0; later loops reach T0-2 first.
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,0]-1){
						epEB.EffectBorn(plid, 7, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn]-20480, new float[10]);
					}
					// Buttons are read from the second frame on. AttackSet can replace plactn,
					// which is why the block below checks for 26 again.
					if(plactt < Game_PlayerBorn.noratktime[plcn,plactn-15,0]-1){
						if(plbtn[1,4]){ AttackSet(plcn, 13, true); }
						if(plbtn[1,5]){ AttackSet(plcn, 12, true); }
						if(plbtn[1,6]){
							plactn=0;
							plactt=0;
							plhitt[1]=1;
						}
					}
					if(plactn == 26){
						if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
							// MP is spent only when plwavch goes 2→3, 5→6 and so on up to 20→21,
							// which makes seven payments of 16. When MP is below
							// magiccost[plcn,2]+16, plwavch stops rising, but the sound still
							// plays each loop.
							if(plmagic >= Game_PlayerBorn.magiccost[plcn,2]+16){
								if(plwavch%3 == 2){
									plmagic -= 16;
									psSC.MPChange(plmagic);
								}
								plwavch = Mathf.Min(plwavch+1, 21);
							}
							soundM.sePlay(6, 0.375f * Title_ButtonCtrl.sevol);
						}
						if(plactt <= 0){
							// Restarts the loop at T0-1, not T0, so the first-frame effect above
							// is not spawned again.
							plactt = Game_PlayerBorn.noratktime[plcn,plactn-15,0] - 1;
							plhitt[1] = 1;
						}
					}

				}else if(27 <= plactn && plactn < 29){
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// The third float is the charge level plwavch/3: 21 gives 7 and 20 gives
						// 6. The first float is 0 for move 27 and 1 for move 28. plwavch is then
						// cleared, so the next charge starts from 0.
						epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{plactn-27, 0, Mathf.Floor(plwavch/3), 0, 0, 0, 0, 0, 0, 0, 0});
						plwavch = 0;
						soundM.sePlay(10, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt <= 0){
						// The end state follows height: 0 on the ground, 3 in the air. Velocities
						// are zeroed either way.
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

				}else if(30 <= plactn && plactn < 32){
					--plactt;
					// Three effects of type 9 at T1, T1-3 and T1-6, with second float 0, 1 and 2,
					// each with its own sound.
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						epEB.EffectBorn(plid, 9, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[10]);
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-3){
						epEB.EffectBorn(plid, 9, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{0,1,0,0,0,0,0,0,0,0});
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-6){
						epEB.EffectBorn(plid, 9, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{0,2,0,0,0,0,0,0,0,0});
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt <= 0){
						plactn = 0;
						plactt=0;
						plhitt[1] = 1;
					}

				}else if(37 <= plactn && plactn < 39){
					--plactt;
					if(plactn == 37){
						// The 37 variant fires once every 10 frames and the 38 variant once every
						// 4 frames. The fourth value alternates between 0 and 1 for each burst.
						if(plactt % 10 == 9){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{110, 0,0, Mathf.Floor(plactt/10)%2 ,0,0,0,0,0,0});
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
						}
					}else{
						if(plactt % 4 == 3){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{110, 0,1, Mathf.Floor(plactt/4)%2 ,0,0,0,0,0,0});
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

			// Cleared on every frame outside hitstop, whatever branch ran above.
			pltklf = false;
		}


		// Dead and stunned poses come first. Pose numbers differ from Fumimori's for the same
		// states.
		if(pldead){
			anic = 32;
		}else{
			// While stunned, actions 8 to 14 keep their own frames and every other action shows
			// the stun pose.
			if(plpiyoc > 0 && !(8 <= plactn && plactn < 15) ){
				anic = 28;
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
							// anit runs 0 to 15 and advances only outside hitstop. 0–7 gives frame
							// 4 and 8–15 gives frame 5, so the pose switches every 8 frames.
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
						anic = 28;
						break;
					case 9:
						anic = 29;
						break;
					case 10: case 11: case 12: case 13:
						if(ply <= pllandh*1.5f){
							anic = 31;
						}else{
							anic = 30;
						}
						break;
					case 14:
						anic = 30;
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
						// Each attack from here on shows its windup frame while plactt > T1 and
						// its second frame from T1 down to 0.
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
						// Airborne versions of moves 27 and 28 use the frames two above the
						// grounded ones: 25 and 26.
						if(ply > pllandh*1.5f){
							anic += 2;
						}
						break;
					case 29: case 30: case 31:
						if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
							anic = 13;
						}else{
							anic = 12;
						}
						break;
					case 37:
						// Example: plactt 23 gives 23%10 = 3, so frame 27. plactt 17 gives 7, then
						// 17%20 = 17, so frame 8. plactt 8 gives 8, then 8%20 = 8, so frame 9. The
						// cycle is therefore 27, then 8 and 9 in turn.
						if(5 > plactt % 10){
							anic = 27;
						}else if(10 > plactt % 20){
							anic = 9;
						}else{
							anic = 8;
						}
						break;
					case 38:
						// Same pattern as move 37 on a 4/8-frame cycle, matching move 38's faster
						// burst rate.
						if(2 > plactt % 4){
							anic = 27;
						}else if(4 > plactt % 8){
							anic = 9;
						}else{
							anic = 8;
						}
						break;
					case 39:
						if(ply <= pllandh*1.5f){
							anic = 34;
						}else{
							anic = 33;
						}
						break;
				}
			}
		}
	}

	/// <summary>
	/// Same structure as Hitoshi. Move effects are offset by 10, and moves 25, 33 and 30–31 run
	/// different logic.
	/// </summary>
	private void Fumimori(){
		if(plhstop <= 0){
			if(pldead){
				Dead(plcn);

			}else if(plpiyoc <= 0){
				Almighty(plcn);

				if(15 <= plactn && plactn < 25){
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// The +10 keeps this character's move effects apart from Hitoshi's, which
						// use 0 to 9.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,11], new float[]{plactn-15+10, 0,0,0,0,0,0,0,0,0});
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

					if((plactn == 18 || plactn == 22 || plactn == 23) && ply <= pllandh*1.5f){
						plactn=0;
						plactt=0;
						ply=pllandh*1.5f;
						plcvx=0;
						plcvy=0;
					}else if(plactt <= 0){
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

				}else if(plactn == 25 || plactn == 33){
					// Moves 25 and 33 set plhitt[1] to 2 on the first frame (T0-1) and back to 1
					// at T0-29, a span of 28 frames.
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,0]-1){
						plhitt[1] = 2;
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,0]-29){
						plhitt[1] = 1;
					}
					// The effect's second float is 0 for move 25 and 1 for move 33.
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]-1){
						if(plactn == 25){
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{111, 0,0,0,0,0,0,0,0,0});
						}else{
							epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{111, 1,0,0,0,0,0,0,0,0});
							
						}
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					// Left to count down, the stance ends on the strike frame without striking. A
					// guard during it sets plactt to the strike frame (OnTriggerStay2D), so the
					// next frame strikes and the move runs on to 0.
					if(plactt <= 0 || plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// Move 25 returns to state 0 and move 33 to state 1.
						if(plactn == 25){
							plactn = 0;
						}else{
							plactn = 1;
						}
						plactt=0;
						plhitt[1] = 1;
					}
					
				}else if(26 <= plactn && plactn < 29){
					--plactt;
					if(plactt == Game_PlayerBorn.noratktime[plcn,plactn-15,1]){
						// On the ground the first float is 4, 3 or 2 for moves 26, 27 and 28; in
						// the air every one of them sends 5.
						if(ply <= pllandh*1.5f){
							if(plactn == 26){
								epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{4, 0,1,0,0,0,0,0,0,0});
							}else if(plactn == 27){
								epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{3, 0,1,0,0,0,0,0,0,0});
							}else if(plactn == 28){
								epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{2, 0,1,0,0,0,0,0,0,0});
							}
						}else{
							epEB.EffectBorn(plid, 8, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[]{5, 0,1,0,0,0,0,0,0,0});
						}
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

				}else if(30 <= plactn && plactn < 32){
					--plactt;
					// Effects fire every 8 frames while plactt stays within T1 and above 18. With
					// T1 = 50 they fire at 50, 42, 34 and 26, four in all.
					if(plactt <= Game_PlayerBorn.noratktime[plcn,plactn-15,1] && plactt > 18 && (plactt-18)%8 == 0){
						epEB.EffectBorn(plid, 10, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,plcn], new float[10]);
						soundM.sePlay(11, 0.375f * Title_ButtonCtrl.sevol);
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

		if(pldead){
			anic = 31;
		}else{
			if(plpiyoc > 0 && !(8 <= plactn && plactn < 15) ){
				anic = 27;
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
					anic = 20;
					break;
				case 8:
					anic = 27;
					break;
				case 9:
					anic = 28;
					break;
				case 10: case 11: case 12: case 13:
					if(ply <= pllandh*1.5f){
						anic = 30;
					}else{
						anic = 29;
					}
					break;
				case 14:
					anic = 29;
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
				case 19: case 24:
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
				case 25:
					// Counter stance frames: above T1+18 it shows frame 1, from T1+18 down to T1
					// frame 12, and from T1-1 down frame 14.
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1]-1 >= plactt){
						anic = 14;
					}else if(Game_PlayerBorn.noratktime[plcn,plactn-15,1]+18 >= plactt){
						anic = 12;
					}else{
						anic = 1;
					}
					break;
				case 26: case 27: case 28:
					if(ply <= pllandh*1.5f){
						if(plactn == 28){
							if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
								anic = 22;
							}else{
								anic = 21;
							}
						}else{
							if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
								anic = 13;
							}else{
								anic = 21;
							}
						}
					}else{
						if(Game_PlayerBorn.noratktime[plcn,plactn-15,1] >= plactt){
							anic = 19;
						}else{
							anic = 23;
						}
					}
					break;
				case 30: case 31:
					// Outside the window from T1 down to 19, frame 24 holds. Inside it, anit
					// cycles 0–7, so frames 25 and 26 alternate every 4 frames. anit is also the
					// walk counter and is not reset here.
					if(18 >= plactt || Game_PlayerBorn.noratktime[plcn,plactn-15,1] < plactt ){
						anic = 24;
					}else{
						if(plhstop <= 0){
							anit = (anit+1) % 8;
						}
						anic = Mathf.FloorToInt(anit/4)+25;
					}
					break;
				case 33:
					if(Game_PlayerBorn.noratktime[plcn,plactn-15,1]-1 >= plactt){
						anic = 16;
					}else if(Game_PlayerBorn.noratktime[plcn,plactn-15,1]+18 >= plactt){
						anic = 15;
					}else{
						anic = 3;
					}
					break;
				case 39:
					// Frame 32 is shown while plactt is above 460, and frame 33 from 460 down.
					if(460 >= plactt){
						anic = 33;
					}else{
						anic = 32;
					}
					break;
				}
			}
		}
	}

}
