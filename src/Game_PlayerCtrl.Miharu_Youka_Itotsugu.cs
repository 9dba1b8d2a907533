/*
 * Advances one player's move state for one call and then picks that player's animation pose, in
 * three near-identical routines that differ in their move sets, effect numbers and pose numbers.
 * When plhstop is above zero, the logic half is skipped, so timers, effects and pltklf freeze, but
 * anic is still recomputed. Otherwise a dead player goes to Dead, a player with plpiyoc at zero or
 * below goes through Almighty and then the attack block for the current plactn, and any other
 * player goes to Piyo. Each attack block counts plactt down and fires effects and sounds when
 * plactt matches the frames in Game_PlayerBorn.noratktime row plactn - 15. When the move expires,
 * the block returns plactn to 0, 1 or 3 and sets plhitt[1] to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour {
	
	/// <summary>
	/// Has attack blocks for moves 15–25, 27–31 and 33–37; any other plactn gets no timer update
	/// from this method.
	/// </summary>
	void Miharu ()
	{
		// Only the logic half is gated on hitstop, so the pose selection below still runs while
		// plhstop is positive.
		if (plhstop <= 0) {
			if (pldead) {
				Dead(plcn);
			}
			else if (plpiyoc <= 0) {
				// Almighty runs before the move block, so any change it makes to plactn or plactt
				// is already seen by the blocks below in the same call.
				Almighty(plcn);
				// Loop counter, used only by the 30–31 block.
				int i;
				// Moves 15–24 use table rows 0–9. The same block appears in Youka and Itotsugu,
				// with only the effect offset changed.
				if ((15 <= plactn) && (plactn < 25)) {
					plactt--;			//攻撃中のタイマー
					// noratktime[..., 1] acts as the hit frame. Because plactt was decremented
					// just before, the effect and sound fire on the single call where the
					// countdown equals that value.
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// The first value of the last effect parameter is the move index offset by
						// 20 for this fighter (30 and 40 in the other two), so move 17 sends 22.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[]{plactn - 15 + 20, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						// Sound clip by move: 15, 17 and 18 use 7; 16 uses 8; 19–23 use 9; move 24
						// plays none.
						switch (plactn) {
						case 15:
						case 17:
						case 18:
							soundM.sePlay(7, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 16:
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 19:
						case 20:
						case 21:
						case 22:
						case 23:
							soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
							break;
						}
					}
					// Moves 18, 22 and 23 end as soon as ply is at or below pllandh * 1.5,
					// whatever plactt is. ply is snapped to that height, both velocities are
					// zeroed and plactn becomes 0.
					if (((plactn == 18) || (plactn == 22) || (plactn == 23)) && (ply <= pllandh * 1.5f)) {
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						plcvx = 0;
						plcvy = 0;
					}
					else if (plactt <= 0) {
						// The follow-up state depends on the move: 15, 16, 19 and 20 go to 0; 17
						// and 21 go to 1; 18, 22 and 23 go to 3. Move 24 goes to 0 on the ground
						// or 3 in the air; for example, move 24 ending with ply above pllandh *
						// 1.5 becomes 3.
						switch (plactn) {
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
							if (ply <= pllandh * 1.5f) {
								plactn = 0;
							}
							else {
								plactn = 3;
							}
							break;
						}
						plactt = 0;										//攻撃終了
						// An attack that times out sets plhitt[1] back to 1; the landing cancel
						// above leaves it as it is.
						plhitt[1] = 1;
					}
				}
				else if ((plactn == 25) || (plactn == 29) || (plactn == 33) || (plactn == 37)) {
					// Moves 25, 29, 33 and 37 share this block. (plactn - 25) / 4 maps them to 0,
					// 1, 2 and 3, so move 33 sends 2 to effect type 4 and 22 to effect type 6.
					plactt--;			//攻撃中のタイマー
					// Type 4 fires on the attack's first frame, because plactt is
					// decremented before this comparison. If the timer starts at
					// noratktime[...,0], it equals that value minus 1 on the first frame.
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						epEB.EffectBorn(plid, 4, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{(plactn - 25) / 4, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
					}
					// Every move in this group plays clip 9 on its hit frame.
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						epEB.EffectBorn(plid, 6, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{(plactn - 25) / 4 + 20, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					// Move 37 is the only one in this group with a landing cancel. It snaps and
					// zeroes velocities like 18, 22 and 23 above, and also leaves plhitt[1]
					// untouched.
					if ((plactn == 37) && (ply <= pllandh * 1.5f)) {
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						plcvx = 0;
						plcvy = 0;
					}
					else if (plactt <= 0) {
						// Timeout: 25 and 29 go to 0, 33 goes to 1 and 37 goes to 3.
						switch (plactn) {
						case 25:
						case 29:
							plactn = 0;
							break;
						case 33:
							plactn = 1;
							break;
						case 37:
							plactn = 3;
							break;
						}
						plactt = 0;										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((27 <= plactn) && (plactn < 29)) {
					// Moves 27 and 28 send plactn - 27 (0 or 1) in the second parameter of effect
					// 11, and plactn - 27 + 4 (4 or 5) to the startup effect.
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						epEB.EffectBorn(plid, 4, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 27 + 4, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						epEB.EffectBorn(plid, 11, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{0, plactn - 27, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// Dash speed steps down 4 → 3 → 1.5 → 0 times plh (facing) at fixed timer
						// values. These values assume the hit frame is above 23.
						plcvx = plh * 4;
					}
					if (plactt == 23) {
						plcvx = plh * 3;
					}
					if (plactt == 17) {
						plcvx = plh * 1.5f;
					}
					if (plactt == 11) {
						plcvx = 0;
					}
					// While the speed is still plh * 4, a distortion effect spawns at height 0
					// with facing 1 on plactt values 24 + 3k. Example: with the hit frame at 30,
					// it fires at 30, 27 and 24, then plactt 23 lowers the speed before this
					// check.
					if ((plcvx == plh * 4) && ((plactt - 24) % 3 == 0)) {
						epEB.EffectBorn(plid, 0, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11] - 0x5000, new float[10]);//ダッシュ歪みエフェクト
					}
					// Each time pltklf is set, the timer jumps to 23 and the speed to plh * 3. The
					// next call decrements to 22 without passing the 23 branch, and the speed
					// holds until plactt 17.
					if (pltklf) {
						plactt = 23;
						plcvx = plh * 3;
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((30 <= plactn) && (plactn < 32)) {
					// Moves 30 and 31 spawn three type-12 effects on the hit frame, numbered by i
					// = 0..2, with plactn - 30 as the first parameter and clip 12.
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						epEB.EffectBorn(plid, 4, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{6, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						for (i = 0; i < 3; i++) {
							epEB.EffectBorn(plid, 12, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 30, i, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						}
						soundM.sePlay(12, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((34 <= plactn) && (plactn < 37)) {
					// Moves 34–36 give their startup effect the fixed parameters 7 and 1, and send
					// plactn - 34 (0–2) to effect 13.
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						epEB.EffectBorn(plid, 4, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{7, 1, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						epEB.EffectBorn(plid, 13, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 34, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
			}
			else {
				Piyo(plcn);
			}
			// pltklf is cleared after the logic half, so it affects only the call that saw it.
			// During hitstop it is not cleared and survives until plhstop reaches zero.
			pltklf = false;
		}
		// Death wins first. Stun (plpiyoc of 1 or more) then overrides plactn below 8 or at 15 and
		// above, so states 8–14 keep their own poses while stunned.
		if (pldead) {
			anic = 33;
		}
		else if (1 <= plpiyoc && ((plactn < 8) || (15 <= plactn))) {
			anic = 29;
		}
		else {
			// anic indices apply to this routine only; the same plactn maps to other indices in
			// Youka and Itotsugu.
			switch (plactn) {
			case 0:
				if (plgua) {
					anic = 1;
				}
				else {
					anic = 0;
				}
				break;
			case 1:
				if (plgua) {
					anic = 3;
				}
				else {
					anic = 2;
				}
				break;
			case 2:
				if (plhstop <= 0) {
					// anit advances only outside hitstop and wraps at 16. anit / 8 floors to 0 for
					// 0–7 and 1 for 8–15, giving poses 4 and 5.
					anit = (anit + 1) % 16;
				}
				anic = Mathf.FloorToInt(anit / 8) + 4;
				break;
			case 3:
				anic = 6;
				break;
			case 4:
				// State 4 shows pose 7 until plactt falls to 8, then pose 0.
				if (plactt <= 8) {
					anic = 0;
				}
				else {
					anic = 7;
				}
				break;
			case 5:
			case 6:
				if (ply <= pllandh * 1.5f) {
					anic = 0;
				}
				else {
					anic = 6;
				}
				break;
			case 7:
				anic = 22;
				break;
			case 8:
				anic = 29;
				break;
			case 9:
				anic = 30;
				break;
			case 10:
			case 11:
			case 12:
			case 13:
				if (ply <= pllandh * 1.5f) {
					anic = 32;
				}
				else {
					anic = 31;
				}
				break;
			case 14:
				anic = 31;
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
				// Attack poses switch from the windup pose to the strike pose once plactt reaches
				// the hit frame. Because the test uses >=, the hit frame itself already shows the
				// strike pose.
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 13;
				}
				else {
					anic = 12;
				}
				break;
			case 20:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 12;
				}
				break;
			case 21:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 16;
				}
				else {
					anic = 15;
				}
				break;
			case 22:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 18;
				}
				else {
					anic = 17;
				}
				break;
			case 23:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 19;
				}
				else {
					anic = 17;
				}
				break;
			case 24:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 21;
				}
				else {
					anic = 20;
				}
				break;
			case 25:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 24;
				}
				else {
					anic = 23;
				}
				break;
			case 27:
			case 28:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 12;
				}
				break;
			case 29:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 21;
				}
				else {
					anic = 20;
				}
				break;
			case 30:
			case 31:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 12;
				}
				break;
			case 33:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 26;
				}
				else {
					anic = 25;
				}
				break;
			case 34:
			case 35:
			case 36:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 24;
				}
				else {
					anic = 23;
				}
				break;
			case 37:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 28;
				}
				else {
					anic = 27;
				}
				break;
			// State 39 uses a fixed threshold of 450 instead of the table: pose 34 above it, 35 at
			// or below it.
			case 39:
				if (450 >= plactt) {
					anic = 35;
				}
				else {
					anic = 34;
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Same structure as Miharu, with effect offset 30 for moves 15–24 and attack blocks for 25,
	/// 27–31 and 35–36.
	/// </summary>
	void Youka ()
	{
		if (plhstop <= 0) {
			if (pldead) {
				Dead(plcn);
			}
			else if (plpiyoc <= 0) {
				Almighty(plcn);
				int i;
				if ((15 <= plactn) && (plactn < 25)) {
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// Offset 30 here, so move 17 sends 32.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[]{plactn - 15 + 30, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						switch (plactn) {
						case 15:
						case 17:
						case 18:
							soundM.sePlay(7, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 16:
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 19:
						case 20:
						case 21:
						case 22:
						case 23:
							soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
							break;
						}
					}
					if (((plactn == 18) || (plactn == 22) || (plactn == 23)) && (ply <= pllandh * 1.5f)) {
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						plcvx = 0;
						plcvy = 0;
					}
					else if (plactt <= 0) {
						switch (plactn) {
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
							if (ply <= pllandh * 1.5f) {
								plactn = 0;
							}
							else {
								plactn = 3;
							}
							break;
						}
						plactt = 0;										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if (plactn == 25) {
					// Move 25 fires three type-14 effects (i = 0..2) on its first decremented
					// frame instead of the hit frame. The hit frame only plays clip 8.
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						for (i = 0; i < 3; i++) {
							epEB.EffectBorn(plid, 14, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{i, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						}
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((27 <= plactn) && (plactn < 29)) {
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// Moves 27 and 28 send 0 or 1 to effect 15 and play clip 8.
						epEB.EffectBorn(plid, 15, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 27, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((29 <= plactn) && (plactn < 32)) {
					// Moves 29–31 send plactn - 29 (0–2) to effect 16 and play clip 13.
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						epEB.EffectBorn(plid, 16, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 29, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(13, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((35 <= plactn) && (plactn < 37)) {
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// plhitt[1] drops to 0 on the hit frame and returns to 1 at plactt 20 or
						// on timeout. Example: with the hit frame at 40, it is 0 from plactt 40
						// down to 21.
						plhitt[1] = 0;
						// Sixteen type-17 effects, each given plactn - 35 and its own index i.
						for (i = 0; i < 16; i++) {
							epEB.EffectBorn(plid, 17, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 35, i, 0, 0, 0, 0, 0, 0, 0, 0});
						}
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt == 20) {
						plhitt[1] = 1;
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
			}
			else {
				Piyo(plcn);
			}
			pltklf = false;
		}
		if (pldead) {
			anic = 33;
		}
		else if (1 <= plpiyoc && ((plactn < 8) || (15 <= plactn))) {
			anic = 29;
		}
		else {
			switch (plactn) {
			case 0:
				if (plgua) {
					anic = 1;
				}
				else {
					anic = 0;
				}
				break;
			case 1:
				if (plgua) {
					anic = 3;
				}
				else {
					anic = 2;
				}
				break;
			case 2:
				if (plhstop <= 0) {
					anit = (anit + 1) % 16;
				}
				anic = Mathf.FloorToInt(anit / 8) + 4;
				break;
			case 3:
				anic = 6;
				break;
			case 4:
				if (plactt <= 8) {
					anic = 0;
				}
				else {
					anic = 7;
				}
				break;
			case 5:
			case 6:
				if (ply <= pllandh * 1.5f) {
					anic = 0;
				}
				else {
					anic = 6;
				}
				break;
			case 7:
				// State 7 uses pose 20 here instead of 22.
				anic = 20;
				break;
			case 8:
				anic = 29;
				break;
			case 9:
				anic = 30;
				break;
			case 10:
			case 11:
			case 12:
			case 13:
				if (ply <= pllandh * 1.5f) {
					anic = 32;
				}
				else {
					anic = 31;
				}
				break;
			case 14:
				anic = 31;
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
			// Moves 19 and 24 share poses in this routine.
			case 24:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 13;
				}
				else {
					anic = 12;
				}
				break;
			case 20:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 12;
				}
				break;
			case 21:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 16;
				}
				else {
					anic = 15;
				}
				break;
			case 22:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 18;
				}
				else {
					anic = 17;
				}
				break;
			case 23:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 19;
				}
				else {
					anic = 17;
				}
				break;
			case 25:
				// The poses run 21, 22, 23, 21 as plactt passes the hit frame: 22 from the hit frame
				// down to 4 frames after it, 23 down to 10 frames after it, then back to 21.
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] - 10 >= plactt) {
					anic = 21;
				}
				else if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] - 4 >= plactt) {
					anic = 23;
				}
				else if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 22;
				}
				else {
					anic = 21;
				}
				break;
			case 27:
			case 28:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 25;
				}
				else {
					anic = 24;
				}
				break;
			case 29:
			case 30:
			case 31:
				// Moves 29–31 show pose 21 until five frames before the hit frame, pose 22 for
				// those five frames, and pose 23 from the hit frame on.
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 23;
				}
				else if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] + 5 >= plactt) {
					anic = 22;
				}
				else {
					anic = 21;
				}
				break;
			case 35:
			case 36:
				// Pose 26 holds once plactt is 20 or less. Before that, anit wraps at 18 and the
				// pose ping-pongs 26, 27, 28, 28, 27, 26, three values of anit each.
				if (20 >= plactt) {
					anic = 26;
				}
				else {
					if (plhstop <= 0) {
						anit = (anit + 1) % 18;
					}
					if (anit < 9) {
						anic = Mathf.FloorToInt(anit / 3) + 26;
					}
					else {
						anic = 2 - Mathf.FloorToInt((anit - 9) / 3) + 26;
					}
				}
				break;
			case 39:
				if (390 >= plactt) {
					anic = 35;
				}
				else {
					// Above 390, the pose alternates between 34 and 35 every 15 frames counted
					// from 480: plactt 480–466 gives 34 and 465–451 gives 35.
					anic = Mathf.FloorToInt((480 - plactt) / 15) % 2 + 34;
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the other two routines, with effect offset 40 and attack blocks for 25,
	/// 27–28 and 30–33. No block here spawns effects in a loop.
	/// </summary>
	void Itotsugu ()
	{
		if (plhstop <= 0) {
			if (pldead) {
				Dead(plcn);
			}
			else if (plpiyoc <= 0) {
				Almighty(plcn);
				if ((15 <= plactn) && (plactn < 25)) {
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[]{plactn - 15 + 40, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						switch (plactn) {
						case 15:
						case 17:
						case 18:
							soundM.sePlay(7, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 16:
							soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
							break;
						case 19:
						case 20:
						case 21:
						case 22:
						case 23:
							soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
							break;
						}
					}
					if (((plactn == 18) || (plactn == 22) || (plactn == 23)) && (ply <= pllandh * 1.5f)) {
						plactn = 0;
						plactt = 0;
						ply = pllandh * 1.5f;
						plcvx = 0;
						plcvy = 0;
					}
					else if (plactt <= 0) {
						switch (plactn) {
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
							if (ply <= pllandh * 1.5f) {
								plactn = 0;
							}
							else {
								plactn = 3;
							}
							break;
						}
						plactt = 0;										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if (plactn == 25) {
					plactt--;			//攻撃中のタイマー
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// Move 25 holds plhitt[1] at 0 from the hit frame until plactt 14.
						plhitt[1] = 0;
						epEB.EffectBorn(plid, 18, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[10]);
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt == 14) {
						plhitt[1] = 1;
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((27 <= plactn) && (plactn < 29)) {
					plactt--;			//攻撃中のタイマー
					if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] == plactt) {
						// Effect 5 receives 112 + (plactn - 27), so move 27 sends 112 and move 28
						// sends 113.
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{plactn - 27 + 112, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					// Full speed is set when plactt equals noratktime[..., 0] - 1, not on the hit
					// frame. It then steps down at 18, 12 and 6.
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 0] - 1) {
						plcvx = plh * 4;
					}
					if (plactt == 18) {
						plcvx = plh * 3;
					}
					if (plactt == 12) {
						plcvx = plh * 1.5f;
					}
					if (plactt == 6) {
						plcvx = 0;
					}
					// Distortion spawns on plactt values 19 + 3k while the speed is still plh * 4.
					// The step to plh * 3 at 18 runs before this check.
					if ((plcvx == plh * 4) && ((plactt - 19) % 3 == 0)) {
						epEB.EffectBorn(plid, 0, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11] - 0x5000, new float[10]);//ダッシュ歪みエフェクト
					}
					// Each time pltklf is set, the timer jumps to 18 and the speed to plh * 3.
					if (pltklf) {
						plactt = 18;
						plcvx = plh * 3;
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((30 <= plactn) && (plactn < 32)) {
					plactt--;			//攻撃中のタイマー
					// Moves 30–31 repeat effect 10 and clip 11 from the hit frame down, on plactt
					// above 18 that is 18 plus a multiple of 8. Example: with the hit frame at 40,
					// they fire at 34 and 26.
					if ((Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) && (plactt > 18) && ((plactt - 18) % 8 == 0)) {
						epEB.EffectBorn(plid, 10, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{1, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(11, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						plactn = 0;
						plactt = 0; 										//攻撃終了
						plhitt[1] = 1;
					}
				}
				else if ((32 <= plactn) && (plactn < 34)) {
					// For moves 32–33 the countdown stops once plactt equals the hit frame minus
					// 1, and plactt holds at that value from then on.
					if (plactt != Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] - 1) {
						plactt--;			//攻撃中のタイマー
					}
					if (plactt == Game_PlayerBorn.noratktime[plcn, plactn - 15, 1]) {
						// Launch speed is plh * 4 for move 32 and plh * 8 for move 33, with plcvy
						// set to -3.75.
						plcvx = plh * (plactn - 31) * 4;
						plcvy = -3.75f;
						epEB.EffectBorn(plid, 5, plx, ply, plz, plh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, plcn], new float[]{114, 0, 0, 0, 0, 0, 0, 0, 0, 0});//攻撃エフェクト
						soundM.sePlay(9, 0.375f * Title_ButtonCtrl.sevol);
					}
					if (plactt <= 0) {
						// The move ends only on or below the landing height, or when pltklf is
						// set, and goes to state 3. It bounces back at walkspeed[7] against plh
						// with plcvy 4.5, and snaps ply only in the landing case.
						if ((ply <= pllandh * 1.5f) || pltklf) {
							plactn = 3;
							plactt = 0;
							if (ply <= pllandh * 1.5f) {
								ply = pllandh * 1.5f;
							}
							plcvx = Game_PlayerBorn.walkspeed[7] * -plh;
							plcvy = 4.5f;
							plhitt[1] = 1;
						}
					}
				}
			}
			else {
				Piyo(plcn);
			}
			pltklf = false;
		}
		// This routine uses its own pose numbering: 30 for dead and 26 for stun.
		if (pldead) {
			anic = 30;
		}
		else if (1 <= plpiyoc && ((plactn < 8) || (15 <= plactn))) {
			anic = 26;
		}
		else {
			switch (plactn) {
			case 0:
				if (plgua) {
					anic = 1;
				}
				else {
					anic = 0;
				}
				break;
			case 1:
				if (plgua) {
					anic = 3;
				}
				else {
					anic = 2;
				}
				break;
			case 2:
				if (plhstop <= 0) {
					anit = (anit + 1) % 16;
				}
				anic = Mathf.FloorToInt(anit / 8) + 4;
				break;
			case 3:
				anic = 6;
				break;
			case 4:
				if (plactt <= 8) {
					anic = 0;
				}
				else {
					anic = 7;
				}
				break;
			case 5:
			case 6:
				if (ply <= pllandh * 1.5f) {
					anic = 0;
				}
				else {
					anic = 6;
				}
				break;
			case 7:
				anic = 20;
				break;
			case 8:
				anic = 26;
				break;
			case 9:
				anic = 27;
				break;
			case 10:
			case 11:
			case 12:
			case 13:
				if (ply <= pllandh * 1.5f) {
					anic = 29;
				}
				else {
					anic = 28;
				}
				break;
			case 14:
				anic = 28;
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
			case 24:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 13;
				}
				else {
					anic = 12;
				}
				break;
			case 20:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 12;
				}
				break;
			case 21:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 16;
				}
				else {
					anic = 15;
				}
				break;
			case 22:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 18;
				}
				else {
					anic = 17;
				}
				break;
			case 23:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 19;
				}
				else {
					anic = 17;
				}
				break;
			case 25:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 21;
				}
				else {
					anic = 12;
				}
				break;
			case 27:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 13;
				}
				else {
					anic = 22;
				}
				break;
			case 28:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 14;
				}
				else {
					anic = 22;
				}
				break;
			case 30:
			case 31:
				// Moves 30–31 show pose 23 before the hit frame and at plactt 18 or less. In
				// between, anit wraps at 8 and gives poses 24 and 25, four values each.
				if ((18 >= plactt) || (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] < plactt)) {
					anic = 23;
				}
				else {
					if (plhstop <= 0) {
						anit = (anit + 1) % 8;
					}
					anic = Mathf.FloorToInt(anit / 4) + 24;
				}
				break;
			case 32:
			case 33:
				if (Game_PlayerBorn.noratktime[plcn, plactn - 15, 1] >= plactt) {
					anic = 19;
				}
				else {
					anic = 17;
				}
				break;
			case 39:
				// The state 39 threshold is 460 here.
				if (460 >= plactt) {
					anic = 32;
				}
				else {
					anic = 31;
				}
				break;
			}
		}
	}
}
