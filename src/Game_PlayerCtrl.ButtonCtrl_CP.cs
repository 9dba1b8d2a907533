using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour
{
    /// <summary>
    /// Must be called once per frame for the fighter it drives: every countdown in cpuactt advances
    /// one step per call, and the edge rows compare against cpubbtn, which the last loop refreshes
    /// from this call's held buttons. charan selects a row of basepos and a case in each switch on
    /// charan, so it has to lie in 0 to 10 or the basepos reads go out of range; an in-range value
    /// with no case in a given switch simply leaves cpuactn at 0 for that frame.
    /// </summary>
    private void ButtonCtrl_CP(int charan)
    {
        int a, b;
        // ia[0] holds first the drawn target index and later each random pick from Random.Range;
        // every pick is read straight back by the switch that follows it, so nothing in these
        // arrays carries over between frames.
        int[] ia = new int[2];
        float[] fa = new float[2];

        int[] ib = new int[5];
        float[] fb = new float[5];

        // Eleven rows, one per charan value 0 to 10, of horizontal distance thresholds compared
        // against Mathf.Abs(plx - cputPC.plx). Column 0 (48) bounds the approach move when z
        // differs, column 1 (18 to 26, the only column that varies by row) is the too-close range
        // for the jump check and for action 24, column 2 (40) bounds normal attacks, column 3 (80)
        // splits near from far picks among special moves and gates action 25, column 4 (136)
        // bounds special moves and action 23, and column 5 (192) splits near from far in the
        // rarest band.
        float[,] basepos = new float[,]
        {
            {48,22,40,80,136,192},
            {48,24,40,80,136,192},
            {48,20,40,80,136,192},
            {48,22,40,80,136,192},
            {48,26,40,80,136,192},
            {48,20,40,80,136,192},
            {48,18,40,80,136,192},
            {48,24,40,80,136,192},
            {48,18,40,80,136,192},
            {48,20,40,80,136,192},
            {48,22,40,80,136,192},
        };

        // Per-button odds for the random branch, indexed by button 0 to 7. Row 0 is the chance of
        // pressing a button that was up last frame, row 1 the chance of keeping one held that was
        // down. For buttons 4 and 5 the keep odds grow as plmagic falls below 168: plmagic 168 or
        // more gives 0.5, plmagic 140 gives 0.5 + 28/112 = 0.75, and at 112 or below the value
        // reaches 1.0 or more, so a held button 4 or 5 is then kept on practically every frame.
        float[,] probdef = new float[,]
        {
            {0.0020f,0.01f,0.1f,0.1f,0.0030f,0.0030f,0.010f,0.0005f},
            {0.3000f,0.95f,0.999f,0.999f,0.5f + Mathf.Max(0, (168 - plmagic) / 112.0f),0.5f + Mathf.Max(0, (168 - plmagic) / 112.0f),0.95f,1.0f},
        };

        // Chance, indexed by Title_ButtonCtrl.cpulevel (0 to 3), that an idle frame runs the
        // scripted decision tree instead of random presses. Level 0 scripts about a quarter of
        // idle frames; level 3 uses 1.0, and since Random.value never exceeds 1 the <= test always
        // passes, so at that level the random branch is never used.
        float[] cpulevelprob = new float[]
        {
            0.25f,0.425f,0.6f,1.0f,
        };

        // Picks a replacement target at random whenever the stored target is this fighter itself.
        // The draw uses Game_FinishJudge.gamehucmc as the number of fighter slots, and the
        // adjusted index is then resolved to a scene object.
        if (cputPC == this)
        {
            // Game_FinishJudge.gamem values 2 and 6 take the two-skip draw below; every other
            // value steps over plid alone.
            if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
            {
                // Random.Range with int arguments excludes its upper bound. Drawing from gamehucmc
                // - 2 and then bumping past plid and past (plid + 2) % 4 skips both this fighter
                // and the slot two places away. Example with gamehucmc = 4 and plid = 1: a draw of
                // 0 stays 0, and a draw of 1 becomes 2, so only 0 and 2 can be picked. The two
                // bumps run lowest skip first (plid % 2, then plid % 2 + 2) for the indices to
                // come out contiguous.
                ia[0] = Random.Range(0, Game_FinishJudge.gamehucmc - 2);
                if (ia[0] >= plid % 2){ia[0] += 1;}
                if (ia[0] >= plid % 2 + 2) { ia[0] += 1; }
            }
            else
            {
                // Draws from one fewer slot than gamehucmc and steps over plid. Example with
                // gamehucmc = 3 and plid = 0: a draw of 0 becomes 1 and a draw of 1 becomes 2, so
                // either other fighter can be picked with equal odds, and this fighter never is.
                ia[0] = Random.Range(0, Game_FinishJudge.gamehucmc - 1);
                if (ia[0] >= plid) { ia[0] += 1; }
            }
            // Resolves the index through the scene object named Player_<index>; that object must
            // exist and carry a Game_PlayerCtrl, or this line fails before any input is written
            // for the frame.
            cputPC = GameObject.Find("Player_" + ia[0].ToString()).GetComponent<Game_PlayerCtrl>();
        }

        // Target upkeep runs only while idle, so a scripted action that is playing out keeps
        // aiming at the fighter it started on, even if that fighter dies before the action ends.
        if (cpuactn == 0)
        {
            if (cputPC != null)
            {
                // A dead target is dropped here so that the re-pick below is forced on this same
                // frame.
                if (cputPC.pldead) { cputPC = null; }
            }
            // Besides the forced case, an idle fighter re-picks on a 1-in-16 roll per frame
            // (0.0625), so the target can switch while the old one is still alive. The roll is
            // drawn first on every idle frame, even when cputPC is already null.
            if(Random.value <= 0.0625f || cputPC == null)
            {
                // ppPB.NearJudge returns a fighter index for plid, or -1 when it has none. -1
                // leaves cputPC null, which sends this frame to the final else branch that clears
                // every button and command.
                ib[0] = ppPB.NearJudge(plid);
                if (ib[0] == -1) { cputPC = null; }
                else
                {
                    // The index from NearJudge is resolved the same way as the random pick above,
                    // through the Player_<index> object.
                    cputPC = GameObject.Find("Player_" + ib[0].ToString()).GetComponent<Game_PlayerCtrl>();
                }
            }
        }

        // Scripted or random input is produced only with a target and when Game_FinishJudge.gamem
        // is not 3; otherwise the final else clears all input for the frame.
        if(cputPC != null && Game_FinishJudge.gamem != 3)
        {
            // An action in progress (cpuactn non-zero) always continues, whatever the level roll.
            // When idle, the roll against cpulevelprob decides: at level 1 about 42.5% of idle
            // frames run the decision tree below and the rest fall to random presses, which leave
            // cpuactn at 0 so the next frame rolls again.
            if (Random.value <= cpulevelprob[Title_ButtonCtrl.cpulevel] || cpuactn != 0)
            {
                // Each scripted frame starts from all buttons up, so a case sets only the presses
                // it wants now. A button set on one frame and not on the next is seen as released
                // by the edge loop at the end, which is what turns each single assignment such as
                // plbtn[0, 4] = true into a one-frame tap.
                for (a = 0; a < 8; a++)
                {
                    plbtn[0, a] = false;
                }

                // All sixteen command flags are cleared as well, so a command is raised for
                // exactly the one frame on which a case sets it.
                for (a = 0; a < 16; a++)
                {
                    plcmd[a] = false;
                }

                // cpuactn values: 0 chooses; 1 holds buttons 0 and 6; 2 to 7 tap button 4, some
                // with a direction or another button; 8 to 21 raise command flags; 22 raises
                // command 2; 23 to 25 are follow-ups set by the cancel step; 26 to 28 press button
                // 5 or 6 while a condition holds. Each non-zero case works only while plhstop <=
                // 0, and returns to 0 once its countdown is spent and plactn (or plgua for 27 and
                // 28) no longer shows its move.
                switch (cpuactn)
                {
                    case 0: //지상
                        //레이저 체크
                        if (8 <= plactn && plactn < 15 && plactt == 1)
                        {
                            // Whenever plactn is in 8 to 14 and plactt is 1, button 6 is pressed
                            // on half the rolls and button 1 joins it on half of those: 1/2
                            // nothing, 1/4 button 6 alone, 1/4 buttons 6 and 1. This test runs
                            // before the plgua test and regardless of where the target is.
                            plbtn[0, 6] = Random.value < 0.5f;
                            if (plbtn[0, 6])
                            {
                                plbtn[0, 1] = Random.value < 0.5f;
                            }
                        }
                        if ((plactn < 8 || 15 <= plactn) && plgua == false)
                        {
                            //piyo
                            if (plpiyoc > 0)
                            {
                                // The rest of the idle logic runs only when plactn is outside 8 to
                                // 14 and plgua is false. While plpiyoc is positive nothing is
                                // chosen and no other input is given: button 2 flips against last
                                // frame's state, so it is held every other frame and plbtn[1, 2]
                                // reports a fresh press on alternate frames.
                                plbtn[0, 2] = !cpubbtn[2];
                            }
                            else
                            {
                                //max magic
                                if (plmagic <= 64 && (plactn == 0 || plactn == 2)) {
                                    // With plmagic at 64 or less and plactn 0 or 2, starts action
                                    // 26. Its cpuactt of 1 is used up on the next frame, after
                                    // which case 26 keeps rolling for button 5. The break leaves
                                    // the whole cpuactn switch, so on this frame no direction is
                                    // pressed and every later check in this case is skipped.
                                    cpuactn = 26; cpuactt = 1; break;
                                }
                                //Attack Guard
                                if (Random.value < 0.0625f && 15 <= cputPC.plactn && cputPC.plactn < 15 + 24 && Game_PlayerBorn.cpdamagef[cputPC.plcn, Mathf.Min(Mathf.Max(0, cputPC.plactn - 15), 23)] != 0 && (plactn == 0 || plactn == 1 || plactn == 2)) {
                                    // Starts action 27 on a 1-in-16 roll when the target's plactn
                                    // lies in 15 to 38 and Game_PlayerBorn.cpdamagef has a
                                    // non-zero entry for the target's plcn at column plactn - 15;
                                    // a target plactn of 20, for instance, reads column 5. The
                                    // clamp to 0..23 agrees with the range test, so the index
                                    // stays inside the table. This fighter must be in plactn 0, 1
                                    // or 2.
                                    cpuactn = 27; cpuactt = 1; break;
                                }
                                //Standing Finish
                                if (Random.value < 0.125f && (srSF.findf[1] !=0 || srSF.findf[2] != 0 || srSF.findf[3] != 0 || srSF.findf[4] != 0 || srSF.findf[5] != 0 || srSF.findf[6] != 0) && (plactn == 0 || plactn == 1 || plactn == 2)) {
                                    // Starts action 28 on a 1-in-8 roll when any of srSF.findf[1]
                                    // to [6] is non-zero, with the same plactn 0 to 2 requirement.
                                    // If none of these three early exits fires, the code below
                                    // holds the direction button toward the target, 3 when plx <=
                                    // cputPC.plx so equal positions press 3, otherwise 2, plus
                                    // button 0 on a 0.5% roll. Those presses stay set even when an
                                    // action is chosen later on the same frame.
                                    cpuactn = 28; cpuactt = 1; break;
                                }
                                //방향
                                if (plx <= cputPC.plx) { plbtn[0, 3] = true; }
                                else { plbtn[0, 2] = true; }
                                //전진도중가드
                                if (Random.value < 0.005f) { plbtn[0, 0] = true; }
                                //z활용
                                if (Mathf.Round(plz) != Mathf.Round(cputPC.plz))
                                {
                                    //relative action
                                    if (Random.value < 0.0625f && Mathf.Abs(plx - cputPC.plx) < basepos[charan, 0] && (plactn == 0 || plactn == 1 || plactn == 2))
                                    {
                                        // z positions are compared after rounding, so 10.4 and 9.6
                                        // both count as 10 and take the same-z branch. When they
                                        // differ the only action available is 1, on a 1-in-16 roll
                                        // with the target closer than basepos column 0 (48) in x.
                                        // Its cpuactt of 10 makes case 1 hold buttons 0 and 6 on
                                        // the nine frames where the count runs from 9 down to 1.
                                        cpuactn = 1; cpuactt = 10;
                                    }
                                }
                                else
                                {
                                    //앞뒤 위치 같음 + y위치
                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 1] && Mathf.Abs(ply - cputPC.ply) < 20)
                                    {
                                        //지상, 공중에서 점프시 아래 or 공중 점프
                                        if ((ply <= pllandh * 1.5f && cputPC.ply <= cputPC.pllandh*1.5f) || (plcn == 6 || plcn == 8 || plcn == 9))
                                        {
                                            // Close range means closer than basepos column 1 in x
                                            // (18 to 26 depending on charan) and less than 20
                                            // apart in y. The jump test needs both fighters at or
                                            // below 1.5 times their own pllandh, unless plcn is 6,
                                            // 8 or 9, which skip the height test. A 1-in-4 roll
                                            // then starts action 2 with cpuactt 2.
                                            if (Random.value < 0.25f) { cpuactn = 2; cpuactt = 2; break; }
                                            // This break is taken on the other three rolls as
                                            // well, so at close range on this path no normal or
                                            // special move is chosen and only this frame's
                                            // direction press remains. When the close or height
                                            // test fails, control falls through to the distance
                                            // bands below.
                                            break;
                                        }
                                    }
                                    //기본위치
                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 2])
                                    {
                                        // Inside 40 (basepos column 2) a normal attack is chosen
                                        // on a 1-in-8 roll per frame. The three distance bands are
                                        // exclusive: a failed roll here does not go on to the
                                        // special-move band or to the last band.
                                        if (Random.value < 0.125f)
                                        {
                                            // Counts as grounded when ply is at most 1.5 times
                                            // pllandh; with pllandh 40, for example, any ply up to
                                            // 60 takes this path. This block ends with a break, so
                                            // the code after it handles only the airborne fighter.
                                            if (ply <= pllandh * 1.5f)
                                            {
                                                // Taken when the target is more than 24 units above
                                                // this fighter, that is when ply - cputPC.ply is
                                                // below -24. Each inner switch only exits
                                                // itself, so the break after it is what ends the
                                                // frame.
                                                if (ply - cputPC.ply < -24)//맞는사람 공중
                                                {
                                                    // Target high: each case picks one action from its
                                                    // list with equal odds, and charan 10 takes action 4
                                                    // without a roll.
                                                    switch (charan)
                                                    {
                                                        case 0:
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 14; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 1:
                                                            // For charan 1 a 1-in-8 roll takes action 8 first;
                                                            // otherwise 3 and 9 split the rest, so each has 7/16
                                                            // overall.
                                                            if (Random.value < 0.125f)
                                                            {
                                                                cpuactn = 8; cpuactt = 4;
                                                            }
                                                            else
                                                            {
                                                                ia[0] = Random.Range(0, 2);
                                                                switch (ia[0])
                                                                {
                                                                    case 0:
                                                                        cpuactn = 3; cpuactt = 2;
                                                                        break;
                                                                    case 1:
                                                                        cpuactn = 9; cpuactt = 6;
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                        case 2:
                                                            // charan 2, 4 and 5 share the same list in their own
                                                            // case bodies, 3 or 8 at 1/2 each.
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                            }
                                                            break;
                                                        case 3:
                                                            // charan 3 is the only one in this table with a
                                                            // three-way draw: 3, 8 or 19 at 1/3 each.
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 4:
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                            }
                                                            break;
                                                        case 5:
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                            }
                                                            break;
                                                        case 6:
                                                            // charan 6 uses action 4 instead of 3, so its pick
                                                            // taps button 4 together with the direction toward
                                                            // the target.
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 4; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                            }
                                                            break;
                                                        case 7:
                                                            // charan 0 and 7 have identical lists in this table,
                                                            // 3 or 14.
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 14; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 8:
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 18; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 9:
                                                            // charan 9 pairs action 3 with 19, where charan 8
                                                            // above pairs it with 18.
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 10:
                                                            cpuactn = 4; cpuactt = 2; break;
                                                    }
                                                    break;
                                                }
                                                // Ground choices when the target is not that high.
                                                // The pattern of cpuactt follows the action: 2 for
                                                // actions 3 to 7, 4, 6 or 8 (character 6's action 20)
                                                // for special moves.
                                                switch (charan)
                                                {
                                                    // Grounded with the target not high. charan 0 takes
                                                    // 4, 5, 14 or 20 at 1/4 each: 4 taps button 4 toward
                                                    // the target, 5 taps it with button 1, and 14 and 20
                                                    // go through the command path of cases 8 to 21,
                                                    // firing on the fifth unpaused frame from cpuactt 6.
                                                    case 0:
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 3:
                                                                cpuactn = 20; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 1:
                                                        // A 1-in-8 roll gives action 8, whose cpuactt of 4
                                                        // fires its command on the third frame; the other
                                                        // 7/8 split three ways, 7/24 each for 4, 5 and 14.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            cpuactn = 8; cpuactt = 4;
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 4; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 5; cpuactt = 2;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 14; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        // charan 2 is the only one in this table whose list
                                                        // holds actions 12 and 16. When plcn is 2 these take
                                                        // the special paths at the top of cases 8 to 21: 12
                                                        // presses toward the target with command 4, and 16
                                                        // adds button 1 to command 4.
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 12; cpuactt = 4;
                                                                break;
                                                            case 3:
                                                                cpuactn = 16; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                        // charan 3 draws 4, 5 or 8 at 1/3 each.
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 4:
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 3:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 5:
                                                        // charan 5 takes action 17 on a 1-in-8 roll,
                                                        // otherwise 4, 5, 8 or 9 at 7/32 each.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            cpuactn = 17; cpuactt = 6;
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 4);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 4; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 5; cpuactt = 2;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                                case 3:
                                                                    cpuactn = 9; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    case 6:
                                                        // charan 6 lists action 3 where the others list 4,
                                                        // so none of its picks here press toward the target
                                                        // along with button 4.
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 3; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 3:
                                                                // cpuactt is 8 here instead of 6. When plcn is 6,
                                                                // cases 8 to 21 fire action 20 at both cpuactt 5 and
                                                                // cpuactt 1, so counting down from 8 raises the
                                                                // command on the third unpaused frame and again on
                                                                // the seventh.
                                                                cpuactn = 20; cpuactt = 8;
                                                                break;
                                                        }
                                                        break;
                                                    case 7:
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 3:
                                                                cpuactn = 20; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 8:
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 3:
                                                                cpuactn = 20; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 9:
                                                        // charan 9 draws 4, 5 or 19 at 1/3 each.
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 4; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 5; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 10:
                                                        // For charan 10 a 1-in-8 roll chooses among 17, 18
                                                        // and 19 (1/24 each); otherwise 3, 4 or 5 at 7/24
                                                        // each. The same 1-in-8 split toward 17 to 19 recurs
                                                        // in most later tables for charan 10.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 17; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 18; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 3; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 4; cpuactt = 2;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 5; cpuactt = 2;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                // Ends the grounded normal-attack path. The tests
                                                // below are reached only while airborne, and they
                                                // run in order: target more than 24 above, then
                                                // within 24, then everything else, which means the
                                                // target is at least 24 below.
                                                break;
                                            }
                                            // Airborne with the target high. charan values without
                                            // a case (0, 1, 3, 4, 5, 7 and 10) take action 6,
                                            // which taps button 4 together with button 0; charan 6
                                            // takes 6 or 11 at 1/2 each.
                                            if (ply - cputPC.ply < -24)//맞는사람 공중, y높이픽실
                                            {
                                                switch (charan)
                                                {
                                                    case 6:
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 8:
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 9:
                                                        // For charan 9 a 1-in-8 roll picks 15, 16, 20 or 21
                                                        // (1/32 each) with cpuactt 4. When plcn is 9 these
                                                        // four raise command flags 0, 1, 2 and 3 in cases 8
                                                        // to 21, on the third unpaused frame.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 4);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 15; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 16; cpuactt = 4;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 20; cpuactt = 4;
                                                                    break;
                                                                case 3:
                                                                    cpuactn = 21; cpuactt = 4;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 6; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 20; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    default:
                                                        cpuactn = 6; cpuactt = 2;
                                                        break;
                                                }
                                                break;
                                            }
                                            // Only reached when the test above failed, so this is
                                            // the band -24 <= ply - cputPC.ply < 24. charan 1 and
                                            // 3 fall to the default, which picks 6 or 7 at 1/2
                                            // each.
                                            if (ply - cputPC.ply < 24)//맞는사람 지상, y높이픽실
                                            {
                                                switch (charan)
                                                {
                                                    case 0:
                                                        // charan 0, 5 and 6 share the list 6, 7 or 11 at 1/3
                                                        // each in this band.
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 2:
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 20; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 5:
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 6:
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 8:
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 2:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 9:
                                                        // charan 9 again sends 1/8 to its four cpuactt-4
                                                        // actions (1/32 each) and 7/8 to 6, 7 or 19 (7/24
                                                        // each).
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 4);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 15; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 16; cpuactt = 4;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 20; cpuactt = 4;
                                                                    break;
                                                                case 3:
                                                                    cpuactn = 21; cpuactt = 4;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 6; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 7; cpuactt = 2;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    case 4:
                                                    case 7:
                                                    case 10:
                                                        // charan 4, 7 and 10 share this body; only charan 10
                                                        // takes the 1-in-8 roll for 17 to 19, so charan 4
                                                        // and 7 always pick 6, 7 or 15 at 1/3 each.
                                                        if (charan == 10 && Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 17; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 18; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 6; cpuactt = 2;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 7; cpuactt = 2;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 15; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 6; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                        }
                                                        break;
                                                }
                                                break;
                                            }
                                            // Remaining airborne case, target 24 or more below.
                                            // charan 0, 3, 5 and 8 have no case and always take
                                            // action 7, which taps button 4 alone.
                                            switch (charan)//나머지
                                            {
                                                case 1:
                                                    // charan 1 and 6 both choose 7 or 11 at 1/2 each
                                                    // when the target is well below.
                                                    ia[0] = Random.Range(0, 2);
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 7; cpuactt = 2;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 2:
                                                    ia[0] = Random.Range(0, 2);
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 7; cpuactt = 2;
                                                            break;
                                                        case 1:
                                                            cpuactn = 20; cpuactt = 4;
                                                            break;
                                                    }
                                                    break;
                                                case 6:
                                                    ia[0] = Random.Range(0, 2);
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 7; cpuactt = 2;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 9:
                                                    if (Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 4);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 15; cpuactt = 4;
                                                                break;
                                                            case 1:
                                                                cpuactn = 16; cpuactt = 4;
                                                                break;
                                                            case 2:
                                                                cpuactn = 20; cpuactt = 4;
                                                                break;
                                                            case 3:
                                                                cpuactn = 21; cpuactt = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case 4:
                                                case 7:
                                                case 10:
                                                    if (charan == 10 && Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 17; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 7; cpuactt = 2;
                                                                break;
                                                            case 1:
                                                                cpuactn = 15; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    cpuactn = 7; cpuactt = 2;
                                                    break;
                                            }
                                            // Ends the normal-attack band on the airborne path;
                                            // the special-move band below is an else-if on
                                            // distance and so is never reached on the same frame.
                                            break;
                                        }
                                    }
                                    //특수기
                                    else if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 4])
                                    {
                                        // Special-move band: at least 40 but under basepos column
                                        // 4 (136) in x, with a 0.0313 roll per frame, close to 1
                                        // in 32. Inside, basepos column 3 (80) often decides
                                        // between a near and a far set of choices.
                                        if (Random.value < 0.0313f)
                                        {
                                            if (ply <= pllandh * 1.5f)
                                            {
                                                // Grounded with the target high. charan 5, 7, 9 and
                                                // 10 have no case here, so on this roll they start
                                                // nothing and the break below still ends the frame's
                                                // choosing.
                                                if (ply - cputPC.ply < -24)//맞는사람 공중
                                                {
                                                    switch (charan)
                                                    {
                                                        case 0:
                                                            // charan 0 acts only inside 80; from 80 to 136 it
                                                            // picks nothing on this path.
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                cpuactn = 14; cpuactt = 6;
                                                            }
                                                            break;
                                                        case 1:
                                                            // charan 1 and 4 take a single action each here with
                                                            // no distance test: 9 for charan 1, 10 for charan 4.
                                                            cpuactn = 9; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                cpuactn = 17; cpuactt = 6;
                                                            }
                                                            else
                                                            {
                                                                cpuactn = 18; cpuactt = 6;
                                                            }
                                                            break;
                                                        case 3:
                                                            // Random.Range(2, 3) always returns 2, so charan 3
                                                            // beyond 80 always takes action 13; nearer it takes
                                                            // 8 or 12 at 1/2 each.
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                ia[0] = Random.Range(0, 2);
                                                            }
                                                            else
                                                            {
                                                                ia[0] = Random.Range(2, 3);
                                                            }
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 12; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 13; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 4:
                                                            cpuactn = 10; cpuactt = 6;
                                                            break;
                                                        case 6:
                                                            // Near draws 0 or 1 (actions 8 or 20); far uses
                                                            // Random.Range(1, 2), which always gives 1, so
                                                            // charan 6 always takes action 20 beyond 80.
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                ia[0] = Random.Range(0, 2);
                                                            }
                                                            else
                                                            {
                                                                ia[0] = Random.Range(1, 2);
                                                            }
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 8; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 20; cpuactt = 8;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 14; cpuactt = 6;
                                                                    break;
                                                            }
                                                            break;
                                                        case 8:
                                                            cpuactn = 19; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                }
                                                // Grounded with the target not high. Most cases
                                                // narrow the draw range by distance: near draws from
                                                // the lower indices, far from the higher ones, and
                                                // the two ranges may overlap.
                                                switch (charan)
                                                {
                                                    case 0:
                                                        // charan 0: near gives 14 or 11 at 1/2 each; far
                                                        // always 11, since Random.Range(1, 2) returns 1.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 2);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 1:
                                                        // charan 1: near draws 0 to 2 (14, 10 or 11), far
                                                        // draws 1 to 2 (10 or 11).
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 3);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 10; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 2:
                                                        // charan 2: near draws 0 to 2 (17, 11, 14), far
                                                        // draws 1 to 3 (11, 14, 18), so 11 and 14 are
                                                        // possible at either range, 17 only near and 18 only
                                                        // far.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 4);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 17; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 3:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                        // charan 3: near gives 8 or 12, far 11 or 13; the
                                                        // two sets do not overlap.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(2, 4);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 1:
                                                                cpuactn = 12; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                            case 3:
                                                                cpuactn = 13; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 4:
                                                        // charan 4 follows the same pattern as charan 0
                                                        // above: near 14 or 11, far 11 only.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 2);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 5:
                                                        // charan 5: a 1-in-8 roll takes 18 near or 19 far;
                                                        // otherwise near draws 12 or 11, far 11 or 13.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                cpuactn = 18; cpuactt = 6;
                                                            }
                                                            else
                                                            {
                                                                cpuactn = 19; cpuactt = 6;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                ia[0] = Random.Range(0, 2);
                                                            }
                                                            else
                                                            {
                                                                ia[0] = Random.Range(1, 3);
                                                            }
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 12; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 11; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 13; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                    case 6:
                                                        // charan 6: near draws 0 to 3 (8, 13, 20, 11) and
                                                        // far draws 3 to 4 (11, 14), so 11 is the only
                                                        // action available at both ranges.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 4);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(3, 5);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 1:
                                                                cpuactn = 13; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 20; cpuactt = 8;
                                                                break;
                                                            case 3:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                            case 4:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 7:
                                                        // charan 7 and 8 use the same draw ranges, near 0 to
                                                        // 1 and far 1 to 2; charan 7 maps them to 8, 14, 11
                                                        // and charan 8 to 14, 11, 19.
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 3);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 8; cpuactt = 4;
                                                                break;
                                                            case 1:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 8:
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 3);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 9:
                                                        // charan 9 ignores distance here and takes 10 or 11
                                                        // at 1/2 each.
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 10; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 11; cpuactt = 6;
                                                                break;
                                                        }
                                                        break;
                                                    case 10:
                                                        // The 1-in-8 branch for charan 10 ignores distance;
                                                        // only the other 7/8 look at basepos column 3.
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 17; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 18; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Random.Range(0, 1) always returns 0 and
                                                            // Random.Range(1, 2) always 1, so on the 7/8 path
                                                            // charan 10 takes action 10 inside 80 and 11 beyond
                                                            // it, with no random choice between them.
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                            {
                                                                ia[0] = Random.Range(0, 1);
                                                            }
                                                            else
                                                            {
                                                                ia[0] = Random.Range(1, 2);
                                                            }
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 10; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 11; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                // Ends the grounded special path; the three airborne
                                                // tests follow in the same order as for normal
                                                // attacks.
                                                break;
                                            }
                                            // Airborne, target high: only charan 8 (always 18) and
                                            // charan 9 (on a 1-in-8 roll, then 15, 16 or 20) act;
                                            // every other charan starts nothing on this roll.
                                            if (ply - cputPC.ply < -24)//맞는사람 공중
                                            {
                                                switch (charan)
                                                {
                                                    case 8:
                                                        cpuactn = 18; cpuactt = 6;
                                                        break;
                                                    case 9:
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 15; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 16; cpuactt = 4;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 20; cpuactt = 4;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            }
                                            // Airborne within 24 in y. charan 1, 2, 3 and 6 have
                                            // no case here and start nothing.
                                            if (ply - cputPC.ply < 24)//맞는사람 지상, y높이픽실
                                            {
                                                switch (charan)
                                                {
                                                    case 0:
                                                        // charan 0 and 5 always take 11 in this band, and
                                                        // charan 8 always 18.
                                                        cpuactn = 11; cpuactt = 6;
                                                        break;
                                                    case 4:
                                                    case 7:
                                                    case 10:
                                                        if (charan == 10 && Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 17; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 18; cpuactt = 6;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 19; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // On the 7/8 path, which is every time for charan 4
                                                            // and 7, action 16 starts only inside 80; between 80
                                                            // and 136 nothing is chosen.
                                                            if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3]) { cpuactn = 16; cpuactt = 6; }
                                                        }
                                                        break;
                                                    case 5:
                                                        cpuactn = 11; cpuactt = 6;
                                                        break;
                                                    case 8:
                                                        cpuactn = 18; cpuactt = 6;
                                                        break;
                                                    case 9:
                                                        // charan 9: 1/8 goes to 15, 16 or 20 (1/24 each),
                                                        // the rest to 10 or 11 (7/16 each).
                                                        if (Random.value < 0.125f)
                                                        {
                                                            ia[0] = Random.Range(0, 3);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 15; cpuactt = 4;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 16; cpuactt = 4;
                                                                    break;
                                                                case 2:
                                                                    cpuactn = 20; cpuactt = 4;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                            switch (ia[0])
                                                            {
                                                                case 0:
                                                                    cpuactn = 10; cpuactt = 6;
                                                                    break;
                                                                case 1:
                                                                    cpuactn = 11; cpuactt = 6;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            }
                                            // Airborne with the target 24 or more below. charan 0,
                                            // 2, 3, 5, 6 and 8 have no case; charan 9 acts only on
                                            // its 1-in-8 roll.
                                            switch (charan)//나머지
                                            {
                                                case 1:
                                                    cpuactn = 11; cpuactt = 6;
                                                    break;
                                                case 4:
                                                case 7:
                                                case 10:
                                                    if (charan == 10 && Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 17; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    else if(Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                                    {
                                                        // Unlike the table above, the 7/8 path for charan 4,
                                                        // 7 and 10 always chooses here: 15 inside 80, 16
                                                        // beyond it.
                                                        cpuactn = 15; cpuactt = 6;
                                                    }
                                                    else { cpuactn = 16; cpuactt = 6; }
                                                    break;
                                                case 9:
                                                    if (Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 15; cpuactt = 4;
                                                                break;
                                                            case 1:
                                                                cpuactn = 16; cpuactt = 4;
                                                                break;
                                                            case 2:
                                                                cpuactn = 20; cpuactt = 4;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                    }
                                    //가드캔슬
                                    else if (Random.value < 0.0039f)
                                    {
                                        // Last band: 136 or more apart in x, entered on a 0.0039
                                        // roll, about 1 in 256 per frame. Inside, basepos column 5
                                        // (192) splits near from far, and action 22, which raises
                                        // command flag 2, is the fallback in most cases.
                                        if (ply <= pllandh * 1.5f)
                                        {
                                            // Grounded, target high. charan 2, 3 and 6 take 22 or
                                            // one other action at 1/2 each when closer than 192
                                            // and only 22 from 192 on, since Random.Range(1, 2)
                                            // returns 1; charan 10 splits 14 and 22 at any range;
                                            // every other charan takes 22.
                                            if (ply - cputPC.ply < -24)//맞는사람 공중
                                            {
                                                switch (charan)
                                                {
                                                    case 2:
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 2);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 22; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 2);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 22; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 6:
                                                        if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                        {
                                                            ia[0] = Random.Range(0, 2);
                                                        }
                                                        else
                                                        {
                                                            ia[0] = Random.Range(1, 2);
                                                        }
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 22; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    case 10:
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 22; cpuactt = 4;
                                                                break;
                                                        }
                                                        break;
                                                    default:
                                                        cpuactn = 22; cpuactt = 4;
                                                        break;
                                                }
                                                break;
                                            }
                                            // Grounded, target not high. charan 4 and 9 have no
                                            // case and take 22; charan 1 takes 10 or 11 at any
                                            // range.
                                            switch (charan)//지상
                                            {
                                                case 0:
                                                    // charan 0, 7 and 8 are the cases here whose far
                                                    // draw, Random.Range(0, 3), is wider than the near
                                                    // one: near gives 22 or 11 at 1/2 each, far adds 9,
                                                    // at 1/3 each.
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            cpuactn = 9; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 1:
                                                    ia[0] = Random.Range(0, 2);
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 10; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 2:
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(1, 2);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 19; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                    }
                                                    break;
                                                case 3:
                                                    // charan 3: near draws 14, 11 or 22; far drops 14
                                                    // and leaves 11 or 22.
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(1, 3);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 14; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                    }
                                                    break;
                                                case 5:
                                                    // charan 5 and 6 take 14 or 22 when closer than 192
                                                    // and only 22 from 192 on.
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(1, 2);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 14; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                    }
                                                    break;
                                                case 6:
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(1, 2);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 14; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                    }
                                                    break;
                                                case 7:
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            cpuactn = 9; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 8:
                                                    if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 5])
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                    }
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 22; cpuactt = 4;
                                                            break;
                                                        case 1:
                                                            cpuactn = 11; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            cpuactn = 9; cpuactt = 6;
                                                            break;
                                                    }
                                                    break;
                                                case 10:
                                                    // charan 10: 1/8 goes to 17, 18 or 19, the rest to
                                                    // 14 or 22 at any distance.
                                                    if (Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 17; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ia[0] = Random.Range(0, 2);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 14; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 22; cpuactt = 4;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    cpuactn = 22; cpuactt = 4;
                                                    break;
                                            }
                                            // Ends the grounded path of the last band.
                                            break;
                                        }
                                        // Airborne within 24 in y: charan 0 takes 11, charan 9
                                        // takes 20 with cpuactt 4, and charan 10 acts only on its
                                        // 1-in-8 roll. Other charan values start nothing.
                                        if (-24 <= ply - cputPC.ply && ply - cputPC.ply < 24)//맞는사람 지상
                                        {
                                            switch (charan)
                                            {
                                                case 0:
                                                    cpuactn = 11; cpuactt = 6;
                                                    break;
                                                case 9:
                                                    cpuactn = 20; cpuactt = 4;
                                                    break;
                                                case 10:
                                                    if (Random.value < 0.125f)
                                                    {
                                                        ia[0] = Random.Range(0, 3);
                                                        switch (ia[0])
                                                        {
                                                            case 0:
                                                                cpuactn = 17; cpuactt = 6;
                                                                break;
                                                            case 1:
                                                                cpuactn = 18; cpuactt = 6;
                                                                break;
                                                            case 2:
                                                                cpuactn = 19; cpuactt = 6;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                        // Falls through here while airborne when the target is
                                        // more than 24 units above or 24 or more units below.
                                        switch (charan)//캐릭터판정
                                        {
                                            case 4:
                                            case 7:
                                            case 10:
                                                if (charan == 10 && Random.value < 0.125f)
                                                {
                                                    ia[0] = Random.Range(0, 3);
                                                    switch (ia[0])
                                                    {
                                                        case 0:
                                                            cpuactn = 17; cpuactt = 6;
                                                            break;
                                                        case 1:
                                                            cpuactn = 18; cpuactt = 6;
                                                            break;
                                                        case 2:
                                                            cpuactn = 19; cpuactt = 6;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // charan 4 and 7 always, and charan 10 on 7/8, take
                                                    // action 16; all other charan values start nothing
                                                    // here.
                                                    cpuactn = 16; cpuactt = 6;
                                                }
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // End of the idle branch. Anything chosen above first acts on the next
                        // call, when the switch lands on the new cpuactn. Choices are made only
                        // while plactn is outside 8 to 14, so the abort check after the switch
                        // never undoes them on the same frame.
                        break;
                    // Starts from cpuactt 10: each unpaused frame counts down first and then holds
                    // buttons 0 and 6 while the count is still positive, giving nine held frames
                    // (9 to 1). At 0 the action ends unless plactn is 6, in which case it waits,
                    // pressing nothing, until plactn changes.
                    case 1: //이동공격
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            if (cpuactt <= 0)
                            {
                                if (plactn != 6) { cpuactn = 0; cpuactt = 0; }
                            }
                            else { plbtn[0, 0] = true; plbtn[0, 6] = true; }
                        }
                        break;
                    // Starts from cpuactt 2, so the first unpaused frame after the choice counts
                    // to 1 and taps button 4 with the direction toward the target. From then on
                    // the action stays alive, with no input, while plactn is 24, and resets to
                    // idle once it is not.
                    case 2: //점프공격
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            if (cpuactt == 1)
                            {
                                if (plx <= cputPC.plx) { plbtn[0, 3] = true; }
                                else { plbtn[0, 2] = true; }
                                plbtn[0, 4] = true;
                            }
                            else if (cpuactt <= 0 && plactn != 24) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // Started with cpuactt 2: the first unpaused frame counts to 1 and taps button
                    // 4 once. Afterwards the action waits while plactn equals cpuactn + 16, so
                    // action 3 expects plactn 19 and action 7 expects 23.
                    case 3: //67구
                    case 4: //46
                    case 5: //13
                    case 6: //8
                    case 7: //기본
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            if (cpuactt == 1)
                            {
                                // Action 4 adds the direction toward the target, 5 adds button 1
                                // and 6 adds button 0, while 3 and 7 use button 4 alone. The
                                // direction is read at the moment of the tap, so it follows the
                                // target's position on this frame, not on the frame the action was
                                // chosen.
                                if (cpuactn == 4)
                                {
                                    if (plx <= cputPC.plx) { plbtn[0, 3] = true; }
                                    else { plbtn[0, 2] = true; }
                                }
                                else if (cpuactn == 5) { plbtn[0, 1] = true; }
                                else if (cpuactn == 6) { plbtn[0, 0] = true; }
                                plbtn[0, 4] = true;
                            }
                            else if (cpuactt <= 0 && plactn != (cpuactn - 3 + 19)) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // The countdown starts at 4, 6 or 8 depending on the choice, and the command
                    // goes out when it reaches 1: on the third unpaused frame from 4, the fifth
                    // from 6, the seventh from 8. The action then waits while plactn equals
                    // cpuactn + 17, so action 8 expects 25 and action 21 expects 38.
                    case 8: //지상, 공중
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            // When plcn is 6 and the action is 20, the block also runs at cpuactt
                            // 5, so that combination raises its command twice, four frames apart.
                            if (cpuactt == 1 || (plcn == 6 && cpuactn == 20 && cpuactt == 5))
                            {
                                // plcn 2 with action 12 presses toward the target and raises
                                // command 4 instead of the flag the arithmetic below would give.
                                if (plcn == 2 && cpuactn == 12)
                                {
                                    if (plx <= cputPC.plx) { plbtn[0, 3] = true; }
                                    else { plbtn[0, 2] = true; }
                                    plcmd[4] = true;
                                }//세지
                                else
                                {
                                    //콤보확인
                                    if ((plcn == 1 || plcn == 2) && cpuactn == 16)
                                    {
                                        // plcn 1 or 2 with action 16 adds button 1 to command 4.
                                        // The chain below then handles fixed plcn 2, 6 and 9
                                        // pairs, and every other action maps by arithmetic: below
                                        // 15 the flag is cpuactn - 4 (8 gives 4, 14 gives 10),
                                        // from 15 on it is cpuactn - 6 (16 gives 10, 21 gives 15),
                                        // which stays inside the sixteen flags.
                                        plbtn[0, 1] = true;
                                        plcmd[4] = true;
                                    }
                                    else if (plcn == 2 && cpuactn == 20) { plcmd[4] = true; }
                                    else if (plcn == 6 && cpuactn == 20) { plcmd[2] = true; }
                                    else if (plcn == 9 && cpuactn == 15) { plcmd[0] = true; }
                                    else if (plcn == 9 && cpuactn == 16) { plcmd[1] = true; }
                                    else if (plcn == 9 && cpuactn == 20) { plcmd[2] = true; }
                                    else if (plcn == 9 && cpuactn == 21) { plcmd[3] = true; }
                                    else if (cpuactn < 15) { plcmd[cpuactn - 8 + 4] = true; }
                                    else { plcmd[cpuactn - 10 + 4] = true; }
                                    //콤보확인 끝
                                    //캔슬확인
                                    if(plcn == 0 || plcn == 7 || plcn == 8)
                                    {
                                        // After the command, a follow-up can replace the action on
                                        // the same frame. For plcn 0, 7 and 8, action 9 becomes
                                        // action 23 with cpuactt 7; the break leaves the switch,
                                        // so the new state first runs on the next call.
                                        if(cpuactn == 9) { cpuactn = 23; cpuactt = 7; break; }
                                    }
                                    else if(plcn == 6)
                                    {
                                        // For plcn 6, actions 13 and 14 become action 24 with
                                        // cpuactt 6.
                                        if (cpuactn == 13 || cpuactn == 14) { cpuactn = 24; cpuactt = 6; break; }
                                    }
                                    else if(plcn == 10)
                                    {
                                        if(cpuactn == 12 || cpuactn == 13 || cpuactn == 14)
                                        {
                                            // For plcn 10, actions 12 to 14 become action 25 and
                                            // seed the point it steers: x is plx plus (cpuactn -
                                            // 11) * 56 * plh, y is ply + 7. With plh 1, action 12
                                            // starts the point 56 ahead in x, action 13 starts it
                                            // 112 ahead and action 14 168 ahead.
                                            cpuoth[0] = plx + ((cpuactn - 11) * 56.0f * plh); cpuoth[1] = ply + 7;
                                            // cpuactt 11 makes the first cycle of case 25 reach 1
                                            // after ten unpaused frames.
                                            cpuactn = 25; cpuactt = 11;
                                        }
                                    }
                                    //캔슬확인 끝
                                }//콤보확인
                            }
                            else if (cpuactt <= 0 && plactn != (cpuactn - 8 + 25)) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // Started with cpuactt 4, so command flag 2 is raised on the third unpaused
                    // frame; the action then lasts while plactn is 4.
                    case 22: //짧은 점프
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            if (cpuactt == 1) { plcmd[2] = true; }
                            else if (cpuactt <= 0 && plactn != 4) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // Entered only from the follow-up step, with cpuactt 7. The count stops at 2,
                    // reached on the fifth unpaused frame, and stays there, repeating the checks
                    // below every frame until one of them fires.
                    case 23: //멀리 점프 또는 가드중 전진
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 2) { cpuactt--; }
                            if (cpuactt == 2)
                            {
                                //전진, 가드중 전진, 가드 캔슬 변환
                                if (plwavch >= 21 && Random.value < 0.0015f || Mathf.Round(plz) != Mathf.Round(cputPC.plz))
                                {
                                    // The AND binds tighter than the OR, so button 6 is pressed
                                    // when the rounded z values differ, or when plwavch is at
                                    // least 21 and a 0.0015 roll succeeds. cpuactt 0 then keeps
                                    // the action alive while plactn is 26.
                                    plbtn[0, 6] = true; cpuactt = 0;
                                }
                                else if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 4])
                                {
                                    // Otherwise, inside basepos column 4 (136), button 4 is tapped
                                    // and cpuactt 1 keeps the action alive while plactn is 28.
                                    // From 136 on neither fires and the count waits at 2.
                                    plbtn[0, 4] = true; cpuactt = 1;
                                }
                            }
                            else if (cpuactt == 1) { if (plactn != 28) { cpuactn = 0; cpuactt = 0; } }
                            else if (cpuactt <= 0 && plactn != 26) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // Entered only from the follow-up step, with cpuactt 6, which reaches 1 on the
                    // fifth unpaused frame.
                    case 24: //공격 캔슬중 특수 캐릭터 구분 x
                        if (plhstop <= 0)
                        {
                            // This countdown stops at 1, so once it gets there the check below runs
                            // every frame until button 4 sets it to 0 or the move ends.
                            if (cpuactt > 1) { cpuactt--; }
                            if (cpuactt == 1)
                            {
                                // Closer than basepos column 1, button 4 is tapped and cpuactt
                                // drops to 0, after which the action lasts while plactn is 26 or
                                // 29; farther away the direction toward the target is pressed
                                // instead and the count stays at 1 for another try on the next
                                // frame.
                                if (Mathf.Abs(plx - cputPC.plx) < basepos[charan, 1])
                                {
                                    plbtn[0, 4] = true; cpuactt = 0;
                                }
                                else if (plx <= cputPC.plx) { plbtn[0, 3] = true; }
                                else { plbtn[0, 2] = true; }
                                // This test runs on every frame at cpuactt 1, including the one
                                // that just tapped button 4: if plactn is neither 30 nor 31 the
                                // action resets at once instead of reaching the cpuactt 0 branch.
                                if (plactn != 30 && plactn != 31) { cpuactn = 0; cpuactt = 0; }
                            }
                            else if (cpuactt <= 0 && plactn != 26 && plactn != 29) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    // Entered only from the follow-up step for plcn 10, with cpuactt 11 and cpuoth
                    // seeded there. On steering frames the point in cpuoth moves toward the
                    // target, and button 4 is tapped when the point is close at the end of a
                    // cycle.
                    case 25: //엑스트라액션.
                        if (plhstop <= 0)
                        {
                            // The counter never drops below 1 on its own. The reset further down
                            // re-arms it with 11 to 25 each time it reaches 1, so this state lasts
                            // until button 6 sets the counter to 0.
                            if (cpuactt > 1) { cpuactt--; }
                            // cpuactt reaches 0 only through the button 6 branch below, so the
                            // else branch that waits on plactn runs only after that press.
                            if (cpuactt >= 1)
                            {
                                // Steering happens only while plactn is 29, 30 or 31 and plactt
                                // equals one less than Game_PlayerBorn.noratktime[charan, plactn -
                                // 15, 1]; plactn 29 reads row 14 and plactn 31 reads row 16.
                                if (plactn == 29 || plactn == 30 || plactn == 31)
                                {
                                    if(plactt == (Game_PlayerBorn.noratktime[charan, plactn -15, 1] - 1))
                                    {
                                        // Ends the follow-up with button 6 when plmagic is 64 or
                                        // less, the rounded z values differ, or the target is
                                        // inside basepos column 3 (80). cpuactt 0 takes the action
                                        // out of its steering loop, and it then lasts while plactn
                                        // is 29, 30 or 31.
                                        if (plmagic <= 64 || Mathf.Round(plz) != Mathf.Round(cputPC.plz) || Mathf.Abs(plx - cputPC.plx) < basepos[charan, 3])
                                        {
                                            plbtn[0, 6] = true; cpuactt = 0;
                                        }
                                        else
                                        {
                                            //추적
                                            if(cpuoth[1] - cputPC.ply - 6 < -8)
                                            {
                                                // The aim point is 6 above the target's ply, with a
                                                // dead zone: the point rises by 2 while it is more
                                                // than 8 below that aim, and the cap at 142 + 16 =
                                                // 158 means one step can take it to 160 at most.
                                                // Example: target ply 20 aims at 26; a point at 10
                                                // is 16 below, so it moves to 12 and button 0 is
                                                // held.
                                                if (cpuoth[1] <= 142 + 16)
                                                {
                                                    plbtn[0, 0] = true;
                                                    cpuoth[1] += 2;
                                                }
                                            }
                                            else if(8 <= cpuoth[1] - cputPC.ply - 6)
                                            {
                                                // The point drops by 2 when it is 8 or more above
                                                // the aim; the floor test at 2 keeps it from going
                                                // below 0.
                                                if(2 <= cpuoth[1])
                                                {
                                                    plbtn[0, 1] = true;
                                                    cpuoth[1] -= 2;
                                                }
                                            }
                                            if (cpuoth[0] - cputPC.plx < -8)
                                            {
                                                // x steps by 3 toward the target's plx with the same
                                                // 8-unit dead zone, pressing 3 when the point moves
                                                // up in x and 2 when it moves down, and stops within
                                                // 181 plus one step of Game_FieldCtrl.scrx on either
                                                // side. Example: target plx 100 and point 80 differ
                                                // by -20, so the point moves to 83.
                                                if (cpuoth[0] <= (float)(Game_FieldCtrl.scrx + 181))
                                                {
                                                    plbtn[0, 3] = true;
                                                    cpuoth[0] += 3;
                                                }
                                            }
                                            else if (8 <= cpuoth[0] - cputPC.plx)
                                            {
                                                if (cpuoth[0] >= (float)(Game_FieldCtrl.scrx - 181))
                                                {
                                                    plbtn[0, 2] = true;
                                                    cpuoth[0] -= 3;
                                                }
                                            }
                                            //타이밍 확인
                                            if(cpuactt == 1 && Mathf.Abs(cpuoth[1] - cputPC.ply - 6) < (8 + 8) && Mathf.Abs(cpuoth[0] - cputPC.plx) < (8 + 8 + 8))
                                            {
                                                // Button 4 is tapped only on a steering frame where
                                                // the count is at 1, once per cycle, and only if the
                                                // point is within 16 of the aim in y and within 24
                                                // of the target in x.
                                                plbtn[0, 4] = true;
                                            }
                                        }
                                    }
                                }
                                if(cpuactt == 1)
                                {
                                    // Re-arms the cycle: Random.Range(0, 15) gives 0 to 14, so the
                                    // new count is 11 to 25 and the next tap check comes 10 to 24
                                    // unpaused frames later.
                                    cpuactt = Random.Range(0, 15) + 11;
                                }
                            }
                            else if (cpuactt <= 0 && (plactn != 29 && plactn != 30 && plactn != 31)) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    case 26: //max magic
                        if (plhstop <= 0)
                        {
                            // The countdown here only matters for the exit test; the button 5 roll
                            // below happens on every unpaused frame whatever cpuactt is.
                            if (cpuactt > 0) { cpuactt--; }
                            //max magic
                            if (Random.value < Mathf.Max(0, (224 - plmagic) / 80.0f))
                            {
                                // Button 5 is pressed with probability (224 - plmagic) / 80,
                                // clamped below at 0: plmagic 64 gives 2 and always presses, 144
                                // gives 1, 184 gives 0.5, 224 or more gives 0. The action ends on
                                // the first frame the roll fails once cpuactt is 0 and plactn is
                                // not 7; while the roll keeps succeeding it never ends.
                                plbtn[0, 5] = true;
                            }
                            else if (cpuactt <= 0 && plactn != 7) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    case 27: //Attack Guard
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            // Keeps pressing button 6 on a 15/16 roll per frame while the target's
                            // current plactn still has a non-zero cpdamagef entry, the same test
                            // that started the action. cpuactt 1 is spent on the first frame, so
                            // the action ends on the first frame where the roll fails or the
                            // condition lapses while plgua is false.
                            if (Random.value < 0.9375f && 15 <= cputPC.plactn && cputPC.plactn < 15 + 24 && Game_PlayerBorn.cpdamagef[cputPC.plcn, Mathf.Min(Mathf.Max(0, cputPC.plactn - 15), 23)] != 0) {
                                // A cpdamagef value of 2 adds button 1 to button 6.
                                if (Game_PlayerBorn.cpdamagef[cputPC.plcn, Mathf.Min(Mathf.Max(0, cputPC.plactn - 15), 23)] == 2) { plbtn[0, 1] = true; }
                                plbtn[0, 6] = true;
                            }
                            else if (cpuactt <= 0 && !plgua) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                    case 28: //Standing Finish
                        if (plhstop <= 0)
                        {
                            if (cpuactt > 0) { cpuactt--; }
                            // Same pattern as action 27, using srSF.findf[1] to [6]: button 6 on a
                            // 15/16 roll while any is non-zero, plus button 1 when any equals 2,
                            // ending once the roll or the condition fails while plgua is false.
                            if (Random.value < 0.9375f && (srSF.findf[1] != 0 || srSF.findf[2] != 0 || srSF.findf[3] != 0 || srSF.findf[4] != 0 || srSF.findf[5] != 0 || srSF.findf[6] != 0))
                            {
                                if (srSF.findf[1] == 2 || srSF.findf[2] == 2 || srSF.findf[3] == 2 || srSF.findf[4] == 2 || srSF.findf[5] == 2 || srSF.findf[6] == 2) { plbtn[0, 1] = true; }
                                plbtn[0, 6] = true;
                            }
                            else if (cpuactt <= 0 && !plgua) { cpuactn = 0; cpuactt = 0; }
                        }
                        break;
                }
                // Any scripted action is dropped as soon as plactn is in 8 to 14, after this
                // frame's presses have been set, so the buttons already chosen on this frame still
                // go out.
                if (cpuactn != 0 && 8 <= plactn && plactn < 8 + 7) { cpuactn = 0; cpuactt = 0; }
                for (a = 0; a < 8; a++)
                {
                    // Row 1 is a press edge (held now, up last frame) and row 2 a release edge (up
                    // now, held last frame), both read from cpubbtn before it is overwritten at
                    // the end.
                    plbtn[1, a] = plbtn[0, a] && !cpubbtn[a];
                    plbtn[2, a] = !plbtn[0, a] && cpubbtn[a];
                }
            }
            else
            {
                // Random-press branch, used on idle frames that lose the level roll; each button's
                // odds depend on whether it was held last frame, as set out in probdef.
                for (a = 0; a < 8; a++)
                {
                    if (cpubbtn[a])
                    {
                        // For button 2 the odds are 0.1 to press and 0.999 to keep, so once
                        // pressed it is held for about a thousand frames on average, while button
                        // 0 (0.002 to press, 0.3 to keep) is seldom pressed and usually released
                        // within a frame or two.
                        plbtn[0, a] = Random.value < probdef[1, a];
                    }
                    else
                    {
                        plbtn[0, a] = Random.value < probdef[0, a];
                    }
                }
                for (a = 0; a < 2; a++)
                {
                    // Buttons 0 and 1, and buttons 2 and 3, are never left held together: if both
                    // of a pair came up, a coin flip releases one. In the steering of action 25, 3
                    // and 2 move the point toward larger and smaller x and 0 and 1 raise and lower
                    // it, so each pair stands for opposite moves there.
                    if (plbtn[0, a * 2] && plbtn[0, a * 2 + 1])
                    {
                        if (Random.value < 0.5f)
                        {
                            plbtn[0, a * 2] = false;
                        }
                        else
                        {
                            plbtn[0, a * 2 + 1] = false;
                        }
                    }
                }
                // Edges are computed after the pair check, so a button dropped by the coin flip
                // counts as released if it was held last frame.
                for (a = 0; a < 8; a++)
                {
                    plbtn[1, a] = plbtn[0, a] && !cpubbtn[a];
                    plbtn[2, a] = !plbtn[0, a] && cpubbtn[a];
                }
                for (a = 0; a < 4; a++)
                {
                    // Commands 0 to 3 fire on 0.0015 odds per frame and 4 to 15 on 0.0005; every
                    // flag is overwritten in these two loops, so none from an earlier frame
                    // survives even though this branch skips the clearing loops of the scripted
                    // branch.
                    plcmd[a] = Random.value < 0.0015f;
                }
                for (a = 4; a < 16; a++)
                {
                    plcmd[a] = Random.value < 0.0005f;
                }
            }
        }
        else
        {
            // No target, or Game_FinishJudge.gamem is 3: every held and edge button and every
            // command is cleared. cpuactn and cpuactt are left as they are.
            for (a = 0; a < 3; a++){for(b = 0; b < 8; b++){plbtn[a, b] = false;}}
            for (a = 0; a < 16; a++){plcmd[a] = false;}
        }
        for (a = 0; a < 8; a++)
        {
            // Saves this frame's held buttons for the edge test and the random odds of the next
            // call. It runs on every path, so after a cleared frame all buttons read as up.
            cpubbtn[a] = plbtn[0, a];
        }
    }
}
