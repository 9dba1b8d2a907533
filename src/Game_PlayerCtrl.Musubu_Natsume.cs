/*
 * Runs one frame of two characters' action logic and then picks the animation cell `anic` for the
 * current state. Both methods do the same thing in order. If the hit-stop counter `plhstop` is
 * zero or below, a dead player goes to `Dead`, a player whose `plpiyoc` is zero or below runs
 * `Almighty` followed by the special-action code, and any other player goes to `Piyo`. In the
 * special-action code, `plactt` counts down, and effects, sounds and velocity changes fire when it
 * equals ticks read from `Game_PlayerBorn.noratktime` for this character (`plcn`) and action
 * (`plactn - 15`). The animation pick always runs afterward, so the sprite follows the state even
 * while frozen.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Game_PlayerCtrl : MonoBehaviour{
	
	/// <summary>
	/// Per-frame update for one character. The shared fields (`plactn`, `plactt`, `plcvx`, `plcvy`,
	/// `plhitt`, `pltklf`) carry the action state from frame to frame.
	/// </summary>
	private void Musubu(){
		// When `plhstop` is positive, the whole state block is skipped. Timers stay frozen, no
		// effects fire, and `pltklf` keeps its value until the freeze ends.
		if(plhstop <= 0){
			if(pldead){
				Dead(plcn);
			}else if(plpiyoc <= 0){
				// `Almighty` runs before the per-action branches, so any value it leaves in
				// `plactn` is what the branches below test this frame.
				Almighty(plcn);
				
				// Actions 15 to 24 share one timer scheme. Row `plactn - 15` of `noratktime` is
				// used, so action 15 reads row 0 and action 24 reads row 9.
				if(15 <= plactn && plactn < 25){
					plactt--;
					
					// Fires once, on the tick `plactt` equals column 1 of the row. The effect
					// variant is `plactn - 15 + 50`, giving 50 for action 15 through 59 for action
					// 24.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] , new float[]{plactn - 15 + 50 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						
						// Action 24 has no case here, so it spawns its effect without a sound.
						switch(plactn){
							case 15:
							case 17:
							case 18:
								soundM.sePlay(7 , 0.375f * Title_ButtonCtrl.sevol);
								break;
							case 16:
								soundM.sePlay(8 , 0.375f * Title_ButtonCtrl.sevol);
								break;
							case 19:
							case 20:
							case 21:
							case 22:
							case 23:
								soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
								break;
						}
					}
					
					// Actions 18, 22 and 23 end as soon as the player is at or below `pllandh *
					// 1.5f`, even with time left. `ply` is snapped to that height and both speeds
					// are zeroed.
					if((plactn == 18 || plactn == 22 || plactn == 23) && ply <= pllandh * 1.5f){
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						
						plcvx = 0;
						plcvy = 0;
					}else if(plactt <= 0){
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
								if(ply <= pllandh * 1.5f){
									plactn = 0;
								}else{
									plactn = 3;
								}
								break;
						}
						
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(plactn == 25){
					plactt--;
					
					// Action 25 spawns seven kind-19 effects at column 1, passing indices 0 to 6
					// as the first parameter.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						for(int I = 0; I < 7; I++){
							epEB.EffectBorn(plid , 19 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{I , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}
						
						soundM.sePlay(12 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(plactn == 26){
					plactt--;
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						epEB.EffectBorn(plid , 21 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[10]);
						
						soundM.sePlay(12 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(27 <= plactn && plactn < 29){
					plactt--;
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						epEB.EffectBorn(plid , 11 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{1 , plactn - 27 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						// The dash speed is `plh * (plactn - 26) * 2.5`, so 2.5 times `plh` for
						// action 27 and 5 times `plh` for action 28.
						plcvx = plh * (plactn - 26) * 2.5f;
						
						plhitt[1] = 0;
					}
					// Movement stops at tick column 0 minus column 1. For example, with 40 and 30
					// the dash runs from tick 30 down to tick 10, where `plcvx` and `plhitt[1]`
					// are reset.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						plcvx = 0;
						
						plhitt[1] = 1;
					}
					
					// While the speed still equals the dash value and the player is grounded, a
					// ground effect spawns every third tick, counted from one tick above the stop
					// tick.
					if(plcvx == plh * (plactn - 26) * 2.5f){
						if(ply <= pllandh * 1.5f){
							if((plactt - (Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 1)) % 3 == 0){
								epEB.EffectBorn(plid , 0 , plx , 0 , plz , 1 , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] - 0x5000 , new float[10]);
							}
						}
					}
					
					if(pltklf){
						// A landed hit (pltklf) cuts the timer to the recovery tick. The
						// recovery-tick check above has already run this frame, so the speed and
						// hit flag are cleared here instead.
						plactt = Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1];
						
						plcvx = 0;
						
						plhitt[1] = 1;
					}
					
					// At timeout the action becomes 0 on the ground or 3 in the air, and both
					// speeds are cleared.
					if(plactt <= 0){
						if(ply <= pllandh * 1.5f){
							plactn = 0;
						}else{
							plactn = 3;
						}
						
						plcvx = 0;
						plcvy = 0;
						plactt = 0;
						
						plhitt[1] = 1;
						
						// ColReset(0) is called only when the dash ends on its timer, not when a
						// hit (pltklf) cuts it short; the timer still runs out afterward.
						ColReset(0);
					}
				}else if(29 <= plactn && plactn < 32){
					plactt--;
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						epEB.EffectBorn(plid , 20 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{plactn - 29 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						
						soundM.sePlay(13 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
						
						ColReset(0);
					}
				}else if(34 <= plactn && plactn < 37){
					plactt--;
					
					// `plhitt[1]` is cleared on the tick one below column 0. Under `AttackSet`, a
					// newly started action's first decrement lands there, since the timer starts
					// at column 0 after `AttackSet` (see `Natsume`, action 29).
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
						plhitt[1] = 0;
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						epEB.EffectBorn(plid , 22 , plx , ply , plz , plh , 65535 , new float[]{Game_FinishJudge.fcolorlist[plid] , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						// The offset passed to `EffectHaveOS` is computed before `plh` is negated,
						// so it uses the same direction as the position jump below.
						epEB.EffectHaveOS(plid , (plactn - 33) * 96 * plh , 0 , 0);
						
						// The jump is `(plactn - 33) * 96` in the `plh` direction: 96, 192 or 288
						// for actions 34, 35 and 36. Negating `plh` afterward turns the player
						// around.
						plx += (plactn - 33) * 96 * plh;
						plh = -plh;
						
						soundM.sePlay(13 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					// This covers the 24 ticks from column 1 down to column 1 minus 23. Effects at
					// x offsets -8, 0 and +8 spawn whenever `plactt - column 1` is a multiple of
					// 9, which happens at column 1, column 1 - 9 and column 1 - 18.
					if(plactt > (Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 24) && Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						if((plactt - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]) % 9 == 0){
							for(int I = -1; I < 2; I++){
								epEB.EffectBorn(plid , 0 , plx + I * 8 , 0 , plz , 1 , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[10]);
							}
						}
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}
			}else{
				Piyo(plcn);
			}
			
			// Clearing `pltklf` only after an unfrozen update means a hit flag raised during
			// hit-stop is still seen once the freeze ends.
			pltklf = false;
		}
		
		
		// A dead player always gets 36. A stunned player (`plpiyoc > 0`) gets 32 unless the action
		// is 8 to 14, which keep their own cells.
		if(pldead){
			anic = 36;
		}else if(plpiyoc > 0 && !(8 <= plactn && plactn < 15)){
			anic = 32;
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
						// `anit` only advances outside hit-stop. `anit / 8` yields cell 4 for
						// `anit` 0 to 7 and cell 5 for 8 to 15.
						anit = (anit + 1) % 16;
					}
					anic = (int)(Mathf.Floor(anit / 8) + 4);
					break;
				case 3:
					anic = 6;
					break;
				case 4:
					// Action 4 shows cell 7 until `plactt` drops to 8, then cell 0.
					if(plactt <= 8){
						anic = 0;
					}else{
						anic = 7;
					}
					break;
				case 5:
				case 6:
					if(ply <= pllandh * 1.5f){
						anic = 0;
					}else{
						anic = 6;
					}
					break;
				case 7:
					anic = 22;
					break;
				case 8:
					anic = 32;
					break;
				case 9:
					anic = 33;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					if(ply <= pllandh * 1.5f){
						anic = 35;
					}else{
						anic = 34;
					}
					break;
				case 14:
					anic = 34;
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
					// For 19 to 26, the cell switches from the windup frame to the active frame
					// once `plactt` is at or below column 1.
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 13;
					}else{
						anic = 12;
					}
					break;
				case 20:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 14;
					}else{
						anic = 12;
					}
					break;
				case 21:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 16;
					}else{
						anic = 15;
					}
					break;
				case 22:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 18;
					}else{
						anic = 17;
					}
					break;
				case 23:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 19;
					}else{
						anic = 17;
					}
					break;
				case 24:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 21;
					}else{
						anic = 20;
					}
					break;
				case 25:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 24;
					}else{
						anic = 23;
					}
					break;
				case 26:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 29;
					}else{
						anic = 28;
					}
					break;
				case 27:
				case 28:
					// Cell 26 covers the moving part of the dash, from column 1 down to just above
					// the stop tick. Cell 25 covers up to six ticks before the start and six ticks
					// after the stop. Any other tick shows 6.
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt && plactt > Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						anic = 26;
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 6) >= plactt && plactt > (Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 6)){
						anic = 25;
					}else{
						anic = 6;
					}
					break;
				case 29:
				case 30:
				case 31:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 27;
					}else{
						anic = 15;
					}
					break;
				case 34:
				case 35:
				case 36:
					// Counting down, the cell is 1 before column 1. It is then 31 for ticks column
					// 1 down to column 1 - 11, then 30 for the next 12 ticks, then 0.
					if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 24) >= plactt){
						anic = 0;
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 12) >= plactt){
						anic = 30;
					}else if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 31;
					}else{
						anic = 1;
					}
					break;
				case 39:
					if(400 >= plactt){
						anic = 37;
					}else{
						// Above tick 400 the cell alternates between 37 and 38 every ten ticks,
						// counted from 480. For example, `plactt` 470 gives `(10 / 10) % 2 + 37 =
						// 38`.
						anic = ((480 - plactt) / 10) % 2 + 37;
					}
					break;
			}
		}
	}
	
	
	/// <summary>
	/// Per-frame update for a second character. It has the same freeze, death and stun routing as
	/// above but different special actions.
	/// </summary>
	private void Natsume(){
		if(plhstop <= 0){
			if(pldead){
				Dead(plcn);
			}else if(plpiyoc <= 0){
				Almighty(plcn);
				
				if(15 <= plactn && plactn < 25){
					plactt--;
					
					// Actions 20 to 22 spawn an extra kind-4 effect on the tick one below column
					// 0, with variant `plactn - 20 + 8`, giving 8, 9 or 10.
					if(20 <= plactn && plactn < 23){
						if(plactt == (Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1)){
							epEB.EffectBorn(plid , 4 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] , new float[]{plactn - 20 + 8 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}
					}
					
					// The effect variant is `plactn - 15 + 60`: 60 for action 15 through 69 for
					// action 24. Action 24 passes its color value reduced by `0xF000`.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						if(20 <= plactn && plactn < 23){
							epEB.EffectBorn(plid , 6 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] , new float[]{plactn - 15 + 60 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}else if(plactn == 24){
							epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] - 0xF000 , new float[]{plactn - 15 + 60 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}else{
							epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] , new float[]{plactn - 15 + 60 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}
						
						switch(plactn){
							case 15:
							case 17:
							case 18:
								soundM.sePlay(7 , 0.375f * Title_ButtonCtrl.sevol);
								break;
							case 16:
								soundM.sePlay(8 , 0.375f * Title_ButtonCtrl.sevol);
								break;
							case 19:
							case 20:
							case 21:
							case 22:
							case 23:
								soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
								break;
						}
					}
					
					if((plactn == 18 || plactn == 22 || plactn == 23) && ply <= pllandh * 1.5f){
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						
						plcvx = 0;
						plcvy = 0;
					}else if(plactt <= 0){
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
								if(ply <= pllandh * 1.5f){
									plactn = 0;
								}else{
									plactn = 3;
								}
								break;
						}
						
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(plactn == 25){
					plactt--;
					
					// Action 25 spawns its effects on the tick one below column 0: one kind-4
					// variant-11 effect and three kind-23 effects indexed 0 to 2. Its sound waits
					// until column 1.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
						epEB.EffectBorn(plid , 4 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{11 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						
						for(int I = 0; I < 3; I++){
							epEB.EffectBorn(plid , 23 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{I , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						}
					}
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(27 <= plactn && plactn < 29){
					plactt--;
					
					// Between column 1 and tick 16, every eighth tick counted from 15 spawns
					// effect 115. The second parameter is 0 on the ground and 1 in the air. The
					// third is `((plactt - 15) / 8 - 1) % 3`, so `plactt` 39 gives `(3 - 1) % 3 =
					// 2`.
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt && plactt > 15){
						if((plactt - 15) % 8 == 0){
							if(ply <= pllandh * 1.5f){
								epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{115 , 0 , ((int)(Mathf.Floor((plactt - 15) / 8)) - 1) % 3 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
							}else{
								epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{115 , 1 , ((int)(Mathf.Floor((plactt - 15) / 8)) - 1) % 3 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
							}
							
							soundM.sePlay(8 , 0.375f * Title_ButtonCtrl.sevol);
						}
					}
					
					// On the ground the speed steps down from 3 times `plh` to 2.25 at tick 15, to
					// 1.25 at tick 10, and to 0 at tick 5.
					if(ply <= pllandh * 1.5f){
						if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
							plcvx = plh * 3f;
						}
						
						if(plactt == 15){
							plcvx = plh * 2.25f;
						}
						if(plactt == 10){
							plcvx = plh * 1.25f;
						}
						if(plactt == 5){
							plcvx = 0;
						}
						
						if(plcvx == plh * 3f){
							if((plactt - 16) % 3 == 0){
								epEB.EffectBorn(plid , 0 , plx , 0 , plz , 1 , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] - 0x5000 , new float[10]);
							}
						}
					}else{
						// In the air the timer first jumps to column 1 + 3. After that, each tick
						// above 23 where `(plactt - 15) % 8 == 6` drops it 5 more. For example, at
						// 37 the timer goes to 32, so the next frame lands on 31, an effect tick,
						// making airborne effects three frames apart.
						if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
							plactt = Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 3;
						}
						
						if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt && plactt > 23){
							if((plactt - 15) % 8 == 6){
								plactt -= 5;
							}
						}
					}
					
					if(plactt <= 0){
						if(ply <= pllandh * 1.5f){
							plactn = 0;
						}else{
							plactn = 3;
						}
						
						plcvx = 0;
						plcvy = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(plactn == 26){
					plactt--;
					
					// Action 26 spawns kind-4 variant 12 on the tick one below column 0, then at
					// column 1 sets an upward speed of 1.5 with effect 68.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
						epEB.EffectBorn(plid , 4 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{12 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
					}
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						plcvy = 1.5f;
						
						epEB.EffectBorn(plid , 6 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{68 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						
						soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					// This landing check runs every tick, including the first, so action 26 only
					// continues while `ply` is above `pllandh * 1.5f`.
					if(ply <= pllandh * 1.5f){
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						
						plcvx = 0;
						plcvy = 0;
					}else if(plactt <= 0){
						plactn = 3;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}else if(plactn == 29){
					// The timer only advances on the ground, so action 29 holds its tick while
					// airborne.
					if(ply <= pllandh * 1.5f){
						plactt--;
					}
					
					// The speed is set to -7 only when `plcvy` is exactly 0 at column 1, so an
					// existing vertical speed blocks it.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] && plcvy == 0){
						plcvy = -7;
						
						epEB.EffectBorn(plid , 5 , plx , ply , plz , plh , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , plcn] , new float[]{116 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0});
						
						soundM.sePlay(7 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					// `plactt` is read from the row of whatever action `AttackSet` left in
					// `plactn`, so the timer matches the new action, not necessarily action 29.
					if(pltklf){
						AttackSet(plcn , 11 , false);
						
						plactt = Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0];
						
						plcvx = 0;
						plcvy = 0;
						
						plhitt[1] = 1;
						
						ColReset(0);
					}
					
					// Horizontal speed is cleared one tick after column 1.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 1){
						plcvx = 0;
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
						
						ColReset(0);
						
						soundM.sePlay(5 , 0.375f * Title_ButtonCtrl.sevol);
					}
				}else if(30 <= plactn && plactn < 32){
					// As with action 29, the timer only runs while grounded, so airborne frames
					// keep `plactt` at column 1 and take the `else` path below every frame.
					if(ply <= pllandh * 1.5f){
						plactt--;
					}
					
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						if(ply <= pllandh * 1.5f){
							plcvx = plh * 2f;
							// The launch gives vertical speed 4.5 for action 30 and 7 for action
							// 31, with forward speed 2 times `plh`.
							plcvy = (plactn - 30) * 2.5f + 4.5f;
							
							epEB.EffectBorn(plid , 0 , plx - 8 , 0 , plz , 1 , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] - 0x5000 , new float[10]);
							epEB.EffectBorn(plid , 0 , plx + 8 , 0 , plz , 1 , Game_EffectBorn.b_ecolor[Game_FinishJudge.area , 11] - 0x5000 , new float[10]);
							
							soundM.sePlay(4 , 0.375f * Title_ButtonCtrl.sevol);
							soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
						}else{
							// In the air, `plbtn[0,2]` and `plbtn[0,3]` nudge `plcvx` by 0.25 per
							// frame, clamped to the range -6 to 6.
							if(plbtn[0 , 2]){
								plcvx = Mathf.Max(-6f , plcvx - 0.25f);
							}else if(plbtn[0 , 3]){
								plcvx = Mathf.Min(6f , plcvx + 0.25f);
							}
							
							// `plbtn[1,4]` or `plbtn[1,5]` switches via `AttackSet`. The timer is
							// set to one below column 0 of the row for the resulting `plactn`.
							if(plbtn[1 , 4] || plbtn[1 , 5]){
								AttackSet(plcn , 14 , false);
								
								plactt = Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1;
								
								plcvy = 0;
								
								plhitt[1] = 1;
							}
						}
					}
					
					// Once the player is back down and the timer passes column 1, horizontal speed
					// is cleared.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 1){
						plcvx = 0;
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
						
						ColReset(0);
						
						soundM.sePlay(5 , 0.375f * Title_ButtonCtrl.sevol);
					}
				}else if(plactn == 37){
					plactt--;
					
					// Action 37 clears both `plhitt` entries on its first tick. Its speed is 2
					// times `plh`, rises to 4.75 at column 0 - 25, drops back to 2 at column 1 +
					// 12, and stops at column 1, where both entries are restored.
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 1){
						plhitt[0] = 0;
						plhitt[1] = 0;
						
						plcvx = plh * 2f;
						
						soundM.sePlay(9 , 0.375f * Title_ButtonCtrl.sevol);
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] - 24 - 1){
						plcvx = plh * 4.75f;
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 12){
						plcvx = plh * 2f;
					}
					if(plactt == Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1]){
						plhitt[0] = 1;
						plhitt[1] = 1;
						
						plcvx = 0;
						
						soundM.sePlay(5 , 0.375f * Title_ButtonCtrl.sevol);
					}
					
					if(plactt <= 0){
						plactn = 0;
						plactt = 0;
						
						plhitt[1] = 1;
					}
				}
			}else{
				Piyo(plcn);
			}
			
			pltklf = false;
		}
		
		
		// Here death shows 32 and stun shows 28, with actions 8 to 14 again exempt from the stun
		// cell.
		if(pldead){
			anic = 32;
		}else if(plpiyoc > 0 && !(8 <= plactn && plactn < 15)){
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
						anit = (anit + 1) % 16;
					}
					anic = (int)(Mathf.Floor(anit / 8) + 4);
					break;
				case 3:
					anic = 6;
					break;
				case 4:
					if(plactt <= 8){
						anic = 0;
					}else{
						// Action 4 loops cells 7 and 8 every six ticks over a 12-tick cycle until
						// `plactt` drops to 8.
						anit = (anit + 1) % 12;
						anic = (int)(Mathf.Floor(anit / 6) + 7);
					}
					break;
				case 5:
				case 6:
					if(ply <= pllandh * 1.5f){
						anic = 0;
					}else{
						anic = 6;
					}
					break;
				case 7:
					anic = 21;
					break;
				case 8:
					anic = 28;
					break;
				case 9:
					anic = 29;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					if(ply <= pllandh * 1.5f){
						anic = 31;
					}else{
						anic = 30;
					}
					break;
				case 14:
					anic = 30;
					break;
				case 15:
					anic = 9;
					break;
				case 16:
					anic = 10;
					break;
				case 17:
					anic = 11;
					break;
				case 18:
					anic = 12;
					break;
				case 19:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 14;
					}else{
						anic = 13;
					}
					break;
				case 20:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 15;
					}else{
						anic = 13;
					}
					break;
				case 21:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 17;
					}else{
						anic = 16;
					}
					break;
				case 22:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 19;
					}else{
						anic = 18;
					}
					break;
				case 23:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 20;
					}else{
						anic = 18;
					}
					break;
				case 24:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 13;
					}else{
						anic = 15;
					}
					break;
				case 25:
					if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 4) >= plactt){
						anic = 13;
					}else if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 15;
					}else{
						anic = 22;
					}
					break;
				case 26:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 19;
					}else{
						anic = 18;
					}
					break;
				case 27:
				case 28:
					// At or below tick 15 the cell is 22 on the ground or 18 in the air. Above
					// column 1 it loops 7 and 8. In between, the ground loop shows 24 then 23
					// every four ticks, and the air loop shows 24, 24, 23.
					if(15 >= plactt){
						if(ply <= pllandh * 1.5f){
							anic = 22;
						}else{
							anic = 18;
						}
					}else if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] < plactt){
						anit = (anit + 1) % 12;
						anic = (int)(Mathf.Floor(anit / 6) + 7);
					}else{
						if(ply <= pllandh * 1.5f){
							if(plhstop <= 0){
								anit = (anit + 1) % 8;
							}
							anic = 24 - (int)(Mathf.Floor(anit / 4));
						}else{
							if(plhstop <= 0){
								anit = (anit + 1) % 3;
							}
							anic = 24 - (int)(Mathf.Floor(anit / 2));
						}
					}
					break;
				case 29:
					// Counting down, the cell is 27 above column 1 - 8, then 26 for ticks column 1
					// - 8 down to column 1 - 15, then 6 from column 1 - 16 on.
					if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 16) >= plactt){
						anic = 6;
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 8) >= plactt){
						anic = 26;
					}else{
						anic = 27;
					}
					break;
				case 30:
				case 31:
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] == plactt){
						anit = (anit + 1) % 16;
						// While held at column 1, `anit` cycles over 16. `anit` 0-3 gives 25, 4-7
						// gives 26, 8-11 gives 325, and 12-15 gives 326.
						anic = (int)(Mathf.Floor(anit / 8) * 300 + Mathf.Floor(anit / 4) % 2 + 25);
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 16) >= plactt){
						anic = 6;
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] - 8) >= plactt){
						anic = 26;
					}else{
						anic = 27;
					}
					break;
				case 37:
					// At or below column 1 the sprite is fully opaque white. From column 1 + 12
					// down to column 1 + 1, `UTcol` rises from 1/12 to 1.
					if(Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] >= plactt){
						anic = 22;
						
						plSR.color = new Color(1f , 1f , 1f , 1f);
					}else if((Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 12) >= plactt){
						anit = (anit + 1) % 12;
						anic = (int)(Mathf.Floor(anit / 6) + 7);
						
						var UTcol = Mathf.Min(1f , (Game_PlayerBorn.noratktime[plcn , plactn - 15 , 1] + 12 - plactt + 1f) / 12f);
						plSR.color = new Color(UTcol , UTcol , UTcol , UTcol);
					}else{
						anit = (anit + 1) % 12;
						anic = (int)(Mathf.Floor(anit / 6) + 7);
						
						// On the first tick (column 0 - 1), `UTcol` is `24 / 24 = 1`. It falls by
						// 1/24 per tick and is clamped at 0. All four color channels take the same
						// value.
						var UTcol = Mathf.Max(0 , (plactt - Game_PlayerBorn.noratktime[plcn , plactn - 15 , 0] + 24 + 1f) / 24f);
						plSR.color = new Color(UTcol , UTcol , UTcol , UTcol);
					}
					break;
				case 39:
					// Action 39 shows cell 33 above tick 460 and 34 from there down.
					if(460 >= plactt){
						anic = 34;
					}else{
						anic = 33;
					}
					break;
			}
		}
	}
}
