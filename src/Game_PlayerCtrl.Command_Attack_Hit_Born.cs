/*
 * Runs one fighter's input, attack and hit logic on fields shared by the partial class.
 * CommandCtrl turns button rows in plbtn into one-shot command flags in plcmd, keeping a progress
 * count and a 20-step timeout per command in plcmdi. AttackSet spends magic, picks an action
 * number and a hurt box. The 2D trigger callbacks push overlapping fighters apart and turn effect
 * contacts into healing, guard chip damage, combo-scaled damage, stun or knockdown. PBorn must run
 * first: it finds the scene components, resets all state, places the fighter and calls ColReset,
 * which the other methods use to resize the BoxCollider2D.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// プレイヤー操作スクリプト
/// </summary>
public partial class Game_PlayerCtrl : MonoBehaviour
{
    /// <summary>コマンド入力を確認する</summary>
    private void CommandCtrl()
    {
        //いったん全リセット
        for (int i = 0; i < 16; i++)
        { plcmd[i] = false; }

        // Each command keeps its progress in plcmdi[i,0] and a countdown in plcmdi[i,1]. Commands
        // 0, 1 and 3 are read only for character 9, and commands 8 to 10 are skipped for it. A
        // skipped command is passed over before its timer step, so its counters stay frozen rather
        // than timing out.
        for (int i = 0; i < 16; i++)
        {
            //キャラによって受け付けないコマンドは飛ばす
            if ((i == 0 || i == 1 || i == 3) && plcn != 9 ||
                8 <= i && i < 11 && plcn == 9)
            { continue; }

            //タイマーカウント
            if (plcmdi[i, 1] <= 0)
            { plcmdi[i, 0] = 0; }
            else { plcmdi[i, 1]--; }

            // Every accepted press sets the countdown to 20, so the next step must come within 20
            // calls; once the countdown reaches 0 the progress drops back to 0. A completed
            // command clears all flags first, so if several finish in the same call only the
            // highest index stays true.
            switch (i)
            {
                case 0:   //暗転
                    // Two presses of button 0 in row 1 of plbtn complete this, the second within
                    // the 20-call window of the first.
                    if (plbtn[1, 0])
                    { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }

                    if (plcmdi[i, 0] == 2)
                    {
                        // Clearing every flag, including ones set earlier in this loop, leaves at
                        // most one command true per call.
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        // Progress and timer are zeroed so that a third press starts a new count
                        // instead of firing again.
                        plcmdi[i, 0] = 0;
                        plcmdi[i, 1] = 0;
                    }
                    break;

                case 1:   //穿狼波
                    // Same double-press rule as command 0, on button 1.
                    if (plbtn[1, 1])
                    { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }

                    if (plcmdi[i, 0] == 2)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i, 0] = 0;
                        plcmdi[i, 1] = 0;
                    }
                    break;

                case 2:   //瞬念
                    // For character 9 in the air (height above pllandh * 1.5, the ground level
                    // PBorn sets), the accepted button depends on facing: button 3 when plh is 1,
                    // otherwise button 2. On the ground, or for any other character, either button
                    // counts.
                    if (plcn == 9 && ply > (pllandh * 1.5f))    //空中時
                    {
                        if (plh == 1)
                        { if (plbtn[1,3])
                            { plcmdi[i,0]++;  plcmdi[i,1] = 20; }}
                        else
                        { if (plbtn[1,2])
                            { plcmdi[i,0]++;  plcmdi[i,1] = 20; }}
                    }
                    else
                    {
                        if (plbtn[1,2] || plbtn[1,3])
                        { plcmdi[i,0]++;  plcmdi[i,1] = 20; }
                    }

                    if (plcmdi[i,0] == 2)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                // Mirror of command 2's air rule, used on the ground as well: button 2 when plh is
                // 1, button 3 otherwise, pressed twice.
                case 3:   //逆念
                    //それぞれ入力方向が違う
                    if (plh == 1)
                    { if (plbtn[1,2])
                        { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }}
                    else
                    { if (plbtn[1,3])
                        { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }}

                    if (plcmdi[i,0] == 2)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                case 4:   //開く
                    //片方ずつの入力がある
                    if ((plbtn[0, 5] && plbtn[1, 4]) ||
                        (plbtn[0, 4] && plbtn[1, 5]))
                    { plcmdi[i,0]++;  plcmdi[i,1] = 20; }

                    // Buttons 4 and 5 must come together, one seen in row 0 and the other in row 1
                    // in the same call, so a single match completes it at a count of 1.
                    if (plcmdi[i,0] == 1)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                //共通コマンド
                case 5:  case 6:  case 7:   //A・B・C
                    // Three steps tracked in plcmdi[i,0]: button 1, then button 2 or 3, then the
                    // final button 6 - i + 5. That gives button 6 for command 5, 5 for command 6
                    // and 4 for command 7. A press that does not match the current step is ignored
                    // while the timer keeps running.
                    switch (plcmdi[i, 0])
                    {
                        case 0:
                            if (plbtn[1, 1])
                            { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 1:
                            if (plbtn[1, 2] || plbtn[1, 3])
                            { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 2:
                            // Example: i = 6 gives 6 - 6 + 5 = 5.
                            if (plbtn[1, 6 - i + 5])
                            { plcmdi[i, 0]++;  plcmdi[i, 1] = 20; }
                            break;
                    }
                    if (plcmdi[i,0] == 3)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                case 8:  case 9:  case 10:   //AA・BB・CC
                    // Button 1 twice, then the final button 6 - i + 8: button 6 for command 8, 5
                    // for 9 and 4 for 10.
                    switch (plcmdi[i, 0])
                    {
                        case 0:
                            if (plbtn[1, 1])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 1:
                            if (plbtn[1, 1])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 2:
                            if (plbtn[1, 6 - i + 8])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;
                    }

                    if (plcmdi[i,0] == 3)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                case 11: case 12: case 13:   //ABC
                    // Button 1, then button 0, then 6 - i + 11: button 6 for command 11, 5 for 12
                    // and 4 for 13.
                    switch (plcmdi[i, 0])
                    {
                        case 0:
                            if (plbtn[1, 1])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 1:
                            if (plbtn[1, 0])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;

                        case 2:
                            if (plbtn[1, 6 - i + 11])
                            { plcmdi[i,0]++;  plcmdi[i, 1] = 20; }
                            break;
                    }

                    if (plcmdi[i,0] == 3)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                        plcmdi[i,0] = 0;
                        plcmdi[i,1] = 0;
                    }
                    break;

                case 14:   //転身
                    if (plbtn[1, 5])
                    {
                        // Each press of button 5 adds one, capped at 3, and refreshes the timer.
                        plcmdi[i,0] = Mathf.Min(3,plcmdi[i,0] + 1);
                        plcmdi[i,1] = 20;
                    }

                    // Unlike the other commands, the counters are not reset on completion. The
                    // flag is therefore set again on every call until 20 calls pass without a
                    // press, and then the timer drops the count to 0.
                    if (plcmdi[i,0] == 3)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                    }
                    break;

                case 15:   //結
                    // Same held-count rule as command 14, on button 4.
                    if (plbtn[1, 4])
                    {
                        plcmdi[i,0] = Mathf.Min(3,plcmdi[i,0] + 1);
                        plcmdi[i,1] = 20;
                    }

                    if (plcmdi[i,0] == 3)
                    {
                        for (int j = 0; j < 16; j++)
                        { plcmd[j] = false; }

                        plcmd[i] = true;
                    }
                    break;
            }
        }
    }  //End_CommandCtrl

    /// <summary>--攻撃発生時の設定</summary>
    private void AttackSet(int charan, int attackn, bool costf)
    {
        //魔操コストがあるとき払う
        if (costf && 10 <= attackn && attackn < 24)
        {
            // Attacks 10 to 23 are indexed from 0 in magiccost. If costf is set and plmagic is too
            // low, the method returns before any state changes, so the attack is refused. Example:
            // a cost of 56 with plmagic 224 leaves 168.
            if (Game_PlayerBorn.magiccost[charan, attackn - 10] <= plmagic)
            {
                plmagic -= Game_PlayerBorn.magiccost[charan, attackn - 10];
                psSC.MPChange(plmagic);
            }
            else
            { return; }  //魔操力が足りなければ撤回
        }

        // Attack actions sit 15 above the attack number, so attack 10 becomes action 25 and attack
        // 18 becomes action 33. The hit handling below reads these back through noratktime[plcn,
        // plactn - 15, 1].
        plactn = attackn + 15;
        // The duration comes from slot 0 of noratktime; the guard code uses slot 1.
        plactt = Game_PlayerBorn.noratktime[charan, attackn, 0];
        // plhitt[0] gates body pushing and plhitt[1] gates guard and hit handling in
        // OnTriggerStay2D; both are reopened here.
        plhitt[0] = 1;  plhitt[1] = 1;
        plgua = false;
        plsjumpc = 0;

        //判定のセット
        if ((charan == 5 && 12 <= attackn && attackn < 14) ||
            (charan == 6 && 14 <= attackn && attackn < 17))
        {
            // These character and attack pairs use the jump-sized box, since ColReset treats any
            // value other than 0 and 1 as jump.
            ColReset(2);
        }
        else
        {
            switch (attackn)
            {
                case 2:
                case 6:
                    // Attacks 2 and 6 become actions 17 and 21, which the hit code counts as low
                    // stances when it chooses reaction 9.
                    ColReset(1);
                    break;

                default:
                    if ((charan == 1 || charan == 2) && attackn == 18 ||
                        (charan == 5 && 14 <= attackn && attackn < 17))
                    {
                        // Attack 18 of characters 1 and 2 and attacks 14 to 16 of character 5 also
                        // crouch. They match actions 33 and 29 to 31 in the hit code.
                        ColReset(1);
                    }
                    else
                    {
                        ColReset(0);
                    }
                    break;
            }
        }

        //補正
        if (attackn < 9)
        {
            switch (attackn)
            {
                // Normal attacks 3, 7 and 8 keep their carried plcvx/plcvy momentum; every other
                // attack below 9 stops it.
                case 3:
                case 7:
                case 8:
                    break;

                //他の通常技
                default:
                    plcvx = 0f;  plcvy = 0f;
                    break;
            }
        }
        else	//奥義
        {
            // Attack 22 of character 2 keeps its momentum in the air and only stops when at or
            // below ground height pllandh * 1.5.
            if (charan == 2 && attackn == 22)
            {
                if (ply <= (pllandh * 1.5f))
                { plcvx = 0f;  plcvy = 0f; }
            }
            else
            {
                plcvx = 0f;  plcvy = 0f;
            }
        }  //End if_ogi
    }  //End_AttackSet

    /// <summary>
    /// プレイヤー同士が当たり判定に触れている間実行される関数
    /// </summary>
    /// <param name="colo">相手のコライダ</param>
    private void OnTriggerStay2D(Collider2D colo)
    {
        //returnしようとしてきたらおかしいので見張っておく
        if (colo.gameObject == null)
        { return; }

        // Nothing is resolved while the game is paused or after this fighter is down.
        if (Game_FinishJudge.pausef || pldead) { return; }

        //キャラ02：互いの当たり判定が接触しているかを判定
        if (colo.gameObject.tag == "Chara")
        {
            float dx;
            Game_PlayerCtrl colp = colo.gameObject.GetComponent<Game_PlayerCtrl>();

            // Pushing runs only when both fighters are alive and both have plhitt[0] at 1, so a
            // fighter in reaction 12 passes through the other.
            if (!colp.pldead && plhitt[0] == 1 && colp.plhitt[0] == 1)
            {
                //(当たったコライダの中心) - (こちらの中心) を一時変数へ
                dx = colp.plx + colp.col[0] * 1.5f - (plx + col[0] * 1.5f);
                //一時変数の値が両者の幅の1/2と等しいかそれ以下なら相手をどける
                if (Mathf.Abs(dx) <= Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2))
                {
                    //重なった部分を均等に押して離し、その距離でエフェクトを動かす
                    if (plx <= colp.plx)
                    {
                        // Collider values are scaled by 1.5 into plx units. Example: two widths of
                        // 12.5 give a limit of 25 * 1.5 / 2 = 18.75, so at dx 10 the overlap is
                        // 8.75 and each fighter moves 4.375 apart. Attached effects are shifted by
                        // the same amount. Afterwards |dx| equals the limit, so a second call in
                        // the same step moves nothing. When both plx are equal, this branch moves
                        // this fighter left.
                        colp.plx += (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2;
                        epEB.EffectHaveOS(colp.plid, (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2, 0, 0);
                        plx -= (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2;
                        epEB.EffectHaveOS(plid, -(Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2, 0, 0);
                    }
                    else
                    {
                        colp.plx -= (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2;
                        epEB.EffectHaveOS(colp.plid, -(Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2, 0, 0);
                        plx += (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2;
                        epEB.EffectHaveOS(plid, (Mathf.Abs(((colp.col[2] + col[2]) * 1.5f) / 2) - Mathf.Abs(dx)) / 2, 0, 0);
                    }
                }
            }
        }  //End_Chara02

        //キャラ03：エフェクトとの判定
        if (colo.gameObject.tag == "Effect")
        {
            // efhvani is indexed by player id; while it is positive this effect is ignored for
            // this player.
            Game_EffectCtrl coep = colo.gameObject.GetComponent<Game_EffectCtrl>();

            //このエフェクトに対して無敵でないとき
            if (coep.efhvani[plid] <= 0)
            {
                //生命力吸収
                if (coep.efhitt == 6)
                {
                    // Healing effects work on their owner, or, in modes 2 and 6, on anyone on the
                    // same team, where team is id parity. Life is capped at the starting maximum
                    // from PBorn, (hplevel + 1) * 224. A recovery effect appears at the midpoint
                    // between fighter and effect, and the effect object is then destroyed.
                    if (coep.efid == plid || ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && coep.efid % 2 == plid % 2))
                    {
                        //体力を回復
                        pllife = Mathf.Min((Title_ButtonCtrl.hplevel + 1) * 224, pllife + coep.efhitp);
                        psSC.HPChange(pllife);
                        //回復エフェクト
                        epEB.EffectBorn(plid, 1, plx - (plx - coep.efx) / 2, ply - (ply - coep.efy) / 2, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11] - 20480,
                            new float[10] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
                        Destroy(coep.gameObject);  //実行後は消滅
                        return;
                    }
                }				//生命吸収:終
                //被弾
                else if (1 <= coep.efhitt)
                {
                    if (coep.efid != plid)
                    {
                        // Effects never hit their owner. In team modes 2 and 6, effects from a
                        // teammate are ignored; ids 0 and 2, for example, share parity.
                        if ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && coep.efid % 2 == plid % 2)
                        { return; }

                        // plmutdf, set while stunned, and plhitt[1] of 0, set by reaction 12, both
                        // make hostile effects pass. plhitt[1] of 2 always guards. At 1, a guard
                        // needs plgua with action 0 against an odd efgudh, or action 1 against
                        // efgudh 2 or more. Action 4 also guards with plactt above 9 against an
                        // odd efgudh, when the effect is not efoffwf or has efoffr of 2 or less.
                        if (!plmutdf && plhitt[1] != 0)
                        {
                            //ガード
                            if (plhitt[1] == 2 ||
                                (plhitt[1] == 1 && (	//ガード可能時
                                    (plgua && (
                                        (plactn == 0 && coep.efgudh % 2 == 1) ||
                                        (plactn == 1 && coep.efgudh >= 2))) ||
                                    (plactn == 4 && plactt > 9 && coep.efgudh % 2 == 1 &&
                                        (!coep.efoffwf || coep.efoffr <= 2)))))
                            {
                                //削りダメージ
                                pllife = Mathf.Min(pllife, Mathf.Max(7, pllife - Mathf.FloorToInt(coep.efhitp / 4)));
                                // Chip damage is a quarter of efhitp, rounded down. It cannot take
                                // life below 7, and it cannot raise life that is already under 7.
                                // Example: life 10 and efhitp 40 give max(7, 0) = 7.
                                psSC.HPChange(pllife);

                                //ガードエフェクト
                                epEB.EffectBorn(plid, 1, plx - (plx - coep.efx) / 2, ply - (ply - coep.efy) / 2, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 12] - 20480,
                                    new float[10]);

                                //効果音
                                soundM.sePlay(18, 0.375f * Title_ButtonCtrl.sevol);

                                // The guarding fighter faces against the effect's direction efh.
                                // Action 4 has its timer set to 9. Actions 25 and 33 of character
                                // 1 take their slot-1 time from noratktime. Any other action gets
                                // a pushback of 20 opposite the new facing.
                                plh = -coep.efh;
                                if (plactn == 4)
                                { plactt = 9; }
                                else
                                {
                                    if (plcn == 1 && (plactn == 25 || plactn == 33))
                                    {
                                        plactt = Game_PlayerBorn.noratktime[plcn, plactn - 15, 1];
                                    }
                                    else
                                    { plgback = 20 * -plh; }
                                }
                                //ヒットストップ
                                if (!coep.efoffwf)
                                { plhstop = 20; }
                            }
                            //被ヒット
                            else if (plhitt[1] == 1)
                            {
                                // From the second hit on, a combo counter effect is shown with the
                                // value min(18, count - 2).
                                plcmbc++;  //連撃カウンタを増やす
                                if (plcmbc >= 2)
                                {
                                    //連撃数表示
                                    epEB.EffectBorn(plid, 2, plx - (plx - coep.efx) / 2, ply - (ply - coep.efy) / 2, plz, 1,
                                        Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 11], new float[10] { Mathf.Min(18, plcmbc - 2), 0, 0, 0, 0, 0, 0, 0, 0, 0 });
                                }

                                //ダメージ　連撃補正付きで切り上げ
                                pllife = Mathf.Max(0, pllife - Mathf.CeilToInt(coep.efhitp - ((coep.efhitp / 20f) * Mathf.Min(19f, plcmbc - 1f))));
                                // Damage drops by 5% of efhitp for each earlier hit in the combo,
                                // up to 19 hits, and is then rounded up. Example: efhitp 100 on
                                // the third hit gives 100 - 5 * 2 = 90, and from the twentieth hit
                                // only 5 remains. Life stops at 0.
                                psSC.HPChange(pllife);

                                //ぴよぴよゲージアップ
                                if (coep.efcn == 21)
                                { plpiyop += Game_PlayerBorn.piyorange[4]*120; }
                                else
                                { plpiyop += Mathf.Min(4,coep.efoffr) * 20 * 120; }
                                // The stun gauge rises by min(4, efoffr) * 2400, or by
                                // piyorange[4] * 120 for effect type 21, and plpiyoc restarts at
                                // 0.
                                plpiyoc = 0;

                                //被ダメ時エフェクト
                                epEB.EffectBorn(plid, 1, plx - (plx - coep.efx) / 2, ply - (ply - coep.efy) / 2, plz, 1, coep.GetColor(true), new float[10]);

                                //効果音
                                soundM.sePlay(coep.efhitz + 19, 0.375f * Title_ButtonCtrl.sevol);

                                //体力が残っていればのけぞり
                                if (pllife > 0)
                                {
                                    //ゲージMAXを超えたら痺れに
                                    if (plpiyop >= Game_PlayerBorn.piyorange[plcn] * 4*120)
                                    {
                                        // Stun triggers once plpiyop reaches piyorange[plcn] *
                                        // 480; PBorn starts the gauge at three quarters of that.
                                        // Stun empties the gauge, sets plpiyoc to 360 and turns on
                                        // plmutdf, so later effects are ignored. It uses action 10
                                        // with the standing box and skips the velocity and timer
                                        // settings of normal reactions.
                                        plpiyop = 0;
                                        plpiyoc = 360;
                                        plmutdf = true;

                                        plactn = 10;	//のけぞり
                                        ColReset(0);
                                    }
                                    else
                                    {
                                        if (coep.efhitt == 1)
                                        {
                                            // Reaction type 1 picks by stance. Airborne fighters
                                            // get action 10. Actions 1 and 9 and the crouch-box
                                            // attack actions from AttackSet get the low reaction 9
                                            // with the crouch box. Everything else gets 8.
                                            if (ply > (pllandh * 1.5f))
                                            {
                                                plactn = 10;
                                                ColReset(0);
                                            }
                                            else if (plactn == 1 || plactn == 9 || plactn == 17 || plactn == 21 ||
                                                     (((plcn == 1 || plcn == 2) && plactn == 33) ||
                                                      (plcn == 5 && 29 <= plactn && plactn < 32)))
                                            {
                                                plactn = 9;
                                                ColReset(1);
                                            }
                                            else
                                            {
                                                plactn = 8;
                                                ColReset(0);
                                            }
                                        }
                                        else
                                        {
                                            // Reaction types 2 to 5 map directly to actions 10 to
                                            // 13.
                                            plactn = coep.efhitt - 1 + 9;
                                            ColReset(0);
                                        }	//行動番号＝のけぞり番号 - 1 + 9

                                        plgua = false;
                                        // A hit that makes the combo count 2 or more clears
                                        // plthrf.
                                        if (plthrf && plcmbc >= 2)
                                        { plthrf = false; }

                                        // Knockback follows the effect's facing efh, and the
                                        // fighter turns to face back toward it. Reactions 10 to 13
                                        // are first lifted 1 unit. Reaction 11 launches straight
                                        // up without turning. Reaction 12 sets both plhitt flags
                                        // to 0, so the fighter is neither pushed nor hit until
                                        // something reopens them.
                                        switch (plactn)
                                        {
                                            case 8:
                                            case 9:
                                                plcvx = coep.efh * 0.625f;  plcvy = 0f;
                                                plh = -coep.efh;  plhitt[1] = 1;
                                                break;
                                            case 10:
                                                ply += 1.0f;
                                                plcvx = coep.efh * 1.00f;  plcvy = 4.5f;
                                                plh = -coep.efh;  plhitt[1] = 1;
                                                break;
                                            case 11:
                                                ply += 1.0f;
                                                plcvx = 0f;  plcvy = 5f;
                                                plhitt[1] = 1;
                                                break;
                                            case 12:
                                                ply += 1.0f;
                                                plcvx = coep.efh * 5.00f;  plcvy = 0;
                                                plh = -coep.efh;  plhitt[0] = 0;  plhitt[1] = 0;
                                                break;
                                            case 13:
                                                ply += 1.0f;
                                                plcvx = coep.efh * 1.50f;  plcvy = 3;
                                                plh = -coep.efh;  plhitt[1] = 1;
                                                break;
                                        }
                                        // Reaction lengths are 15 for actions 8 and 9, 21 for 12,
                                        // and 20 for 10, 11 and 13.
                                        if (plactn == 8 || plactn == 9)
                                        { plactt = 15; }
                                        else if (plactn == 12)
                                        { plactt = 21; }
                                        else
                                        { plactt = 20; }

                                        //ヒットストップ
                                        if (!coep.efoffwf)
                                        { plhstop = 20; }
                                    }
                                }
                                else	//ダウン
                                {
                                    // At 0 life the fighter is marked dead here and in fpdeadlist
                                    // with 2, which PBorn resets to 0, and is tossed upward with
                                    // plcvy 5.
                                    pldead = true;
                                    plgua = false;
                                    plcvx = 0;  plcvy = 5;
                                    Game_FinishJudge.fpdeadlist[plid] = 2;
                                    //効果音
                                    soundM.sePlay(25, 0.375f * Title_ButtonCtrl.sevol);
                                }	//End if pllife<=0
                            }	//End_被ダメ時
                            //消滅予定ならば消す
                            if (coep.efoffwf)
                            { Destroy(coep.gameObject); return; }

                            //勝手に動く飛び道具の場合は自キャラを停止
                            if (coep.efhavef)
                            {
                                // Effects flagged efoffwf were destroyed just above and never
                                // reach this point. Self-moving effects freeze their owner uiPC
                                // with 20 steps of hit stop and set its pltklf.
                                coep.uiPC.plhstop = 20;
                                coep.uiPC.pltklf = true;
                            }

                            //飛び道具を持つ者が押し返される
                            epEB.EffectHitStop(coep.uiPC.plid, plid);
                            // This uses the facing just set by the guard or hit. If this fighter
                            // is within 176 of scrx on the side its back faces, and the owner is
                            // in front of it, the owner gets plgback of 20 * plh. That is the
                            // guard pushback size with the opposite sign.
                            if (coep.efhavef)	//飛び道具使用判定
                            {
                                //画面端なら使用者が下がる
                                if ((plh == 1 && plx <= Game_FieldCtrl.scrx - 176 && plx < coep.uiPC.plx) ||
                                    (plh == -1 && plx >= Game_FieldCtrl.scrx + 176 && plx > coep.uiPC.plx))
                                {
                                    coep.uiPC.plgback = 20 * plh;
                                }
                            }
                        }  //End_ガード・被ヒット
                    }
                }  //End if_ガード・被ヒット
            }  //End if_無敵じゃなく
        }  //End_Effect
    }  //End_OnTriggerStay2D

    /// <summary>
    /// プレイヤー同士が当たり判定内に当たった瞬間に呼ばれる
    /// </summary>
    /// <param name="colo">相手のコライダ</param>
    private void OnTriggerEnter2D(Collider2D colo)
    { OnTriggerStay2D(colo); }

    //召喚
    public void PBorn(int id)
    {
        int i, j;

        //コンポーネント取得
        plSR = this.GetComponent<SpriteRenderer>();
        plBC = this.GetComponent<BoxCollider2D>();
        // Components are found by fixed scene object names; the status panel is picked by id, such
        // as Status_2 for id 2.
        ppPB = GameObject.Find("PlayerParent").GetComponent<Game_PlayerBorn>();
        epEB = GameObject.Find("EffectParent").GetComponent<Game_EffectBorn>();
        srSF = this.transform.Find("ShotR").GetComponent<Game_ShotFind>();
        psSC = GameObject.Find("Status_" + id.ToString()).GetComponent<Game_StatusCtrl>();
        bgFJ = GameObject.Find("backg").GetComponent<Game_FinishJudge>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        //値の格納
        plid = id;
        // Flag and character come from per-id lists in Game_FinishJudge, and the dead flag for
        // this id is cleared.
        plpf = Game_FinishJudge.fpfluglist[id];
        plcn = Game_FinishJudge.fcharalist[id];
        Game_FinishJudge.fpdeadlist[id] = 0;	//死亡フラグを下ろす

        //初期値を入れる
        if (plcn == 4) { pllandh = 28; } else { pllandh = 24; }
        // Needs plBC and plcn from above, since ColReset reads plcn and writes plBC.
        ColReset(0);	//幅と高さ

        //HP
        pllife = (Title_ButtonCtrl.hplevel+1)*224;
        //魔操力
        plmagic = 224;
        // Life starts at (hplevel + 1) * 224 and magic at 224, the same values Game_StatusCtrl
        // draws at start. Each 224 of life fills one gauge layer.
        plcmbc = 0;
        pldead = false;
        plactn = 0;	//プレイヤー初期モーション
        plactt = 1;	//プレイヤー初期モーション継続時間
        pltklf = false;
        plhstop = 0;	//ヒットストップ
        plwavch = 0;	//波カウンタ

        for (i = 0; i < 10; i++)
        { ploth[i] = 0; }	//相性

        // The stun gauge starts at three quarters of the piyorange[plcn] * 480 stun threshold used
        // in OnTriggerStay2D.
        plpiyop = Game_PlayerBorn.piyorange[plcn] * 3 * 120;
        plpiyoc = 0;
        plthrf = false;
        plmutdf = false;

        plhitt = new int[2] { 1, 1 };	//被コンボ判定
        plgua = false;

        plsjumpc = 0;
        pldjump = false;

        // pllandh * 1.5 is ground level, 36, or 42 for character 4; the air checks elsewhere
        // compare against this value.
        ply = pllandh * 1.5f;
        plvx = 0;  plvy = 0;  plvz = 0;
        plcvx = 0;  plcvy = 0;  plcvz = 0;

        // Even ids face right at x -40 and odd ids face left at x 40. Ids 0 and 1 are on row 0,
        // ids 2 and 3 on row 1.
        switch (id)
        {
            case 0:
                plh = 1;  plx = -40;  plz = 0;	//奥なら0
                break;

            case 1:
                plh = -1;  plx = 40;  plz = 0;	//奥なら0
                break;

            case 2:
                plh = 1;  plx = -40;  plz = 1;	//表なら1
                break;

            case 3:
                plh = -1;  plx = 40;  plz = 1;	//表なら1
                break;
        }

        //ボタン入力
        for (i = 0; i < 3; i++)
        {
            // plbtn holds 3 rows of 8 buttons, and plcmdi holds progress and timer for each of the
            // 16 commands.
            for (j = 0; j < 8; j++)
            { plbtn[i,j] = false; }
        }
        //コマンド入力
        //0=滅 1=穿狼 2=瞬念 3=逆念 4=開 5=A 6=B 7=C
        //8=AA 9=BB 10=CC 11=ABC 12=ACB 13=BAC 14=転身 15=結
        for (i = 0; i < 16; i++)
        { plcmd[i] = false; }

        for (i = 0; i < 16; i++)
        {
            for (j = 0; j < 2; j++)
            { plcmdi[i, j] = 0; }
        }

        //CPU用
        cputPC = this;	//自分の取得
        cpuactn = 0;  cpuactt = 0;
        for (i = 0; i < 10; i++)
        { cpuoth[i] = 0; }
        for (i = 0; i < 8; i++)
        { cpubbtn[i] = false; }

        //座標設定
        this.transform.localPosition = new Vector3(plx * 0.01f, (ply + (plz * 24)) * 0.01f, 0);
        //プレイヤー前後床
        if (plz == 0)
        {
            // World position uses 0.01 units per plx unit and raises row 1 by 24; for example, id
            // 0 with ground 36 sits at (-0.4, 0.36). Row 0 draws at order 199 on layer 17, and row
            // 1 at 193 on layer 18.
            plSR.sortingOrder = 199;
            gameObject.layer = 17;
        }
        else if (plz == 1)
        {
            plSR.sortingOrder = 193;
            gameObject.layer = 18;
        }
        else
        {
            plSR.sortingOrder = 196;
            gameObject.layer = 19;
        }

        //召喚エフェクト
        epEB.EffectBorn(id, 3, plx, 0, plz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area,13] - 20480, new float[10]);

        // Sizes the ShotR child's detection box for this character and links that child back to
        // this component.
        srSF.SRBorn(plcn);
    }  //End_PBorn

    //判定のリセット
    private void ColReset(int coln)
    {
        //立ち
        if (coln == 0)
        {
            // col holds offset x, offset y, width and height in collider units, and
            // OnTriggerStay2D scales x and width by 1.5. Five size groups cover characters 0 to
            // 10; standing heights run from 45 down to 33. A character outside these groups leaves
            // col unchanged.
            switch (plcn)
            {
                case 4:
                    col = new float[4] { 0, -4.5f, 13f, 45f };
                    break;

                case 1:
                case 7:
                    col = new float[4] { 0, -2f, 12.75f, 42f };
                    break;

                case 0:
                case 3:
                case 10:
                    col = new float[4] { 0, -3.5f, 12.5f, 39f, };
                    break;

                case 2:
                case 5:
                case 9:
                    col = new float[4] { 0, -5f, 12.25f, 36f, };
                    break;

                case 6:
                case 8:
                    col = new float[4] { 0, -6.5f, 12.0f, 33, };
                    break;
            }
        }
        //しゃがみ
        else if (coln == 1)
        {
            // Crouch boxes sit lower and are shorter, with heights from 30 down to 24.
            switch (plcn)
            {
                case 4:
                    col = new float[4] { 0, -12f, 13f, 30f };
                    break;

                case 1:
                case 7:
                    col = new float[4] { 0, -9f, 12.75f, 28f, };
                    break;

                case 0:
                case 3:
                case 10:
                    col = new float[4] { 0, -9.5f, 12.5f, 27f, };
                    break;

                case 2:
                case 5:
                case 9:
                    col = new float[4] { 0, -10.5f, 12.25f, 25f, };
                    break;

                case 6:
                case 8:
                    col = new float[4] { 0, -11f, 12.0f, 24f, };
                    break;
            }
        }
        //ジャンプ
        else
        {
            // Any coln other than 0 or 1 gives a square box with no offset, from 20 down to 16.
            switch (plcn)
            {
                case 4:
                    col = new float[4] { 0f, 0f, 20f, 20f, };
                    break;

                case 1:
                case 7:
                    col = new float[4] { 0f, 0f, 19f, 19f, };
                    break;

                case 0:
                case 3:
                case 10:
                    col = new float[4] { 0, 0, 18.0f, 18.0f };
                    break;

                case 2:
                case 5:
                case 9:
                    col = new float[4] { 0, 0, 17.0f, 17.0f };
                    break;

                case 6:
                case 8:
                    col = new float[4] { 0, 0, 16.0f, 16.0f };
                    break;
            }
        }

        plBC.offset = new Vector2(col[0], col[1]);
        plBC.size = new Vector2(col[2], col[3]);
    }  //End ColReset
}  //End class
