/*
 * Runs one spawned effect in a 2D game, from setup to removal. EBorn fills every field for a type
 * number. It also finds the owner player, status, effect spawner and sound objects, sets the
 * colour and collider, and places the object. Update then runs once per frame and dispatches on
 * efcn to one behaviour method. That method moves the effect, picks its sprite and flips, may
 * spawn follow-up effects, and destroys it when its time or its owner's action ends. Positions are
 * kept in game units and drawn at 0.01 scale. OnTriggerStay2D resolves clashes between effects of
 * different owners, cancelling one or both and pushing or freezing their owners.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// EBorn must run before the first Update or trigger callback. Both of those dereference efSR,
/// epEB, uiPC and soundM, and only EBorn assigns them. Each instance belongs to one owner, numbered
/// efid, and most behaviours read that owner's Game_PlayerCtrl every frame to decide whether to
/// keep living.
/// </summary>
public class Game_EffectCtrl : MonoBehaviour
{
    /// <summary>
    /// Owner number. EBorn looks up "Player_" + id and "Status_" + id with it. OnTriggerStay2D
    /// indexes efhvani with it, and efhvani has length 4, so only 0 to 3 are valid. It also
    /// compares its parity to tell sides apart in game modes 2 and 6.
    /// </summary>
    [HideInInspector]
    public int efid; //エフェクト番号
    /// <summary>
    /// Shown in the Inspector, but EBorn overwrites it from its num argument. Update's dispatch and
    /// EBorn's setup switch both key on it, and Update also checks it to give type 3 a fixed sort
    /// order.
    /// </summary>
    public int efcn; //エフェクトの種類
    /// <summary>
    /// Only values 1 to 5 take part in effect-versus-effect clashes in OnTriggerStay2D, and 0 keeps
    /// an effect out of them. Space, Ivy, Stone, Surface, Darkness, AllPos and SHand switch it on
    /// and off on a timer. HPHaze sets 6, which is outside the clash range.
    /// </summary>
    [HideInInspector]
    public int efhitt; //エフェクトの種類（攻撃判定）
    [HideInInspector]
    public int efhitz; //エフェクトの高さ（攻撃判定）
    [HideInInspector]
    public int efhitp; //エフェクトの攻撃力
    [HideInInspector]
    public int efgudh; //エフェクトのガードできる方向（攻撃判定）
    /// <summary>
    /// In a clash, an effect with efoffwf true is destroyed when its efoffr is not larger than the
    /// other effect's efoffr. With efoffwf false it is never removed by a clash. If either effect
    /// has it set, the 20-frame plhstop given to both owners at the start of a clash is skipped.
    /// </summary>
    [HideInInspector]
    public bool efoffwf; //エフェクト衝突相殺平等化（攻撃判定）
    /// <summary>
    /// Compared, never decremented here. A larger value lets this effect cancel more cancellable
    /// effects and, if it is cancellable itself, survive more of them.
    /// </summary>
    [HideInInspector]
    public int efoffr; //エフェクトを相殺できる回数
    /// <summary>
    /// When set, a clash acts on this effect's owner. The owner is pushed 20 along the other
    /// effect's facing, or has its plactt reset if it is a plcn 1 owner in action 25 or 33. If this
    /// effect survives, the owner also freezes 20 frames and gets pltklf, and the screen-edge push
    /// rule applies.
    /// </summary>
    [HideInInspector]
    public bool efhavef; //エフェクト接触硬直特性（攻撃判定）
    /// <summary>
    /// Counts active frames from 0. It rises only when the effect is neither paused nor in hitstop,
    /// and only after the behaviour has run, so a behaviour sees 0 on its first frame.
    /// </summary>
    [HideInInspector]
    public int eftime; //エフェクトの時間経過
    [HideInInspector]
    public int efactn; //エフェクトの数値上の行動
    [HideInInspector]
    public int efactt; //エフェクトの数値上の行動時間
    /// <summary>
    /// While positive, Update skips the behaviour, the velocity reset and both timers. It still
    /// applies efhv, the transform and the sort order.
    /// </summary>
    [HideInInspector]
    public int efhstop; //エフェクトの止まるべき時間
    /// <summary>
    /// Each unit subtracts 2 from the sort order. Behaviours use 0 for the front slot and 1 for the
    /// slot behind it.
    /// </summary>
    [HideInInspector]
    public int eflayer; //エフェクトの動けるレイヤー
    /// <summary>
    /// Facing. EBorn multiplies x offsets, x speeds and most collider x offsets by it. Behaviours
    /// draw the sprite unmirrored only when it equals 1 and mirror it for any other value.
    /// </summary>
    [HideInInspector]
    public int efh; //エフェクトの水平方向
    /// <summary>
    /// Game units. The transform divides them by 100.
    /// </summary>
    [HideInInspector]
    public float efx; //エフェクトのx位置
    [HideInInspector]
    public float efy; //エフェクトのy位置
    /// <summary>
    /// Selects the drawing band and physics layer. Only 0 and 1 are special, and any other value
    /// uses the third band. It also lifts the drawn position by 24 units per unit of efz.
    /// </summary>
    [HideInInspector]
    public float efz; //エフェクトのz位置
    /// <summary>
    /// Zeroed by Update on every active frame before the behaviour runs. It therefore acts as this
    /// frame's displacement, not as an accumulating speed.
    /// </summary>
    [HideInInspector]
    public float efvx; //エフェクトの速度（x軸方向成分）
    [HideInInspector]
    public float efvy; //エフェクトの速度（y軸方向成分）
    [HideInInspector]
    public float efvz; //エフェクトの速度（z軸方向成分）
    /// <summary>
    /// Persistent per-frame speed. Most behaviours add it to efv every frame. Seken and Spear clear
    /// it each frame, and Slash, Ivy, Darkness, Whirl and SHand rewrite it on chosen frames.
    /// </summary>
    [HideInInspector]
    public float efcvx; //エフェクトの定数速成分（x軸方向成分）
    [HideInInspector]
    public float efcvy; //エフェクトの定数速成分（y軸方向成分）
    [HideInInspector]
    public float efcvz; //エフェクトの定数速成分（z軸方向成分）
    /// <summary>
    /// Applied to the position after the behaviour, even during hitstop, and cleared at once. A
    /// value stored here moves the effect for a single frame.
    /// </summary>
    [HideInInspector]
    public float efhvx; //エフェクトの速度影響（x軸方向成分）
    [HideInInspector]
    public float efhvy; //エフェクトの速度影響（y軸方向成分）
    [HideInInspector]
    public float efhvz; //エフェクトの速度影響（z軸方向成分）
    /// <summary>
    /// Sprite code. anic % 100 is the index into the sprite array. anic / 100 holds flip flags: 1
    /// toggles horizontal, 2 toggles vertical, 3 toggles both. So 205 is frame 5 flipped
    /// vertically.
    /// </summary>
    [HideInInspector]
    private int anic; //アニメーション用番号
    [HideInInspector]
    private int anit; //アニメーション時間
    /// <summary>
    /// Clash cooldown per owner, indexed by the other effect's efid. A clash is only possible while
    /// both effects' entries for each other are 0. Update counts the entries down to 0.
    /// </summary>
    [HideInInspector]
    public int[] efhvani = new int[4]; //エフェクト再衝突（ヒットストップ用）
    /// <summary>
    /// Per-type parameters chosen by whoever spawns the effect. EBorn stores the caller's array
    /// itself, and SHand writes its timers into slots 2 to 4.
    /// </summary>
    [HideInInspector]
    public float[] efoth = new float[10]; //エフェクトの個別引数
    /// <summary>
    /// Collider box as x offset, y offset, width, height, in the object's local units. EBorn copies
    /// it into the BoxCollider2D.
    /// </summary>
    [HideInInspector]
    public float[] col = new float[4]; //コライダの設定
    [HideInInspector]
    private SpriteRenderer efSR; //エフェクトSR
    [HideInInspector]
    private BoxCollider2D efBC; //エフェクトコライダ
    [HideInInspector]
    private Game_PlayerBorn ppPB; //プレイヤ生成
    /// <summary>
    /// The owner. Most behaviours end the effect when this player dies or leaves the action the
    /// effect belongs to, and several time their motion on its plactt.
    /// </summary>
    [HideInInspector]
    public Game_PlayerCtrl uiPC; //プレイヤ
    [HideInInspector]
    private Game_StatusCtrl uipsSC; //プレイヤステータス
    /// <summary>
    /// Supplies every sprite array and single sprite used here, plus EffectBorn for spawning
    /// follow-up effects and EffectHitStop for clashes.
    /// </summary>
    [HideInInspector]
    private Game_EffectBorn epEB; //エフェクト生成
    [HideInInspector]
    private Game_FinishJudge bgFJ; //背景制御
    [HideInInspector]
    private SoundManager soundM; //サウンド時間制御


    //ループ
    void Update()
    {
        // Game_FinishJudge.pausef is static, so one flag freezes every effect. While it is set
        // nothing below runs, including position, sort and timer updates. OnTriggerStay2D checks
        // the same flag.
        if (!Game_FinishJudge.pausef)
        {
            //静止でない場合
            if (efhstop <= 0)
            {
                //初期化
                efvx = 0; efvy = 0; efvz = 0;

                //コマンド
                switch (efcn)
                {
                    // efv was zeroed just above, so each behaviour starts the frame at zero
                    // velocity and its efv += efcv moves exactly efcv. Speed never builds up
                    // unless a behaviour writes efv directly, as Storm does. Types 0 and 1 share
                    // Explode, which picks the small or large frames from efcn. An efcn with no
                    // case runs no behaviour, so that effect neither moves nor expires by itself.
                    case 0:
                    case 1: Explode(); break; //爆裂の手
                    case 2: Combo(); break; //コンボ―
                    // Type 3 copies its owner's position instead of integrating a velocity, and
                    // the sort code below pins it to a fixed order.
                    case 3: Shadow(); break; //棺桶
                    case 4: Seken(); break; //流水のような剣圧
                    case 5: Punch(); break; //打
                    case 6: Slash(); break; //斬
                    case 7: WaveC(); break; //魔力波動
                    case 8: WaveS(); break; //魔力波

                    case 9: Blaze(); break; //炎魔法
                    case 10: Gun(); break; //銃魔法
                    case 11: SStrike(); break; //剣刃の舞い
                    case 12: SBeam(); break; //焔道
                    case 13: Space(); break; //空間断裂シュバルツシュラッド
                    case 14: Ivy(); break; //蛇魔草の生助
                    case 15: Plant(); break; //寄花
                    case 16: Stone(); break; //石化
                    case 17: Whirl(); break; //グランドデュエル
                    case 18: Flub(); break; //魔力銃
                    case 19: AllPos(); break; //天涙葬
                    case 20: Surface(); break; //氷結
                    case 21: Poison(); break; //毒魔法
                    case 22: Dummy(); break; //分身
                    case 23: Darkness(); break; //暗黒
                    case 24: Elbow(); break; //エショウ
                    case 25: Vulcan(); break; //ブライスドール
                    case 26: Spear(); break; //氷槍
                    case 27: Storm(); break; //蛇魔流
                    case 28: SHand(); break; //怨霊の手
                    // SHand requests type 29 through epEB.EffectBorn when its owner casts.
                    case 29: HPHaze(); break; //HP Haze
                }

            }

            //位置更新
            efx += efhvx;
            // Outside pushes stored in efhvx and efhvy are applied here, after the behaviour, and
            // then cleared. This class itself only ever sets them to zero.
            efy += efhvy;

            //速度影響リセット
            efhvx = 0; efhvy = 0;

            //キャラクタ反映
            transform.localPosition = new Vector3(efx * 0.01f, (efy + efz * 24) * 0.01f, 0);

            //レイヤ反映
            if (efcn == 3)
            {
                //棺桶だけ例外処理
                efSR.sortingOrder = 191;
            }
            else
            {
                // The transform above draws at x = efx × 0.01 and y = (efy + efz × 24) × 0.01. For
                // example, efx 150, efy 10, efz 1 lands at (1.5, 0.34). The band test compares the
                // float efz exactly with 0 and 1, so any other value, fractional or not, falls to
                // the last branch.
                if(efz == 0)
                {
                    //上
                    efSR.sortingOrder = 200 - eflayer * 2;
                    // Front to back: efz 0 sorts at 200, or 198 on layer 1. Other values sort at
                    // 197 (195), and efz 1 at 194 (192). Type 3 is fixed at 191, behind all of
                    // them. The physics layer 17, 18 or 19 follows the same three-way split, so
                    // the collider always sits in the layer of its drawing band.
                    gameObject.layer = 17;
                }
                else if(efz == 1)
                {
                    //左
                    efSR.sortingOrder = 194 - eflayer * 2;
                    gameObject.layer = 18;
                }
                else
                {
                    //下
                    efSR.sortingOrder = 197 - eflayer * 2;
                    gameObject.layer = 19;
                }
            }

            //静止でない場合
            if (efhstop <= 0)
            {
                //経過時間増加
                eftime++;

                //衝突できる残り時間減少
                for (int i = 0; i < 4; i++)
                {
                    // Each slot stops at zero. EBorn starts every slot at 1, so a new effect
                    // cannot clash until its first active Update has run.
                    if (efhvani[i] > 0)
                    {
                        efhvani[i]--;
                    }
                }
            }

            //ヒットストップ
            if (efhstop > 0)
            {
                // Counted down last, after both efhstop checks, so a stop of N freezes exactly N
                // frames. With efhstop 2, the first two frames skip the behaviour and the timers,
                // and the third frame runs normally.
                efhstop--;
            }

        }
    }

    //爆裂の手
    void Explode()
    {
        //速度算出
        efvx += efcvx;
        // Every moving behaviour repeats this step: efcv is added to efv, which Update has just
        // zeroed, and efv is added to the position. Types 0 and 1 get no efcv from EBorn, so they
        // stay at their spawn point.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Fifteen frames of life. eftime runs 0 to 14 through the animation, and on the next
        // active frame the check sees 15 and destroys the object instead of drawing it.
        if (eftime >= 15)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            if (efoth[0] == 0)
            {
                // Integer division holds each of the five frames for three updates: eftime 0–2
                // gives 0, 3–5 gives 1, up to 12–14 giving 4.
                anic = Mathf.FloorToInt(eftime / 3);
            }
            else
            {
                // A nonzero efoth[0] plays the same five frames in reverse, 4 down to 0. WaveC
                // spawns its particles this way by passing 1 in efoth[0].
                anic = 4 - Mathf.FloorToInt(eftime / 3);
            }

            if (efcn == 0)
            {
                // anic is 0 to 4 here, so the flip flags are never set and only efh decides the
                // mirroring.
                efSR.sprite = epEB.ExplodeS_Chr[anic % 100];
            }
            else
            {
                efSR.sprite = epEB.ExplodeL_Chr[anic % 100];
            }

            //水平方向
            if (efh == 1)
            {
                // The base orientation comes from the facing. The hundreds flags of anic are
                // applied on top of it, so they mirror relative to the facing, not to the screen.
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            // Odd hundreds toggle flipX, and hundreds of 2 or more toggle flipY. For example, anic
            // 305 on an effect facing left shows frame 5 with flipX back to false and flipY true.
            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //コンボ―
    void Combo()
    {
        //速度算出
        efvx += efcvx;
        // EBorn gives type 2 an efcvy of 0.5, so it drifts upward half a unit per frame, about 15
        // units over its life.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Thirty frames of life. Unlike most owner-linked types, it never checks the owner's
        // state.
        if (eftime >= 30)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // The frame, including any flip hundreds, comes straight from the caller in efoth[0].
            // A value of 103 shows Combo_Chr[3] mirrored against the facing.
            anic = (int)efoth[0];

            efSR.sprite = epEB.Combo_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //棺桶
    void Shadow()
    {
        //座標更新
        efx = uiPC.plx;
        // Type 3 copies its owner's x and z every frame and never applies efv or efcv. Its height
        // stays at the spawn efy while it tracks the owner horizontally and in depth. EBorn also
        // gives it a flattened 0.0075 by 0.005 scale.
        efz = uiPC.plz;

        // No time limit: it lasts as long as its owner is alive.
        if (uiPC.pldead)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Hidden, not destroyed, while an owner with plcn 6 is in action 37 with plactt above
            // noratktime[6, 22, 1]. As soon as any part of that stops holding, the renderer is
            // switched back on.
            efSR.enabled = !(uiPC.plcn == 6 && uiPC.plactn == 37 && uiPC.plactt > Game_PlayerBorn.noratktime[6, 22, 1]);

            // Always KaenHado_Chr frame 7 with no flip flags, the same frame WaveC shows.
            anic = 7;

            efSR.sprite = epEB.KaenHado_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //流水のような剣圧
    void Seken()
    {
        //定数速成分
        efcvx = 0; 
        // Seken clears efcv every frame, and Update also zeroes efv, so any speed chosen below
        // exists for one frame only. Each case is therefore a single jump, not a steady movement.
        efcvy = 0;
        {
            // efoth[0] picks which owner action the slash follows. Each case waits for the owner's
            // plactt to equal one entry of Game_PlayerBorn.noratktime, with plcn 2 rows for cases
            // 0–7 and plcn 6 rows for cases 8–12. Only on that exact frame does it set a jump.
            switch ((int)efoth[0])
            {
                case 0:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 10, 1])
                    {
                        // Case 0 jumps 16.5 toward the facing and 51 down in one frame. With
                        // EBorn's start offset of +9 and +33, it ends 25.5 ahead of and 18 below
                        // the point EBorn was given.
                        efcvx = 16.5f * efh;
                        efcvy = -51;
                    }
                    break;

                case 1:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 14, 1])
                    {
                        // Case 1 jumps 12 forward and 18 up. With EBorn's start of −19.5 and
                        // −16.5, that leaves it 7.5 behind and 1.5 above the anchor.
                        efcvx = 12 * efh;
                        efcvy = 18;
                    }
                    break;

                case 2:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 18, 1])
                    {
                        efcvx = 12 * efh;
                        efcvy = 18;
                    }
                    break;

                case 3:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 22, 1])
                    {
                        efcvx = 16.5f * efh;
                        efcvy = -51;
                    }
                    break;


                case 4:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 12, 1])
                    {
                        efcvx = 24 * efh;
                        efcvy = 10.5f;
                    }
                    break;

                case 5:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 13, 1])
                    {
                        efcvx = 24 * efh;
                        efcvy = 10.5f;
                    }
                    break;

                case 6:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 15, 1])
                    {
                        efcvx = 24 * efh;
                        efcvy = 10.5f;
                    }
                    break;

                case 7:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[2, 19, 1])
                    {
                        efcvx = 16.5f * efh;
                        efcvy = -51;
                    }
                    break;

                case 8:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 5, 1])
                    {
                        efcvx = 16.5f * efh;
                        efcvy = -51;
                    }
                    break;

                case 9:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 6, 1])
                    {
                        efcvx = 12 * efh;
                        efcvy = 18;
                    }
                    break;

                case 10:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 7, 1])
                    {
                        // Case 10 hops almost straight up, −3 and +49.5. From EBorn's start of 0
                        // and −19.5, it ends 3 behind and 30 above the anchor.
                        efcvx = -3 * efh;
                        efcvy = 49.5f;
                    }
                    break;

                case 11:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1])
                    {
                        // Case 11 moves on two frames: +31.5 level at noratktime[6, 10, 1], and
                        // −16.5 and +51 at four counts below it. Together they add 15 forward and
                        // 51 up. From EBorn's −6 and −22.5, that leaves it 9 ahead and 28.5 above
                        // the anchor.
                        efcvx = 31.5f * efh;
                        efcvy = 0;
                    }
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 4)
                    {
                        efcvx = -16.5f * efh;
                        efcvy = 51;
                    }
                    break;

                case 12:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 11, 1])
                    {
                        efcvx = -3 * efh;
                        efcvy = 49.5f;
                    }
                    break;

            }
        }

        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Destroyed when the owner dies, or when no allowed pairing of owner and efoth[0] holds.
        // The pairings are: plcn 2 in actions 25–38 for efoth[0] below 8; plcn 6 in actions 20–22
        // for efoth[0] 8–10; action 25 for 11; action 26 for 12. The last two have no plcn test.
        // There is no time limit, so a slash lasts exactly as long as its action.
        if (uiPC.pldead || !(uiPC.plcn == 2 && (25 <= uiPC.plactn && uiPC.plactn < 39) && efoth[0] < 8) && !(uiPC.plcn == 6 && (20 <= uiPC.plactn && uiPC.plactn < 23) && (8 <= efoth[0] && efoth[0] < 11)) && !(uiPC.plactn == 25 && efoth[0] == 11) && !(uiPC.plactn == 26 && efoth[0] == 12))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            {
                //エフェクト
                // Frame and draw layer switch at the same table time that triggers the jump, so
                // the sprite changes on the frame the effect moves.
                switch ((int)efoth[0])
                {
                    // Each case shows one frame and layer while plactt is above the jump value and
                    // another at or below it. For case 0 that is Seken_Chr[2], mirrored against
                    // the facing, on layer 1, then Seken_Chr[1], flipped vertically, on layer 0.
                    case 0:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 10, 1])
                        {
                            anic = 102;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 201;
                            eflayer = 0;
                        }
                        break;

                    case 1:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 14, 1])
                        {
                            anic = 301;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 100;
                            eflayer = 1;
                        }
                        break;

                    case 2:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 18, 1])
                        {
                            anic = 301;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 100;
                            eflayer = 1;
                        }
                        break;

                    case 3:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 22, 1])
                        {
                            anic = 102;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 201;
                            eflayer = 0;
                        }
                        break;


                    // Cases 4–6 keep frame 0 unflipped throughout. They only move from layer 1,
                    // while plactt is above the jump value, to layer 0, which sorts two places
                    // further forward.
                    case 4:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 12, 1])
                        {
                            anic = 0;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 0;
                            eflayer = 0;
                        }
                        break;

                    case 5:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 13, 1])
                        {
                            anic = 0;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 0;
                            eflayer = 0;
                        }
                        break;

                    case 6:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 15, 1])
                        {
                            anic = 0;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 0;
                            eflayer = 0;
                        }
                        break;

                    case 7:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[2, 19, 1])
                        {
                            anic = 102;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 201;
                            eflayer = 0;
                        }
                        break;

                    case 8:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 5, 1])
                        {
                            anic = 106;
                            eflayer = 1;
                        }
                        else
                        {
                            anic = 205;
                            eflayer = 0;
                        }
                        break;

                    case 9:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 6, 1])
                        {
                            anic = 305;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 304;
                            eflayer = 1;
                        }
                        break;

                    case 10:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 7, 1])
                        {
                            anic = 3;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 6;
                            eflayer = 1;
                        }
                        break;

                    // Case 11 has three states matching its two jumps. Above noratktime[6, 10, 1]
                    // it shows frame 5 with both flips on layer 0. From that value down to three
                    // below it, it shows frame 3 on layer 0. At four below and lower, it shows
                    // frame 6 on layer 1.
                    case 11:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 10, 1])
                        {
                            anic = 305;
                            eflayer = 0;
                        }
                        else if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 10, 1] - 4)
                        {
                            anic = 3;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 6;
                            eflayer = 1;
                        }
                        break;

                    case 12:
                        if (uiPC.plactt > Game_PlayerBorn.noratktime[6, 11, 1])
                        {
                            anic = 3;
                            eflayer = 0;
                        }
                        else
                        {
                            anic = 6;
                            eflayer = 1;
                        }
                        break;
                }

            }

            // Only anic % 100 indexes the array. The hundreds chosen above feed the flip code that
            // follows.
            efSR.sprite = epEB.Seken_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //打
    void Punch()
    {
        //速度算出
        efvx += efcvx;
        // EBorn gives most Punch variants a constant efcv along the strike, so the box slides that
        // far each frame. The direction of that speed also chooses the frame further down.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Destroyed as soon as the owner leaves the action the variant belongs to. For efoth[0]
        // below 110 the required action is the last digit plus 15, so 47 needs action 22 and 103
        // needs action 18. Variants 110–119 list their own actions. 112 and 113 also need plactt
        // above 18, and 116 survives only while plactt equals noratktime[6, 14, 1].
        if (uiPC.pldead || (efoth[0] < 110 && uiPC.plactn != (int)efoth[0] % 10 + 15) || (efoth[0] == 110 && uiPC.plactn != 37 && uiPC.plactn != 38) || (efoth[0] == 111 && uiPC.plactn != 25 && uiPC.plactn != 33) || ((efoth[0] == 112 || efoth[0] == 113) && (uiPC.plactn != 27 && uiPC.plactn != 28 || uiPC.plactt <= 18)) || (efoth[0] == 114 && uiPC.plactn != 32 && uiPC.plactn != 33) || (efoth[0] == 115 && uiPC.plactn != 27 && uiPC.plactn != 28) || (efoth[0] == 116 && (uiPC.plactn != 29 || uiPC.plactt != Game_PlayerBorn.noratktime[6, 14, 1])) || (efoth[0] == 117 && uiPC.plactn != 35 && uiPC.plactn != 36) || (efoth[0] == 118 && (uiPC.plactn != 27 && uiPC.plactn != 28)) || (efoth[0] == 119 && uiPC.plactn != 26))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            //削除時間管理
            switch ((int)efoth[0])
            {
                // Time limits by variant: most last 3 frames. 1, 5, 11, 14, 25, 28, 34, 68, 84, 95
                // and 118 last 6, and 117 lasts (efoth[1] + 1) × 6. Values with no case here, such
                // as 112–114 and 116, get no limit and end only through the owner check above.
                // Destroy takes effect at the end of the frame, so each return is what skips the
                // sprite code.
                case 0:
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                case 9:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 1:
                case 5:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 10:
                case 12:
                case 13:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 11:
                case 14:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 26:
                case 27:
                case 29:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 25:
                case 28:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 30:
                case 31:
                case 32:
                case 33:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 34:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 69:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 68:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 80:
                case 81:
                case 82:
                case 83:
                case 85:
                case 86:
                case 87:
                case 88:
                case 89:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 84:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 96:
                case 97:
                case 98:
                case 99:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 95:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;


                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 110:
                case 111:
                case 115:
                case 119:
                    if (eftime >= 3)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                // 117's life scales with efoth[1]: 0 gives 6 frames and 2 gives 18.
                case 117:
                    if (eftime >= (efoth[1] + 1) * 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;

                case 118:
                    if (eftime >= 6)
                    {
                        //削除
                        Destroy(gameObject);
                        return;
                    }
                    break;
            }

            // Every variant except 59 takes its frame from the direction of efcv. One five-frame
            // set covers all directions through flips, and the facing is already inside efcv
            // because EBorn multiplies the x speed by hoko.
            if (efoth[0] != 59)
            {
                // The angle of (efcvx, efcvy) in degrees, divided by 22.5 and rounded, gives a
                // sector from −8 to 8. Variant 14 facing right has efcv (4.5, 6): 53.13° / 22.5 =
                // 2.36, so a = 2. Facing left, (−4.5, 6) is 126.87°, giving 5.64 and a = 6. A zero
                // speed gives atan2 0 and a = 0.
                int a = Mathf.RoundToInt(Mathf.Atan2(efcvy, efcvx) * 180 / Mathf.PI / 22.5f);

                // The frame index is the distance from horizontal, mirrored about both axes: 0 for
                // level, 4 for straight up or down. So a = 2, 6, −2 and −6 all use frame 2.
                switch (a)
                {
                    case -8:
                    case 0:
                    case 8:
                        anic = 0;
                        break;

                    case -7:
                    case -1:
                    case 1:
                    case 7:
                        anic = 1;
                        break;

                    case -6:
                    case -2:
                    case 2:
                    case 6:
                        anic = 2;
                        break;

                    case -5:
                    case -3:
                    case 3:
                    case 5:
                        anic = 3;
                        break;

                    case -4:
                    case 4:
                        anic = 4;
                        break;
                }

                // The flips then restore the quadrant. a from −8 to −5 adds 300, both flips,
                // pointing −x and down. −4 to 0 adds 200, a vertical flip, +x and down or level. 1
                // to 4 adds nothing, +x and up. 5 to 8 adds 100, a horizontal flip, −x and up or
                // level. So level toward +x draws frame 0 flipped vertically, and variant 14
                // facing left ends as 102.
                if (a < -4)
                {
                    anic += 300;
                }
                else if (a < 1)
                {
                    anic += 200;
                }
                else if (a < 5)
                {
                    // No flip code.
                }
                else
                {
                    anic += 100;
                }

                // Flips are set further down from anic alone, not from efh, because the direction
                // already carries the facing.
                efSR.sprite = epEB.Punch_Chr[anic % 100];
            }
            else
            {
                // Variant 59 skips the angle and shows Slash_Chr[1] flipped vertically, also
                // mirrored horizontally (301) when efh is −1.
                anic = 201;

                if (efh == -1)
                {
                    anic += 100;
                }

                efSR.sprite = epEB.Slash_Chr[anic % 100];
            }
            // Here the hundreds set both flips outright instead of toggling an efh-based default
            // as the other behaviours do.
            efSR.flipX = Mathf.FloorToInt(anic / 100) % 2 == 1;
            efSR.flipY = Mathf.FloorToInt(anic / 100) >= 2;
        }
    }

    //斬
    void Slash()
    {
        {
            //定数速成分
            switch ((int)efoth[0])
            {
                // efcv is rewritten from a fixed six-row table on each frame, and efv is zeroed
                // every frame, so each row is that frame's move. Variants 20 and 23 step 14 toward
                // the facing three times, then (4, −16), (0, −16) and (−4, −16). That nets 42
                // forward and 48 down over the life.
                case 20:
                case 23:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 2:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 3:
                                efcvx = efh * 4;
                                efcvy = -16;
                                break;

                            case 4:
                                efcvx = efh * 0;
                                efcvy = -16;
                                break;

                            case 5:
                                efcvx = efh * -4;
                                efcvy = -16;
                                break;
                        }
                    }
                    break;

                // Variant 21 steps 16 forward three times, then 3.75 and −3.75 with 8 up each,
                // then 16 back against the facing. Net: 32 forward and 16 up.
                case 21:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 2:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 3:
                                efcvx = efh * 3.75f;
                                efcvy = 8;
                                break;

                            case 4:
                                efcvx = efh * -3.75f;
                                efcvy = 8;
                                break;

                            case 5:
                                efcvx = efh * -16;
                                efcvy = 0;
                                break;
                        }
                    }
                    break;

                // Variant 65 follows 20's downward curve with 16 per forward step instead of 14,
                // netting 48 forward and 48 down.
                case 65:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 2:
                                efcvx = efh * 16;
                                efcvy = 0;
                                break;

                            case 3:
                                efcvx = efh * 4;
                                efcvy = -16;
                                break;

                            case 4:
                                efcvx = efh * 0;
                                efcvy = -16;
                                break;

                            case 5:
                                efcvx = efh * -4;
                                efcvy = -16;
                                break;
                        }
                    }
                    break;

                // Variants 22 and 66 follow 21's upward curve at 14 per step. That gives 42
                // forward, then ±3.75 with 8 up each, then 14 back: net 28 forward and 16 up.
                case 22:
                case 66:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 2:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 3:
                                efcvx = efh * 3.75f;
                                efcvy = 8;
                                break;

                            case 4:
                                efcvx = efh * -3.75f;
                                efcvy = 8;
                                break;

                            case 5:
                                efcvx = efh * -14;
                                efcvy = 0;
                                break;
                        }
                    }
                    break;

                // Variant 67 turns upward after one frame. It moves 12 forward, then three steps
                // of 16 up drifting +3, 0, −3, then (−6, 10), then 12 back. Net: 6 against the
                // facing and 58 up.
                case 67:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 12;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 3;
                                efcvy = 16;
                                break;

                            case 2:
                                efcvx = efh * 0;
                                efcvy = 16;
                                break;

                            case 3:
                                efcvx = efh * -3;
                                efcvy = 16;
                                break;

                            case 4:
                                efcvx = efh * -6;
                                efcvy = 10;
                                break;

                            case 5:
                                efcvx = efh * -12;
                                efcvy = 0;
                                break;
                        }
                    }
                    break;

                // Variant 68 steps 14, 14 and 12 forward, then three 16-up steps drifting +3, 0,
                // −3. Net: 40 forward and 48 up.
                case 68:
                    {
                        switch (eftime)
                        {
                            case 0:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 1:
                                efcvx = efh * 14;
                                efcvy = 0;
                                break;

                            case 2:
                                efcvx = efh * 12;
                                efcvy = 0;
                                break;

                            case 3:
                                efcvx = efh * 3;
                                efcvy = 16;
                                break;

                            case 4:
                                efcvx = efh * 0;
                                efcvy = 16;
                                break;

                            case 5:
                                efcvx = efh * -3;
                                efcvy = 16;
                                break;
                        }
                    }
                    break;
            }
        }

        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Kept only while the owner is alive and one pairing holds: plcn 2 in action 25, 29, 33 or
        // 37 with efoth[0] 20–23; plcn 6 in actions 20–22 with 65–67; or action 26 with 68.
        // Otherwise it is destroyed at once, before the six-frame limit below.
        if (uiPC.pldead || !(uiPC.plcn == 2 && (25 <= uiPC.plactn && uiPC.plactn < 39) && (uiPC.plactn - 25) % 4 == 0 && (20 <= efoth[0] && efoth[0] < 24)) && !(uiPC.plcn == 6 && (20 <= uiPC.plactn && uiPC.plactn < 23) && (65 <= efoth[0] && efoth[0] < 68)) && !(uiPC.plactn == 26 && efoth[0] == 68))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Six frames, one per row of the motion tables above.
            if (eftime >= 6)
            {
                //削除
                Destroy(gameObject);
            }
            else
            {
                {
                    //エフェクト
                    switch ((int)efoth[0])
                    {
                        // 20, 23 and 65 show frame 0 for three frames and frame 1 for three,
                        // switching as their path turns at eftime 3. 21, 22 and 66 show frame 2
                        // flipped vertically, then frame 3 flipped vertically, and finally frame 2
                        // mirrored for the backward step at eftime 5.
                        case 20:
                        case 23:
                        case 65:
                            if (eftime < 3)
                            {
                                anic = 0;
                            }
                            else
                            {
                                anic = 1;
                            }
                            break;

                        case 21:
                        case 22:
                        case 66:
                            if (eftime < 3)
                            {
                                anic = 202;
                            }
                            else if (eftime < 5)
                            {
                                anic = 203;
                            }
                            else
                            {
                                anic = 102;
                            }
                            break;

                        // Variant 67 changes frame after its first level frame and again at eftime
                        // 4, when its path starts falling back.
                        case 67:
                            if (eftime < 1)
                            {
                                anic = 200;
                            }
                            else if (eftime < 4)
                            {
                                anic = 201;
                            }
                            else
                            {
                                anic = 100;
                            }
                            break;

                        case 68:
                            if (eftime < 3)
                            {
                                anic = 200;
                            }
                            else
                            {
                                anic = 201;
                            }
                            break;
                    }

                }

                efSR.sprite = epEB.Slash_Chr[anic % 100];

                //水平方向
                if (efh == 1)
                {
                    efSR.flipX = false;
                    efSR.flipY = false;
                }
                else
                {
                    efSR.flipX = true;
                    efSR.flipY = false;
                }

                if (Mathf.FloorToInt(anic / 100) % 2 == 1)
                {
                    efSR.flipX = !efSR.flipX;
                }
                if (Mathf.FloorToInt(anic / 100) >= 2)
                {
                    efSR.flipY = !efSR.flipY;
                }
            }
        }
    }

    //魔力波動
    void WaveC()
    {
        //速度算出
        efvx += efcvx;
        // EBorn gives type 7 no efcv and efhitt 0. It stays 16 ahead of and 4 above the requested
        // point and never clashes.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Kept exactly as long as the owner is alive and in action 26.
        if (uiPC.pldead || uiPC.plactn != 26)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Every sixth frame, starting on its first, it spawns a type 0 effect at a random
            // offset. Random.Range with int bounds excludes the upper bound, so offsets run from
            // −16 to 15 on each axis.
            if(eftime % 6 == 0)
            {
                // The particle takes this effect's packed colour with 20480 added. That is 5 ×
                // 4096, which raises the alpha field by 5 of 15. efoth[0] = 1 makes Explode play
                // the particle backwards.
                epEB.EffectBorn(efid, 0, efx + UnityEngine.Random.Range(-16, 16), efy + UnityEngine.Random.Range(-16, 16), efz, 1, GetColor(false) + 20480, new float[] {1, 0, 0, 0, 0, 0, 0, 0, 0, 0});
            }

            anic = 7;

            efSR.sprite = epEB.KaenHado_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }

            // The scale grows in steps with the owner's plwavch: (floor(plwavch / 3) + 1) / 8 ×
            // 0.015. plwavch 7 gives 3 / 8 × 0.015 = 0.005625 on both axes, and every three more
            // add 0.001875.
            transform.localScale = new Vector3((Mathf.Floor(uiPC.plwavch / 3) + 1) / 8 * 0.015f, (Mathf.Floor(uiPC.plwavch / 3) + 1) / 8 * 0.015f, 0);
        }
    }

    //魔力波
    void WaveS()
    {
        //速度算出
        efvx += efcvx;
        // EBorn gives every type 8 variant a constant speed, so the wave travels in a straight
        // line.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Removed once it is more than 240 units from Game_FieldCtrl.scrx on either side.
        if (efx < Game_FieldCtrl.scrx - 240 || efx > Game_FieldCtrl.scrx + 240)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // A wave that dips below y 0 spawns a type 1 effect at its own position and is
            // destroyed in the same frame.
            if (efy < 0)
            {
                // GetColor(true) hands over this colour with the alpha field capped at 10 of 15.
                epEB.EffectBorn(efid, 1, efx, efy, efz, 1, GetColor(true), new float[10]);

                //削除
                Destroy(gameObject);
            }
            else
            {
                // Variants 4 and 5 use frame 8, and 5, which EBorn sends downward, is flipped
                // vertically. Other variants show the frame given by efoth[2], the same charge
                // value that sized their box in EBorn.
                if (efoth[0] == 4)
                {
                    anic = 8;
                }
                else if (efoth[0] == 5)
                {
                    anic = 208;
                }
                else
                {
                    anic = (int)efoth[2];
                }

                efSR.sprite = epEB.KaenHado_Chr[anic % 100];

                //水平方向
                if (efh == 1)
                {
                    efSR.flipX = false;
                    efSR.flipY = false;
                }
                else
                {
                    efSR.flipX = true;
                    efSR.flipY = false;
                }

                if (Mathf.FloorToInt(anic / 100) % 2 == 1)
                {
                    efSR.flipX = !efSR.flipX;
                }
                if (Mathf.FloorToInt(anic / 100) >= 2)
                {
                    efSR.flipY = !efSR.flipY;
                }
            }
        }

    }

    //炎魔法
    void Blaze()
    {
        //速度算出
        efvx += efcvx;
        // Type 9 starts with efcvy 10.5 and an x speed of (efoth[1] + 1) × 4.5 toward the facing,
        // so it climbs along a fixed diagonal.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // At most three frames, and only while the owner is alive in action 30 or 31.
        if (uiPC.pldead || eftime >= 3 || (uiPC.plactn != 30 && uiPC.plactn != 31))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            // A single sprite rather than an array, so anic only feeds the flip code.
            efSR.sprite = epEB.HibashiraTsuki_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //銃魔法
    void Gun()
    {
        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Nine frames, independent of the owner. Its efoffwf is true with efoffr 1, and every type
        // gets an efoffr of at least 1 in EBorn, so any clash it takes part in removes it.
        if (eftime >= 9)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = 0;

            // Shared single sprite; only the facing orients it.
            efSR.sprite = epEB.JokiJu_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //剣刃の舞い
    void SStrike()
    {
        //速度算出
        efvx += efcvx;
        // Type 11 has no efcv, so it stays at the offset EBorn gave it ahead of the owner.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Each variant has its own end condition, and all need a living owner. Variants 0 and 2
        // need action 27 or 28 with plactt above 23.
        if (efoth[0] == 0)
        {
            if (uiPC.pldead || ((uiPC.plactn != 27 && uiPC.plactn != 28) || uiPC.plactt <= 23))
            {
                //削除
                Destroy(gameObject);
                return;
            }
        }
        else if (efoth[0] == 1)
        {
            // Variant 1 compares plactt with the difference of two noratktime[5, 12] entries
            // instead of a literal.
            if (uiPC.pldead || ((uiPC.plactn != 27 && uiPC.plactn != 28) || uiPC.plactt <= Game_PlayerBorn.noratktime[5, 12, 0] - Game_PlayerBorn.noratktime[5, 12, 1]))
            {
                //削除
                Destroy(gameObject);
                return;
            }
        }
        else if (efoth[0] == 2)
        {
            if (uiPC.pldead || ((uiPC.plactn != 27 && uiPC.plactn != 28) || uiPC.plactt <= 23))
            {
                //削除
                Destroy(gameObject);
                return;
            }
        }
        else
        {
            // Variants 3 and above need action 28 only, with plactt above noratktime[9, 12, 1] +
            // 8.
            if (uiPC.pldead || (uiPC.plactn != 28 || uiPC.plactt <= Game_PlayerBorn.noratktime[9, 12, 1] + 8))
            {
                //削除
                Destroy(gameObject);
                return;
            }
        }


        // Every variant shows Slash_Chr[4], oriented by the facing alone.
        anic = 4;

        efSR.sprite = epEB.Slash_Chr[anic % 100];

        //水平方向
        if (efh == 1)
        {
            efSR.flipX = false;
            efSR.flipY = false;
        }
        else
        {
            efSR.flipX = true;
            efSR.flipY = false;
        }

        if (Mathf.FloorToInt(anic / 100) % 2 == 1)
        {
            efSR.flipX = !efSR.flipX;
        }
        if (Mathf.FloorToInt(anic / 100) >= 2)
        {
            efSR.flipY = !efSR.flipY;
        }
    }

    //焔道
    void SBeam()
    {
        //速度算出
        efvx += efcvx;
        // Type 12 moves (efoth[0] + 1) × 3.75 toward the facing and (efoth[1] − 1) × 3 vertically.
        // So efoth[1] 0, 1 or 2 aims it down, level or up.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Fifteen frames, independent of the owner.
        if (eftime >= 15)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // (eftime / 3) % 2 × 100 alternates between 0 and 100 every three frames. The single
            // sprite faces as authored for eftime 0–2, mirrored for 3–5, as authored for 6–8, and
            // so on.
            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            efSR.sprite = epEB.SekenHo_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //空間断裂シュバルツシュラッド
    void Space()
    {
        //速度算出
        efvx += efcvx;
        // Type 13 has no efcv. EBorn placed it (efoth[0] + 1) × 56 ahead of the anchor.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;
        // On the first frame only, x is pulled inside scrx ± 184, so even the farthest placement
        // starts within that band.
        if(eftime == 0)
        {
            if(efx < Game_FieldCtrl.scrx - 184)
            {
                efx = Game_FieldCtrl.scrx - 184;
            }
            if(efx > Game_FieldCtrl.scrx + 184)
            {
                efx = Game_FieldCtrl.scrx + 184;
            }
        }

        // EBorn created it with efhitt 0. The box can clash only from eftime 6 until eftime 9
        // switches it off again, three frames in the middle of the animation.
        if (eftime == 6)
        {
            efhitt = 1;
        }

        if (eftime == 9)
        {
            efhitt = 0;
        }

        if (eftime >= 15)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // One JikuGiri_Chr frame per three updates, 0 to 4 across the 15 frames.
            anic = Mathf.FloorToInt(eftime / 3);

            efSR.sprite = epEB.JikuGiri_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //蛇魔草の生助
    void Ivy()
    {
        //速度算出
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - efoth[0])
        {
            // Each piece k = efoth[0] traces a rectangle timed by the owner's plactt, with every
            // threshold shifted by k. Ivy does not clear efcv, so each speed holds until the next
            // threshold. When plactt steps down by one per frame, every leg lasts four frames.
            // Piece 0 then moves 32 forward, 24 up, 32 back and 24 down, ending where it began,
            // and piece 2 traces the same shape three times larger.
            efcvx = 8 * (efoth[0] + 1) * efh;
            efcvy = 0;
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 4 - efoth[0])
        {
            efcvx = 0;
            efcvy = 6 * (efoth[0] + 1);
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 8 - efoth[0])
        {
            efcvx = -8 * (efoth[0] + 1) * efh;
            efcvy = 0;
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 12 - efoth[0])
        {
            efcvx = 0;
            efcvy = -6 * (efoth[0] + 1);
        }
        // The last threshold stops the piece by clearing efcv.
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 16 - efoth[0])
        {
            efcvx = 0;
            efcvy = 0;
        }

        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // The box becomes clashable when plactt equals noratktime[3, 10, 1] − 4 and stops when it
        // equals − 10. This window is the same for every piece, whatever k is.
        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 4)
        {
            efhitt = 2;
        }

        if (uiPC.plactt == Game_PlayerBorn.noratktime[3, 10, 1] - 10)
        {
            efhitt = 0;
        }

        // No time limit: the pieces last while the owner is alive in action 25.
        if (uiPC.pldead || uiPC.plactn != 25)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Drawn without flips, whatever the facing.
            efSR.sprite = epEB.IvySlash_Chr;
            efSR.flipX = false;
            efSR.flipY = false;
        }
    }

    //寄花
    void Plant()
    {
        //速度算出
        efvx += efcvx;
        // Type 15 moves (efoth[0] + 1) × 3.25 toward the facing until it leaves the 240-unit band
        // around Game_FieldCtrl.scrx.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        if (efx < Game_FieldCtrl.scrx - 240 || efx > Game_FieldCtrl.scrx + 240)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Mirrors back and forth every three frames, as in SBeam.
            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            efSR.sprite = epEB.HibashiraTsuki_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //石化
    void Stone()
    {
        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // First frame only: x is pulled inside scrx ± 184. EBorn already set y to a fixed 28.5.
        if (eftime == 0)
        {
            if (efx < Game_FieldCtrl.scrx - 184)
            {
                efx = Game_FieldCtrl.scrx - 184;
            }
            if (efx > Game_FieldCtrl.scrx + 184)
            {
                efx = Game_FieldCtrl.scrx + 184;
            }
        }

        // The box is clashable from eftime 18 until 24. That covers the three frames of sprite 1
        // and the first three of sprite 2.
        if (eftime == 18)
        {
            efhitt = 2;
        }

        if (eftime == 24)
        {
            efhitt = 0;
        }

        // Forty-five frames, independent of the owner.
        if (eftime >= 45)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Debris every 9 frames, at eftime 0, 9, 18, 27 and 36.
            if (eftime % 9 == 0)
            {
                for(int i = -2; i < 3; i++)
                {
                    // Five type 0 effects 8 apart, from −16 to +16 around efx, always at y 0
                    // whatever this effect's height.
                    epEB.EffectBorn(efid, 0, efx + i * 8, 0, efz, 1, GetColor(true), new float[10]);
                }
            }

            // The frames rise and fall: 0 until eftime 18, 1 for three frames, 2 until 39, 1 for
            // three, then 0 for the last three.
            if (eftime < 18)
            {
                anic = 0;
            }
            else if (eftime < 21)
            {
                anic = 1;
            }
            else if (eftime < 39)
            {
                anic = 2;
            }
            else if (eftime < 42)
            {
                anic = 1;
            }
            else
            {
                anic = 0;
            }

            efSR.sprite = epEB.RiseStone_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //グランドデュエル
    void Whirl()
    {
        // The speed flips when eftime % 8 equals efoth[1] % 8, so each piece reverses every 8
        // frames at its own phase. For efoth[1] 5 the phase is 4 + 1 = 5.
        if(eftime % 8 == ((Mathf.FloorToInt(efoth[1]/4)*4 + (Mathf.FloorToInt(efoth[1])%4)) %8))
        {
            // Negating efcvx turns the piece around. EBorn starts it at ±7.5 per frame, so it
            // covers 60 units between reversals, which come every 8 frames at the piece's own
            // phase.
            efcvx = -efcvx;
            // A piece moving toward its facing sorts on layer 0, one moving against it on layer 1.
            // EBorn's starting layer already follows this rule.
            if(Mathf.Sign(efcvx) == efh)
            {
                eflayer = 0;
            }
            else
            {
                eflayer = 1;
            }
        }

        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Lives (efoth[0] + 1) × 6 frames while the owner is alive in action 35 or 36. efoth[0] 3
        // gives 24 frames, during which each phase value comes up three times, so the piece
        // reverses three times.
        if (uiPC.pldead || eftime >= (efoth[0] + 1) * 6 || (uiPC.plactn != 35 && uiPC.plactn != 36))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            // Same alternating mirror as SBeam.
            efSR.sprite = epEB.SekenHo_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }

        }
    }

    //魔力銃
    void Flub()
    {
        //速度算出
        efvx += efcvx;
        // Type 18 creeps 0.25 per frame from 12 ahead, only 7.5 units over its 30 frames.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Ends after 30 frames, or when the owner dies or leaves action 25. Its efoffr of 9
        // cancels any clashing effect that has efoffwf set and efoffr up to 9. With efoffwf false,
        // it is never cancelled itself.
        if (uiPC.pldead || eftime >= 30 || (uiPC.plactn != 25))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = 0;

            efSR.sprite = epEB.FlubShield_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //天涙葬
    void AllPos()
    {
        //速度算出
        efvx += efcvx;
        // Each of the seven pieces moves along the direction EBorn gave it from efoth[0]: 3.75
        // sideways, with a slight rise on the upper ones, or 2 straight up for piece 3.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // EBorn creates the pieces with efhitt 0. From eftime 3 they can clash for the rest of
        // their six-frame life.
        if (eftime == 3)
        {
            efhitt = 2;
        }

        // Six frames at most, and only while the owner is alive in action 25.
        if (uiPC.pldead || eftime >= 6 || uiPC.plactn != 25)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            // Frame by position: piece 3, straight up, uses frame 2; the upper pieces 2 and 4 use
            // frame 1; the rest use frame 0. Pieces 4–6, which travel against the facing, are
            // mirrored by the added 100.
            if (efoth[0] == 3)
            {
                anic = 2;
            }
            else if (efoth[0] == 2 || efoth[0] == 4)
            {
                anic = 1;
            }
            else
            {
                anic = 0;
            }

            if (efoth[0] >= 4)
            {
                anic += 100;
            }

            efSR.sprite = epEB.Seken_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }

        }
    }

    //氷結
    void Surface()
    {
        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // First frame only: x is pulled inside scrx ± 184. EBorn set y to a fixed 13.5.
        if (eftime == 0)
        {
            if (efx < Game_FieldCtrl.scrx - 184)
            {
                efx = Game_FieldCtrl.scrx - 184;
            }
            if (efx > Game_FieldCtrl.scrx + 184)
            {
                efx = Game_FieldCtrl.scrx + 184;
            }
        }

        // The box is clashable from eftime 18 until 24.
        if (eftime == 18)
        {
            efhitt = 2;
        }

        if (eftime == 24)
        {
            efhitt = 0;
        }

        // Thirty-six frames, independent of the owner.
        if (eftime >= 36)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Debris at eftime 0, 9, 18 and 27: three type 0 effects at −8, 0 and +8 around efx,
            // at y 0.
            if (eftime % 9 == 0)
            {
                for (int i = -1; i < 2; i++)
                {
                    epEB.EffectBorn(efid, 0, efx + i * 8, 0, efz, 1, GetColor(true), new float[10]);
                }
            }

            // Frames: 0 for nine frames, 1 for nine, 2 for eftime 18–26 while the box switches on
            // and off, 1 for three, then 0 for the last six.
            if (eftime < 9)
            {
                anic = 0;
            }
            else if (eftime < 18)
            {
                anic = 1;
            }
            else if (eftime < 27)
            {
                anic = 2;
            }
            else if (eftime < 30)
            {
                anic = 1;
            }
            else
            {
                anic = 0;
            }

            efSR.sprite = epEB.ChihyoShin_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }
    //毒魔法
    void Poison()
    {
        //速度算出
        efvx += efcvx;
        // Type 21 flies 3.75 per frame toward the facing for nine frames. Like Gun it has efoffwf
        // true and efoffr 1, so any clash it enters removes it.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        if (eftime >= 9)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = 0;

            // Uses the same single sprite as Gun.
            efSR.sprite = epEB.JokiJu_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }

    //分身
    void Dummy()
    {
        //速度算出
        efvx += efcvx;
        // Type 22 has no efcv and efhitt 0, so it stays at its spawn point and never clashes.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Fifty-one frames, independent of the owner.
        if (eftime >= 51)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Particles start at eftime 18 (the first multiple of 9 from 15) and use the area's
            // palette entry rather than the effect's colour.
            if (eftime >= 15 && eftime % 9 == 0)
            {
                // Bursts at eftime 18, 27, 36 and 45: three type 0 effects 8 apart at y 0.
                for (int i = -1; i < 2; i++)
                {
                    // Colour comes from Game_EffectBorn.b_ecolor for the current
                    // Game_FinishJudge.area, entry 5.
                    epEB.EffectBorn(efid, 0, efx + i * 8, 0, efz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 5], new float[10]);
                }
            }

            // efoth[0] picks a block of three frames, and the step inside the block advances every
            // 12 frames after eftime 15. C# integer division truncates toward zero, so eftime 0–3
            // give −1 and 4–26 give 0, and Mathf.Max lifts the −1 to 0. eftime 27 gives 1 and 39
            // gives 2. Variant 1 at eftime 30 shows Dummy_Chr[4].
            anic = ((int)efoth[0]) * 3 + Mathf.Max(0, Mathf.FloorToInt((eftime - 15) / 12));

            efSR.sprite = epEB.Dummy_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }

    }
    //暗黒
    void Darkness()
    {
        //速度算出
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1])
        {
            // Same rectangle as Ivy, but timed on noratktime[6, 10, 1] with no per-piece shift,
            // and with legs of 7.5(k + 1) sideways and 5(k + 1) vertically. When plactt steps down
            // by one per frame, piece 0 moves 30 forward, 20 up, 30 back and 20 down.
            efcvx = 7.5f * (efoth[0] + 1) * efh;
            efcvy = 0;
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 4)
        {
            efcvx = 0;
            efcvy = 5 * (efoth[0] + 1);
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 8)
        {
            efcvx = -7.5f * (efoth[0] + 1) * efh;
            efcvy = 0;
        }
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 12)
        {
            efcvx = 0;
            efcvy = -5 * (efoth[0] + 1);
        }
        // The last threshold stops the piece.
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 16)
        {
            efcvx = 0;
            efcvy = 0;
        }

        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // The box is clashable from T − 4 until T − 10, where T is noratktime[6, 10, 1].
        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 4)
        {
            efhitt = 2;
        }

        if (uiPC.plactt == Game_PlayerBorn.noratktime[6, 10, 1] - 10)
        {
            efhitt = 0;
        }

        // No time limit; the pieces last while the owner is alive in action 25.
        if (uiPC.pldead || uiPC.plactn != 25)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // The renderer is on only for plactt from T − 9 to T − 4, the values between the
            // frames that switch the box on and off. The pieces are hidden whenever they cannot
            // clash.
            efSR.enabled = Game_PlayerBorn.noratktime[6, 10, 1] - 4 >= uiPC.plactt && uiPC.plactt > Game_PlayerBorn.noratktime[6, 10, 1] - 10;

            anic = Mathf.FloorToInt(eftime / 3) % 2 * 100;

            efSR.sprite = epEB.SekenHo_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }
    //エショウ
    void Elbow()
    {
        //速度算出
        efvx += efcvx;
        // Type 24 has no efcv. It stays 18 ahead of and 12 above the anchor.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // No time limit: it lasts while the owner is alive in action 30 or 31 with plactt above
        // 23.
        if (uiPC.pldead || ((uiPC.plactn != 30 && uiPC.plactn != 31 ) || uiPC.plactt <= 23))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            anic = 0;

            efSR.sprite = epEB.ElbowTackle_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }
    }
    //ブライスドール
    void Vulcan()
    {
        //速度算出
        efvx += efcvx;
        // Type 25 flies along one of three lines from efoth[0]: (6.75, 2.25) rising, (6.75, −2.25)
        // falling or (7.5, 0) level, x toward the facing.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Nine frames, independent of the owner.
        if (eftime >= 9)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // The frame follows the line: Punch_Chr[1] for the rising shot, the same frame flipped
            // vertically for the falling one, and frame 0 for the level one.
            if(efoth[0] == 0)
            {
                anic = 1;
            }
            else if(efoth[0] == 1)
            {
                anic = 201;
            }
            else
            {
                anic = 0;
            }

            efSR.sprite = epEB.Punch_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }

    }

    //氷槍
    void Spear()
    {
        //速度算出
        efcvx = 0;
        // As in Seken, efcv is cleared every frame, so each case below is a one-frame jump on an
        // exact plactt value. The literal 11 is compared directly, not read from the table.
        efcvy = 0;
        {
            switch ((int)efoth[0])
            {
                case 0:
                    // Variant 0 jumps twice: +10.5 forward and 9 up at noratktime[9, 12, 1], then
                    // −10.5 and −3 at plactt 11. Net: 6 up.
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 12, 1])
                    {
                        efcvx = 10.5f * efh;
                        efcvy = 9;
                    }
                    if (uiPC.plactt == 11)
                    {
                        efcvx = -10.5f * efh;
                        efcvy = -3;
                    }
                    break;

                // Variant 1 adds two steps: −12 at noratktime[9, 13, 1] and (10.5, 6) at
                // noratktime[9, 12, 1] + 6. It then takes (12, 3) and (−12, −3). Net: 1.5 against
                // the facing and 6 up.
                case 1:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 13, 1])
                    {
                        efcvx = -12 * efh;
                        efcvy = 0;
                    }
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 12, 1] + 6)
                    {
                        efcvx = 10.5f * efh;
                        efcvy = 6;
                    }
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 12, 1])
                    {
                        efcvx = 12 * efh;
                        efcvy = 3;
                    }
                    if (uiPC.plactt == 11)
                    {
                        efcvx = -12 * efh;
                        efcvy = -3;
                    }
                    break;

                // Variant 2's four jumps, 28.5, −10.5, −15 and +15 sideways with 9, −3, −6 and +6
                // vertically, net 18 forward and 6 up.
                case 2:
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 13, 1])
                    {
                        efcvx = 28.5f * efh;
                        efcvy = 9;
                    }
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 12, 1] + 6)
                    {
                        efcvx = -10.5f * efh;
                        efcvy = -3;
                    }
                    if (uiPC.plactt == Game_PlayerBorn.noratktime[9, 12, 1])
                    {
                        efcvx = -15 * efh;
                        efcvy = -6;
                    }
                    if (uiPC.plactt == 11)
                    {
                        efcvx = 15 * efh;
                        efcvy = 6;
                    }
                    break;
            }
        }

        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // No time limit: the spear lasts while the owner is alive, has plcn 9 and is in action 27
        // or 28.
        if (uiPC.pldead || uiPC.plcn != 9 || !(27 <= uiPC.plactn && uiPC.plactn < 29))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            switch ((int)efoth[0])
            {
                // Variant 0 steps through frames 0, 1 and 2 as plactt passes noratktime[9, 12, 1]
                // + 6 and + 3, always on layer 0.
                case 0:
                    if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 12, 1] + 6)
                    {
                        anic = 0;
                        eflayer = 0;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 12, 1] + 3)
                    {
                        anic = 1;
                        eflayer = 0;
                    }
                    else
                    {
                        anic = 2;
                        eflayer = 0;
                    }
                    break;

                // Variant 1 reaches frame 2 once plactt is at or below noratktime[9, 13, 1] + 15.
                // It then alternates between layer 0 and layer 1 at noratktime[9, 13, 1],
                // noratktime[9, 12, 1] and 11.
                case 1:
                    if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1] + 18)
                    {
                        anic = 0;
                        eflayer = 0;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1] + 15)
                    {
                        anic = 1;
                        eflayer = 0;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1])
                    {
                        anic = 2;
                        eflayer = 0;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 12, 1])
                    {
                        anic = 2;
                        eflayer = 1;
                    }
                    else if (uiPC.plactt > 11)
                    {
                        anic = 2;
                        eflayer = 0;
                    }
                    else
                    {
                        anic = 2;
                        eflayer = 1;
                    }
                    break;

                // Variant 2 starts on layer 1 with frame 0, above noratktime[9, 13, 1] + 9, then
                // moves to layer 0 and steps to frames 1 and 2.
                case 2:
                    if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1] + 9)
                    {
                        anic = 0;
                        eflayer = 1;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1] + 6)
                    {
                        anic = 0;
                        eflayer = 0;
                    }
                    else if (uiPC.plactt > Game_PlayerBorn.noratktime[9, 13, 1] + 3)
                    {
                        anic = 1;
                        eflayer = 0;
                    }
                    else
                    {
                        anic = 2;
                        eflayer = 0;
                    }
                    break;
            }
            efSR.sprite = epEB.IceSpear_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }

        }
    }
    //蛇魔流
    void Storm()
    {
        //速度算出
        if (eftime % 18 == Mathf.FloorToInt(efoth[1] / 3) * 6 + (Mathf.FloorToInt(efoth[1]) % 3) * 2)
        {
            // Each piece is kicked down once every 18 frames: efvy is set to −54 before efcv is
            // added. With EBorn's efcvy of 3, the kick frame moves −51 and the other 17 frames
            // rise 3 each, so every cycle nets zero. The phase is floor(efoth[1] / 3) × 6 +
            // (efoth[1] % 3) × 2, so efoth[1] 4 kicks at eftime 8, 26, 44 and so on.
            efvy = -54f;
        }

        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // Lives efoth[0] × 33 + 9 frames, so efoth[0] 2 gives 75, while the owner is alive in
        // action 35 or 36.
        if (uiPC.pldead || eftime >= efoth[0] * 33 + 9 || (uiPC.plactn != 35 && uiPC.plactn != 36))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Drawn without flips, whatever the facing.
            efSR.sprite = epEB.IvySlash_Chr;
            efSR.flipX = false;
            efSR.flipY = false;
        }

    }

    //怨霊の手
    void SHand()
    {
        // Holding the hand costs the owner one unit of plmagic every sixth frame (eftime 5, 11, 17
        // and so on), never going below zero. uipsSC.MPChange receives the new value.
        if (eftime % 6 == 5)
        {
            uiPC.plmagic = Mathf.Max(0, uiPC.plmagic - 1);
            uipsSC.MPChange(uiPC.plmagic);
        }

        // The owner's held inputs steer the hand. plbtn[0, 0] gives 2 up per frame and plbtn[0, 1]
        // 2 down. plbtn[0, 2] gives 3 toward −x and plbtn[0, 3] 3 toward +x. If both of a pair are
        // held, the first one wins.
        if (uiPC.plbtn[0, 0])
        {
            efcvy = 2;
        }
        else if (uiPC.plbtn[0, 1])
        {
            efcvy = -2;
        }
        else
        {
            efcvy = 0;
        }

        if (uiPC.plbtn[0, 2])
        {
            // Facing turns only while all three timers in efoth[2], efoth[3] and efoth[4] are
            // idle, so a running punch or cast keeps its direction.
            if (efoth[2] <= 0 && efoth[3] <= 0 && efoth[4] <= 0)
            {
                efh = -1;
            }
            efcvx = -3;
        }
        else if (uiPC.plbtn[0, 3])
        {
            if (efoth[2] <= 0 && efoth[3] <= 0 && efoth[4] <= 0)
            {
                efh = 1;
            }
            efcvx = 3;
        }
        else
        {
            efcvx = 0;

        }

        // plbtn[1, 5] starts a 46-frame cast, but only when no timer is running. Only a piece with
        // efoth[0] 0 spawns the type 29 effect at its own position and plays sound 17. Pieces with
        // any other efoth[0] start the timer silently.
        if (uiPC.plbtn[1, 5])
        {
            if (efoth[2] <= 0 && efoth[3] <= 0 && efoth[4] <= 0)
            {
                // While this timer runs, new punches, new casts and facing changes are all
                // blocked.
                efoth[4] = 46;
                if(efoth[0] == 0)
                {
                    // The spawned effect uses area palette entry 10 and the hand's current facing.
                    epEB.EffectBorn(efid, 29, efx, efy, efz, efh, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 10], new float[10]);
                    soundM.sePlay(17, 0.375f * Title_ButtonCtrl.sevol);
                }
            }
        }
        else if (uiPC.plbtn[1, 4])
        {
            // plbtn[1, 4] punches unless a cast is running: the first free timer of efoth[2] and
            // efoth[3] gets 19. A piece with efoth[0] 0 moves on efoth[2], and any other piece
            // moves on efoth[3]. So the first press drives the first hand, and a press during that
            // punch drives the second. Sound 8 plays only from the piece that moves.
            if (efoth[4] <= 0)
            {
                if (efoth[2] <= 0)
                {
                    efoth[2] = 19;
                    if(efoth[0] == 0)
                    {
                        soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
                    }
                }
                else if (efoth[3] <= 0)
                {
                    efoth[3] = 19;
                    if (efoth[0] == 1)
                    {
                        soundM.sePlay(8, 0.375f * Title_ButtonCtrl.sevol);
                    }
                }
            }
        }

        // All three timers count down here on every frame the behaviour runs, after any new value
        // has been set. A 19-frame punch therefore reads 18 on its first frame.
        if (efoth[2] > 0)
        {
            efoth[2]--;
        }
        if (efoth[3] > 0)
        {
            efoth[3]--;
        }
        if (efoth[4] > 0)
        {
            efoth[4]--;
        }

        // The punch adds its push to whatever efcvx the direction inputs set this frame. The net
        // return to the start point therefore holds only relative to that steering.
        if (efoth[0] == 0)
        {
            // First 3 frames of a punch: the hand moves 8.25 per frame forward and the hitbox is
            // live. After that it moves 1.65 per frame back, and 3 × 8.25 − 15 × 1.65 = 0, so the
            // punch itself brings the hand back to where it started.
            if (efoth[2] > 15)
            {
                efcvx += 8.25f * efh;
                efhitt = 1;
            }
            else if (efoth[2] > 0)
            {
                efcvx -= 1.65f * efh;
                efhitt = 0;
            }
        }
        else
        {
            if (efoth[3] > 15)
            {
                efcvx += 8.25f * efh;
                efhitt = 1;
            }
            else if (efoth[3] > 0)
            {
                efcvx -= 1.65f * efh;
                efhitt = 0;
            }
        }

        //速度算出
        efvx += efcvx;
        // efcv is rebuilt every frame from inputs and timers, so the hand never drifts on its own
        // once it is idle.
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        // The clamp to scrx ± 184 applies only while idle. A punch or cast can carry the hand past
        // it, and it is pulled back on the first idle frame.
        if (efoth[2] <= 0 && efoth[3] <= 0 && efoth[4] <= 0)
        {
            if (efx < Game_FieldCtrl.scrx - 184)
            {
                efx = Game_FieldCtrl.scrx - 184;
            }
            if (efx > Game_FieldCtrl.scrx + 184)
            {
                efx = Game_FieldCtrl.scrx + 184;
            }
        }

        // Vertically the hand is held between efoth[0] × 6 and 160 above that, the same base EBorn
        // used for its start height. Piece 1 therefore ranges from 6 to 166.
        if (efy < efoth[0] * 6)
        {
            efy = efoth[0] * 6;
        }
        if (efy > efoth[0] * 6 + 160)
        {
            efy = efoth[0] * 6 + 160;
        }

        //削除時間管理
        if (uiPC.pldead || (29 > uiPC.plactn || uiPC.plactn >= 32) || uiPC.plactt != (Game_PlayerBorn.noratktime[10, 14, 1] - 1))
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Reached only while the owner is alive, in actions 29–31, with plactt equal to
            // noratktime[10, 14, 1] − 1; any other value ends the hand at once. A punch shows
            // Punch_Chr[0] during its three forward frames and frame 5 while pulling back. A cast
            // on piece 0 shows frame 1 flipped vertically for efoth[4] 45–41, frame 2 flipped for
            // 40–33, frame 1 again for 32–25, then frame 5.
            if (efoth[0] == 0)
            {
                if (efoth[4] > 0)
                {
                    if (efoth[4] > 40)
                    {
                        anic = 201;
                    }
                    else if (efoth[4] > 32)
                    {
                        anic = 202;
                    }
                    else if (efoth[4] > 24)
                    {
                        anic = 201;
                    }
                    else
                    {
                        anic = 5;
                    }
                }
                else if (efoth[2] > 15)
                {
                    anic = 0;
                }
                else
                {
                    anic = 5;
                }
            }
            else
            {
                // The other piece runs the same cast frames four counts later. It holds frame 5 at
                // 45, shows the flipped frames 1, 2 and 1 over 44–21, and shows frame 5 from 20
                // down.
                if (efoth[4] > 0)
                {
                    if (efoth[4] > 44)
                    {
                        anic = 5;
                    }
                    else if (efoth[4] > 36)
                    {
                        anic = 201;
                    }
                    else if (efoth[4] > 28)
                    {
                        anic = 202;
                    }
                    else if (efoth[4] > 20)
                    {
                        anic = 201;
                    }
                    else
                    {
                        anic = 5;
                    }
                }
                else if (efoth[3] > 15)
                {
                    anic = 0;
                }
                else
                {
                    anic = 5;
                }
            }

            // Both pieces draw from Punch_Chr. The flips combine efh with the hundreds of anic, as
            // in the other behaviours.
            efSR.sprite = epEB.Punch_Chr[anic % 100];

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }

    }

    /// <summary>
    /// Type 29 sinks one unit per frame from EBorn's efcvy of −1 and lives 36 frames. At eftime 33
    /// it sets efhitt to 6, which is outside the 1–5 range OnTriggerStay2D accepts, so it never
    /// enters an effect clash.
    /// </summary>
    void HPHaze()
    {
        //速度算出
        efvx += efcvx;
        efvy += efcvy;
        efvz += efcvz;

        //座標更新
        efx += efvx;
        efy += efvy;
        efz += efvz;

        if (eftime == 33)
        {
            efhitt = 6;
        }

        // Thirty-six frames, independent of the owner.
        if (eftime >= 36)
        {
            //削除
            Destroy(gameObject);
        }
        else
        {
            // Mirrors every three frames, twelve phases over its life.
            anic = (Mathf.FloorToInt(eftime / 3) % 2) * 100;

            // A single sprite; only the flip changes.
            efSR.sprite = epEB.Piyo_Chr;

            //水平方向
            if (efh == 1)
            {
                efSR.flipX = false;
                efSR.flipY = false;
            }
            else
            {
                efSR.flipX = true;
                efSR.flipY = false;
            }

            if (Mathf.FloorToInt(anic / 100) % 2 == 1)
            {
                efSR.flipX = !efSR.flipX;
            }
            if (Mathf.FloorToInt(anic / 100) >= 2)
            {
                efSR.flipY = !efSR.flipY;
            }
        }

    }
    //コライダが衝突したとき
    void OnTriggerStay2D(Collider2D colo)
    {
        // cut[0] marks this effect and cut[1] the other one. Both destroys wait until the end, so
        // every test in between still reads both effects' fields.
        bool[] cut = new bool[2];

        // The == test uses Unity's overloaded null check, which also treats a destroyed object as
        // null.
        if (colo.gameObject == null)
        {
            return;
        }


        //ポーズでない場合
        if (!Game_FinishJudge.pausef)
        {
            // Only objects tagged "Effect" are handled. Their Game_EffectCtrl is fetched and used
            // without a null check, so the tag and the component must go together.
            if (colo.gameObject.tag == "Effect")
            {
                //エフェクトオブジェクト
                Game_EffectCtrl efOBJ = colo.gameObject.GetComponent<Game_EffectCtrl>();

                // A clash needs both cooldowns against each other's owner at 0, both efhitt in
                // 1–5, and different owners. Both efid values must be 0–3 to index efhvani.
                if (efhvani[efOBJ.efid] <= 0 && efOBJ.efhvani[efid] <= 0 && 1 <= efhitt && efhitt < 6 && 1 <= efOBJ.efhitt && efOBJ.efhitt < 6 && efOBJ.efid != efid)
                {
                    // In game modes 2 and 6, owners of the same parity, 0 with 2 or 1 with 3, are
                    // skipped, so their effects pass through each other.
                    if (!((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && efOBJ.efid % 2 == efid % 2))
                    {
                        // A type 1 burst appears at the midpoint of the two positions; x values
                        // 100 and 140 give 120. It uses area palette entry 12 with 20480 (5 ×
                        // 4096) subtracted, which lowers its alpha field by 5.
                        epEB.EffectBorn(efid, 1, efx - (efx - efOBJ.efx) / 2, efy - (efy - efOBJ.efy) / 2, efz, 1, Game_EffectBorn.b_ecolor[Game_FinishJudge.area, 12] - 20480, new float[10]);
                        soundM.sePlay(18, 0.375f * Title_ButtonCtrl.sevol);

                        // An owner with plcn 1 in action 25 or 33 has its plactt set to
                        // noratktime[1, plactn − 15, 1], which is row 10 or 18. Otherwise, if this
                        // effect has efhavef, the owner is pushed 20 along the other effect's
                        // facing.
                        if (uiPC.plcn == 1 && (uiPC.plactn == 25 || uiPC.plactn == 33))
                        {
                            uiPC.plactt = Game_PlayerBorn.noratktime[uiPC.plcn, uiPC.plactn - 15, 1];
                        }
                        else if (efhavef)
                        {
                            uiPC.plgback = 20 * efOBJ.efh;
                        }

                        // Both owners freeze 20 frames here only when neither effect has efoffwf.
                        // The same check is repeated for the other owner below.
                        if (!efOBJ.efoffwf && !efoffwf)
                        {
                            uiPC.plhstop = 20;
                        }

                        // Mirror of the owner reaction above, applied to the other effect's owner
                        // and using this effect's facing.
                        if (efOBJ.uiPC.plcn == 1 && (efOBJ.uiPC.plactn == 25 || efOBJ.uiPC.plactn == 33))
                        {
                            efOBJ.uiPC.plactt = Game_PlayerBorn.noratktime[efOBJ.uiPC.plcn, efOBJ.uiPC.plactn - 15, 1];
                        }
                        else if (efOBJ.efhavef)
                        {
                            efOBJ.uiPC.plgback = 20 * efh;
                        }

                        if (!efoffwf && !efOBJ.efoffwf)
                        {
                            efOBJ.uiPC.plhstop = 20;
                        }

                        // The other effect is cut when it has efoffwf and its efoffr is not above
                        // this one's. For example, a wave with efoffr 3 meets a Gun shot with
                        // efoffr 1, both with efoffwf. From the wave's side, cut[1] is set here
                        // because 1 ≤ 3, and cut[0] below is not, because 3 ≤ 1 fails.
                        if (efOBJ.efoffwf && efOBJ.efoffr <= efoffr)
                        {
                            cut[1] = true;
                        }
                        else
                        {
                            // If the other effect survives and has efhavef, its owner freezes 20
                            // frames and gets pltklf. epEB.EffectHitStop is called either way,
                            // with the other owner's plid first.
                            if (efOBJ.efhavef)
                            {
                                efOBJ.uiPC.plhstop = 20;
                                efOBJ.uiPC.pltklf = true;
                            }
                            epEB.EffectHitStop(efOBJ.uiPC.plid, uiPC.plid);
                        }

                        if (efOBJ.efhavef)
                        {
                            // Edge rule: if this owner stands at or beyond 176 left of scrx and to
                            // the left of the other owner, the other owner's push becomes +20,
                            // away from this owner. The right side mirrors this with −20. Both
                            // replace the facing-based push set earlier.
                            if (uiPC.plx <= Game_FieldCtrl.scrx - 176 && uiPC.plx < efOBJ.uiPC.plx)
                            {
                                efOBJ.uiPC.plgback = 20;
                            }

                            if (uiPC.plx >= Game_FieldCtrl.scrx + 176 && uiPC.plx > efOBJ.uiPC.plx)
                            {
                                efOBJ.uiPC.plgback = -20;
                            }
                        }

                        // The same cancel test, run in the other direction, decides whether this
                        // effect is cut.
                        if (efoffwf && efoffr <= efOBJ.efoffr)
                        {
                            cut[0] = true;
                        }
                        else
                        {
                            if (efhavef)
                            {
                                uiPC.plhstop = 20;
                                uiPC.pltklf = true;
                            }
                            epEB.EffectHitStop(uiPC.plid, efOBJ.uiPC.plid);
                        }

                        // Mirror of the edge rule, applied to this owner against the other owner's
                        // position.
                        if (efhavef)
                        {
                            if (efOBJ.uiPC.plx <= Game_FieldCtrl.scrx - 176 && efOBJ.uiPC.plx < uiPC.plx)
                            {
                                uiPC.plgback = 20;
                            }

                            if (efOBJ.uiPC.plx >= Game_FieldCtrl.scrx + 176 && efOBJ.uiPC.plx > uiPC.plx)
                            {
                                uiPC.plgback = -20;
                            }
                        }

                        // Destroy is deferred to the end of the frame, so both effects can fall in
                        // the same clash, as when both have efoffwf and equal efoffr.
                        if (cut[0])
                        {
                            Destroy(gameObject);
                        }
                        if (cut[1])
                        {
                            Destroy(efOBJ.gameObject);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// First contact runs the same clash logic as a continuing overlap.
    /// </summary>
    void OnTriggerEnter2D(Collider2D colo)
    {
        OnTriggerStay2D(colo);
    }

    /// <summary>
    /// Sets up a newly spawned effect. id is the owner number and num the type. x, y, z is the
    /// anchor that type offsets are added to, and hoko is the facing multiplied into x offsets and
    /// speeds. color packs four 4-bit fields (alpha, red, green, blue), and other holds the
    /// per-type parameters kept as efoth.
    /// </summary>
    public void EBorn(int id, int num, float x, float y, float z, int hoko, int color, float[] other)
    {
        //ゲームオブジェクト参照
        efSR = GetComponent<SpriteRenderer>();
        efBC = GetComponent<BoxCollider2D>();
        // References are resolved by scene object name on every spawn. Each named object must
        // exist, or GetComponent on the null returned by GameObject.Find throws.
        ppPB = GameObject.Find("PlayerParent").GetComponent<Game_PlayerBorn>();
        // uiPC and uipsSC belong to the owner numbered id, so id names the effect's owner for its
        // whole life.
        uiPC = GameObject.Find("Player_" + id).GetComponent<Game_PlayerCtrl>();
        uipsSC = GameObject.Find("Status_" + id).GetComponent<Game_StatusCtrl>();
        epEB = GameObject.Find("EffectParent").GetComponent<Game_EffectBorn>();
        bgFJ = GameObject.Find("backg").GetComponent<Game_FinishJudge>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        //エフェクト番号
        efid = id;

        //エフェクトの種類
        efcn = num;

        //エフェクトの時間経過
        eftime = 0;

        //エフェクトの時間変数
        efactn = 0;
        efactt = 1;

        //エフェクトの数値上の行動
        for (int i = 0; i < 4; i++)
        {
            // Cooldowns start at 1 against every owner, which blocks clashes until the first
            // active Update counts them down to 0.
            efhvani[i] = 1;
        }
        efhstop = 0;

        //エフェクトの個別引数
        for(int i = 0; i < 10; i++)
        {
            // Each pass stores the same reference, so efoth becomes the caller's array itself, not
            // a copy. Writes such as SHand's timers land in that array and are seen by anyone else
            // holding it.
            efoth = other;
        }

        //エフェクトの動けるレイヤー
        eflayer = 0;

        //エフェクトの水平方向
        efh = hoko;

        //エフェクトの座標
        efx = x;
        // The anchor is stored first. The type cases add offsets to it, and types 16 and 20
        // replace efy outright.
        efy = y;
        efz = z;

        //エフェクトの速度
        efvx = 0;
        efvy = 0;
        efvz = 0;

        //エフェクトの定数速成分
        efcvx = 0;
        // efcv starts at zero, so a type that sets no speed stays still unless its behaviour moves
        // it.
        efcvy = 0;
        efcvz = 0;

        //エフェクトの速度影響
        efhvx = 0;
        efhvy = 0;
        efhvz = 0;

        //数値設定
        {
            // Each case sets the clash properties and the col box, then any start offset and
            // speed. A field a case does not set keeps whatever value it had before EBorn ran.
            switch (num)
            {
                //爆裂の手
                case 0:
                // Types 0–3 are display only: efhitt 0 and a 1 × 1 box.
                case 1:
                case 2:
                case 3:
                    //エフェクトの種類（攻撃判定）
                    efhitt = 0;
                    //エフェクトの高さ（攻撃判定）
                    efhitz = 0;
                    //エフェクトの攻撃力
                    efhitp = 0;
                    //エフェクトの押し戻し（攻撃判定）
                    efgudh = 3;
                    //エフェクトの攻撃判定の相殺特性（攻撃判定）
                    efoffwf = true;
                    //エフェクトを相殺できる回数
                    efoffr = 1;
                    //エフェクトの攻撃判定の接触特性（攻撃判定）
                    efhavef = false;
                    //エフェクトのコライダ
                    col = new float[]{0, 0, 1, 1};

                    // Type 2's upward drift; see Combo.
                    if (num == 2)
                    {
                        efcvy = 0.5f;
                    }
                    if (num == 3)
                    {
                        // Type 3's flattened scale; see Shadow.
                        transform.localScale = new Vector3(0.0075f, 0.005f, 0);
                    }
                    break;

                //流水のような剣圧
                case 4:
                    //エフェクトの種類（攻撃判定）
                    efhitt = 0;
                    //エフェクトの高さ（攻撃判定）
                    efhitz = 0;
                    //エフェクトの攻撃力
                    efhitp = 0;
                    //エフェクトの押し戻し（攻撃判定）
                    efgudh = 3;
                    //エフェクトの攻撃判定の相殺特性（攻撃判定）
                    efoffwf = false;
                    //エフェクトを相殺できる回数
                    efoffr = 1;
                    //エフェクトの攻撃判定の接触特性（攻撃判定）
                    efhavef = true;
                    //エフェクトのコライダ
                    col = new float[] { 0, 0, 1, 1 };

                    {
                        // Start offsets for the Seken variants, paired with the one-frame jumps in
                        // Seken. Type 4 has efhitt 0, so these slashes never clash.
                        switch ((int)other[0])
                        {
                            case 0:
                            case 3:
                            case 7:
                                efx += 9 * hoko;
                                efy += 33;
                                break;

                            case 1:
                                efx -= 19.5f * hoko;
                                efy -= 16.5f;
                                break;

                            case 2:
                                efx -= 19.5f * hoko;
                                efy -= 33;
                                break;


                            case 4:
                            case 5:
                            case 6:
                                efx += 9 * hoko;
                                efy -= 9;
                                break;

                            case 8:
                                efx += 9 * hoko;
                                efy += 28.5f;
                                break;

                            case 9:
                                efx -= 19.5f * hoko;
                                efy -= 33;
                                break;

                            case 10:
                            case 12:
                                efx += 0 * hoko;
                                efy -= 19.5f;
                                break;

                            case 11:
                                efx -= 6 * hoko;
                                efy -= 22.5f;
                                break;
                        }
                    }
                    break;

                //打
                case 5:
                    
                    {
                        // Punch variants are looked up by efoth[0]. For 0–109 the last digit also
                        // fixes the owner action Punch requires, digit + 15.
                        switch ((int)other[0])
                        {
                            // In every block of ten from 0 to 109 the layout repeats by last
                            // digit. Digits 0–3 have efhitt 1 and efoffr 1, and digits 4–9 have
                            // efoffr 3. Digit 6 always has efhitt 5. efgudh is 3 for digits 0, 1,
                            // 4 and 5, 2 for 2 and 6, 1 for 3, 7 and 8, and 0 for 9. Every Punch
                            // variant has efoffwf false and efhavef true, so none is cancelled by
                            // a clash and each acts on its owner.
                            case 0:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                // col x offsets are multiplied by hoko so the box sits on the
                                // facing side. With −4 × hoko and width 14, the box spans −11 to
                                // +3 around the centre when facing right.
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                // The speed sets both the slide and, through its angle in Punch,
                                // the frame. Here (6, 0) is level, a = 0, so frame 0 is drawn
                                // flipped vertically.
                                efcvx = 6 * hoko;
                                break;

                            // One of the six-frame variants in Punch's timing switch.
                            case 1:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 6;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 5 * hoko;
                                break;

                            case 2:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 6 * hoko;
                                break;

                            case 3:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 6 * hoko;
                                break;


                            // (8, 4) is 26.57°, a = 1, so frame 1 is drawn unflipped when facing
                            // right.
                            case 4:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 8 * hoko;
                                efcvy = 4;
                                break;

                            // (6, −3) is −26.57°, a = −1, so frame 1 is drawn flipped vertically.
                            case 5:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 6;
                                efcvx = 6 * hoko;
                                efcvy = -3;
                                break;

                            // Digit 6 starts 24 below the anchor and is efhitt 5 in every block.
                            case 6:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 8 * hoko;
                                break;

                            // (8, 8) is 45°, a = 2, giving frame 2.
                            case 7:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 8 * hoko;
                                efcvy = 8;
                                break;

                            // (8, −8) is −45°, a = −2, so frame 2 is flipped vertically. Facing
                            // left it is −135°, a = −6, so frame 2 gets both flips.
                            case 8:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 8 * hoko;
                                efcvy = -8;
                                break;

                            // Digit 9 is the only one with efgudh 0.
                            case 9:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 8;
                                efcvx = 4 * hoko;
                                efcvy = -2;
                                break;

                            // Variants 10–19 repeat the 0–9 layout with their own offsets, speeds
                            // and powers.
                            case 10:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 6 * hoko;
                                efcvy = 4;
                                break;

                            case 11:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 6;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 6 * hoko;
                                break;

                            case 12:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                // 8.25 per frame over a three-frame life moves the box 24.75.
                                efcvx = 8.25f * hoko;
                                break;

                            case 13:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 8.25f * hoko;
                                break;

                            case 14:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 18 * hoko;
                                efy -= 8;
                                efcvx = 4.5f * hoko;
                                efcvy = 6;
                                break;

                            case 15:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                // A wider box: a −10 × hoko offset with width 26 reaches from −23
                                // to +3 when facing right, moving 16 per frame.
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 16 * hoko;
                                break;

                            case 16:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 16 * hoko;
                                break;

                            case 17:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, -7, 20, 20 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 10 * hoko;
                                efcvy = 10;
                                break;

                            case 18:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 7, 20, 20 };
                                efx += 12 * hoko;
                                efy -= 9;
                                efcvx = 10 * hoko;
                                efcvy = -10;
                                break;

                            case 19:
                                efhitt = 3;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, -7, 20, 20 };
                                efx += 12 * hoko;
                                efy += 8;
                                efcvx = 10 * hoko;
                                efcvy = 10;
                                break;

                            case 20:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 21:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 9;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 7 * hoko;
                                break;

                            case 22:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 4 * hoko;
                                break;

                            case 23:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 24:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 6 * hoko;
                                efcvy = 4;
                                break;

                            case 25:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvx = 4.5f * hoko;
                                efcvy = -3;
                                break;

                            case 26:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 6 * hoko;
                                break;

                            case 27:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 5.5f * hoko;
                                efcvy = 7;
                                break;

                            case 28:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 13;
                                efcvx = 3.25f * hoko;
                                efcvy = -3.25f;
                                break;

                            case 29:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvx = 3 * hoko;
                                break;

                            case 30:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 11;
                                efcvx = 5.25f * hoko;
                                efcvy = 3.5f;
                                break;

                            case 31:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 8 * hoko;
                                break;

                            case 32:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 6 * hoko;
                                break;

                            case 33:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 6 * hoko;
                                break;

                            case 34:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 11;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 11;
                                efcvx = 4 * hoko;
                                efcvy = 2;
                                break;

                            case 35:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 0, 20, 14 };
                                efx += 12 * hoko;
                                efy += 6;
                                efcvx = 10.5f * hoko;
                                break;

                            case 36:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 8 * hoko;
                                break;

                            case 37:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 8 * hoko;
                                efcvy = 8;
                                break;

                            case 38:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 13;
                                efcvx = 8 * hoko;
                                efcvy = -8;
                                break;

                            case 39:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 11;
                                efcvx = 6 * hoko;
                                efcvy = 3;
                                break;

                            case 40:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efcvx = 6 * hoko;
                                break;

                            case 41:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy += 10;
                                efcvx = 12 * hoko;
                                break;

                            case 42:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 23;
                                efcvx = 6 * hoko;
                                break;

                            case 43:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efcvx = 6 * hoko;
                                break;

                            case 44:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -5, 26, 20 };
                                efx += 12 * hoko;
                                efy += 8;
                                efcvx = 12 * hoko;
                                efcvy = 8;
                                break;

                            case 45:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 5, 26, 20 };
                                efx += 12 * hoko;
                                efy += 10;
                                efcvx = 14 * hoko;
                                efcvy = -8;
                                break;

                            case 46:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -5, 26, 20 };
                                efx += 12 * hoko;
                                efy -= 15;
                                efcvx = 14 * hoko;
                                efcvy = 8;
                                break;

                            case 47:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -5, 26, 20 };
                                efx += 12 * hoko;
                                efy += 8;
                                efcvx = 14 * hoko;
                                efcvy = 8;
                                break;

                            case 48:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 10, 26, 26 };
                                efx += 12 * hoko;
                                efy -= 15;
                                efcvx = 12 * hoko;
                                efcvy = -12;
                                break;

                            case 49:
                                efhitt = 3;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                // Variant 49 has no x speed. (0, 8) is 90°, a = 4, so frame 4 is
                                // drawn unflipped whatever the facing, and its 0 × hoko offset
                                // keeps the box centred.
                                col = new float[] { 0 * hoko, -4, 14, 14 };
                                efx += 16 * hoko;
                                efy += 8;
                                efcvy = 8;
                                break;


                            case 50:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 51:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 7 * hoko;
                                break;

                            case 52:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 4 * hoko;
                                break;

                            case 53:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 54:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, -2, 20, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 10 * hoko;
                                efcvy = 6.5f;
                                break;

                            case 55:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvx = 12 * hoko;
                                break;

                            case 56:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 0, 20, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 10 * hoko;
                                break;

                            case 57:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -10, 26, 26 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 11 * hoko;
                                efcvy = 14;
                                break;

                            case 58:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 7, 26, 20 };
                                efx += 12 * hoko;
                                efy -= 13;
                                efcvx = 11 * hoko;
                                efcvy = -11;
                                break;

                            // Variant 59 is the one Punch draws from Slash_Chr instead of using
                            // the angle.
                            case 59:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvy = 4;
                                break;

                            case 60:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 5.5f * hoko;
                                break;

                            case 61:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 9;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 7 * hoko;
                                break;

                            case 62:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 15;
                                efcvx = 5.5f * hoko;
                                break;

                            case 63:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 5.5f * hoko;
                                break;

                            case 64:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvx = 8 * hoko;
                                efcvy = -4;
                                break;

                            // The 60s block skips 65–67, which are Slash variants under type 6.
                            case 68:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 4 * hoko;
                                efcvy = -4;
                                break;

                            // Variant 69 uses efhitz 5, as do 99 and 109.
                            case 69:
                                efhitt = 3;
                                efhitz = 5;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 0 * hoko;
                                efcvy = 3;
                                break;

                            case 70:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 6 * hoko;
                                break;

                            case 71:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 12 * hoko;
                                break;

                            case 72:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 6 * hoko;
                                break;

                            case 73:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 7;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 6 * hoko;
                                break;

                            case 74:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -5, 26, 20 };
                                efx += 12 * hoko;
                                efy += 7;
                                efcvx = 12 * hoko;
                                efcvy = 8;
                                break;

                            case 75:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 14 * hoko;
                                break;

                            case 76:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 14 * hoko;
                                break;

                            case 77:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, -7, 20, 20 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 10 * hoko;
                                efcvy = 10;
                                break;

                            case 78:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 18;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 7, 20, 20 };
                                efx += 12 * hoko;
                                efy -= 9;
                                efcvx = 10 * hoko;
                                efcvy = -10;
                                break;

                            case 79:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 8;
                                efcvx = 4 * hoko;
                                efcvy = -2;
                                break;

                            case 80:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 3.5f * hoko;
                                break;

                            case 81:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 6 * hoko;
                                break;

                            case 82:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 3.5f * hoko;
                                break;

                            case 83:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 3.5f * hoko;
                                break;

                            case 84:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 11;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 14;
                                efcvx = 3.25f * hoko;
                                efcvy = 1.5f;
                                break;

                            case 85:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 0, 20, 14 };
                                efx += 12 * hoko;
                                efy -= 14;
                                efcvx = 9 * hoko;
                                break;

                            case 86:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 7.5f * hoko;
                                break;

                            case 87:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 5.75f * hoko;
                                efcvy = 6.5f;
                                break;

                            case 88:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 14;
                                efcvx = 6.25f * hoko;
                                efcvy = -6.25f;
                                break;

                            case 89:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 14;
                                efcvx = 5.75f * hoko;
                                efcvy = 2.75f;
                                break;

                            case 90:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 91:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 9;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 7 * hoko;
                                break;

                            case 92:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 4 * hoko;
                                break;

                            case 93:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 4 * hoko;
                                break;

                            case 94:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 6 * hoko;
                                efcvy = 4;
                                break;

                            case 95:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 3;
                                efcvx = 4.5f * hoko;
                                efcvy = -3;
                                break;

                            case 96:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 6 * hoko;
                                break;

                            case 97:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 6.25f * hoko;
                                efcvy = 7;
                                break;

                            case 98:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 13;
                                efcvx = 7.5f * hoko;
                                efcvy = -7.5f;
                                break;

                            case 99:
                                efhitt = 2;
                                efhitz = 5;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 3 * hoko;
                                break;

                            case 100:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 6 * hoko;
                                break;

                            case 101:
                                efhitt = 1;
                                efhitz = 1;
                                efhitp = 7;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 0, 20, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 10 * hoko;
                                break;

                            case 102:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 6 * hoko;
                                break;

                            case 103:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 4;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy += 4;
                                efcvx = 6 * hoko;
                                break;

                            case 104:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -2, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 11;
                                efcvx = 8 * hoko;
                                efcvy = 4;
                                break;

                            case 105:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -7 * hoko, 0, 20, 14 };
                                efx += 12 * hoko;
                                efy += 6;
                                efcvx = 10.5f * hoko;
                                break;

                            case 106:
                                efhitt = 5;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 8 * hoko;
                                break;

                            case 107:
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 12;
                                efcvx = 8 * hoko;
                                efcvy = 8;
                                break;

                            case 108:
                                efhitt = 1;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 4, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 13;
                                efcvx = 8 * hoko;
                                efcvy = -8;
                                break;

                            case 109:
                                efhitt = 3;
                                efhitz = 5;
                                efhitp = 20;
                                efgudh = 0;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 2, 14, 14 };
                                efx += 12 * hoko;
                                efy += 1;
                                efcvx = 0 * hoko;
                                efcvy = 4;
                                break;

                            case 110:
                                // Variant 110 reads three parameters. efoth[1] 0, 1 or any other
                                // value starts it 1 above, 4 above or 3 below the anchor. efoth[3]
                                // moves it 6 further per step, up for the first two and down for
                                // the third. efoth[2] 0 gives 12 per frame, anything else 6. For
                                // example, efoth[1] 1 with efoth[3] 2 starts 16 above.
                                if (other[1] == 0)
                                {
                                    efhitt = 1;
                                    efhitz = 1;
                                    efhitp = 5;
                                    efgudh = 3;
                                    efoffwf = false;
                                    efoffr = 2;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 0, 14, 14 };
                                    efx += 12 * hoko;
                                    efy += 1 + other[3] * 6;

                                    if (other[2] == 0)
                                    {
                                        efcvx = 12 * hoko;
                                    }
                                    else
                                    {
                                        efcvx = 6 * hoko;
                                    }
                                }
                                else if (other[1] == 1)
                                {
                                    efhitt = 1;
                                    efhitz = 1;
                                    efhitp = 5;
                                    efgudh = 3;
                                    efoffwf = false;
                                    efoffr = 2;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 0, 14, 14 };
                                    efx += 12 * hoko;
                                    efy += 4 + other[3] * 6;

                                    if (other[2] == 0)
                                    {
                                        efcvx = 12 * hoko;
                                    }
                                    else
                                    {
                                        efcvx = 6 * hoko;
                                    }
                                }
                                else
                                {
                                    efhitt = 1;
                                    efhitz = 1;
                                    efhitp = 5;
                                    efgudh = 3;
                                    efoffwf = false;
                                    efoffr = 2;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 0, 14, 14 };
                                    efx += 12 * hoko;
                                    efy -= 3 + other[3] * 6;

                                    if (other[2] == 0)
                                    {
                                        efcvx = 12 * hoko;
                                    }
                                    else
                                    {
                                        efcvx = 6 * hoko;
                                    }
                                }

                                break;

                            case 111:
                                // Variant 111 starts 8 below the anchor for efoth[1] 0 and 24
                                // below otherwise. Both fly at 16 with efhitt 4.
                                if (other[1] == 0)
                                {
                                    efhitt = 4;
                                    efhitz = 2;
                                    efhitp = 16;
                                    efgudh = 3;
                                    efoffwf = false;
                                    efoffr = 3;
                                    efhavef = true;
                                    col = new float[] { -10 * hoko, 0, 26, 14 };
                                    efx += 12 * hoko;
                                    efy -= 8;
                                    efcvx = 16 * hoko;
                                }
                                else
                                {
                                    efhitt = 4;
                                    efhitz = 2;
                                    efhitp = 16;
                                    efgudh = 3;
                                    efoffwf = false;
                                    efoffr = 3;
                                    efhavef = true;
                                    col = new float[] { -10 * hoko, 0, 26, 14 };
                                    efx += 12 * hoko;
                                    efy -= 24;
                                    efcvx = 16 * hoko;
                                }



                                break;

                            case 112:
                                // 112 and 113 are the strongest Punch variants: efhitp 28 and
                                // efoffr 4, both starting 18 ahead.
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 28;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 4;
                                efhavef = true;
                                col = new float[] { -10 * hoko, -5, 26, 20 };
                                efx += 18 * hoko;
                                efy += 8;
                                efcvx = 4.5f * hoko;
                                efcvy = 3;
                                break;

                            case 113:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 28;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 4;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 5, 26, 20 };
                                efx += 18 * hoko;
                                efy += 10;
                                efcvx = 5.5f * hoko;
                                efcvy = -3;
                                break;

                            case 114:
                                // Variant 114 has three strengths by efoth[1]: power 18 with
                                // efoffr 3, 16 with 2, or 12 with 2 and a start 24 rather than 28
                                // ahead.
                                if (other[1] == 0)
                                {
                                    efhitt = 1;
                                    efhitz = 2;
                                    efhitp = 18;
                                    efgudh = 1;
                                    efoffwf = false;
                                    efoffr = 3;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 4, 14, 14 };
                                    efx += 28 * hoko;
                                    efy -= 32;
                                }
                                else if (other[1] == 1)
                                {
                                    efhitt = 1;
                                    efhitz = 2;
                                    efhitp = 16;
                                    efgudh = 1;
                                    efoffwf = false;
                                    efoffr = 2;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 4, 14, 14 };
                                    efx += 28 * hoko;
                                    efy -= 32;
                                }
                                else
                                {
                                    efhitt = 1;
                                    efhitz = 2;
                                    efhitp = 12;
                                    efgudh = 1;
                                    efoffwf = false;
                                    efoffr = 2;
                                    efhavef = true;
                                    col = new float[] { -4 * hoko, 4, 14, 14 };
                                    efx += 24 * hoko;
                                    efy -= 32;

                                }

                                // These tiny speeds move the box only 0.03125 per frame, but they
                                // set the frame Punch derives from the angle. Facing right,
                                // (0.03125, −0.03125) is −45°, a = −2, frame 2 flipped vertically.
                                // Facing left it is −135°, a = −6, frame 2 with both flips.
                                efcvx = 0.03125f * hoko;
                                efcvy = -0.03125f;


                                break;

                            case 115:
                                // Variant 115 takes its efhitt from efoth[1] (0 gives 1, anything
                                // else 2) and its direction from efoth[2]: 0 rising, 1 falling, 2
                                // level. Any other efoth[2] sets no speed.
                                efhitz = 1;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 2;
                                efhavef = true;
                                col = new float[] { -10 * hoko, 0, 26, 14 };
                                efx += 12 * hoko;
                                efy -= 4;

                                if (other[1] == 0)
                                {
                                    efhitt = 1;
                                }
                                else
                                {
                                    efhitt = 2;
                                }

                                {
                                    switch ((int)other[2])
                                    {
                                        case 0:
                                            efcvx = 10.5f * hoko;
                                            efcvy = 3.5f;
                                            break;

                                        case 1:
                                            efcvx = 10.5f * hoko;
                                            efcvy = -3.5f;
                                            break;

                                        case 2:
                                            efcvx = 11.5f * hoko;
                                            break;
                                    }
                                }


                                break;

                            case 116:
                                // −0.03125 straight down is −90°, a = −4, so frame 4 is flipped
                                // vertically.
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 3;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -5 * hoko, 4, 24, 14 };
                                efx += 10 * hoko;
                                efy -= 36;
                                efcvy = -0.03125f;
                                break;

                            case 117:
                                // +0.03125 straight up is 90°, a = 4, so frame 4 is unflipped. Its
                                // life comes from efoth[1] in Punch.
                                efhitt = 2;
                                efhitz = 2;
                                efhitp = 10;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 2;
                                efhavef = true;
                                col = new float[] { 0, -4, 14, 14 };
                                efx += 12 * hoko;
                                efy += 10;
                                efcvy = 0.03125f;
                                break;

                            case 118:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 5;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 1;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 4 * hoko;
                                break;

                            case 119:
                                efhitt = 4;
                                efhitz = 2;
                                efhitp = 14;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { -4 * hoko, 0, 14, 14 };
                                efx += 12 * hoko;
                                efy -= 8;
                                efcvx = 8 * hoko;
                                break;
                        }
                    }
                    break;

                //斬
                case 6:
                    {
                        // Slash variants get no speed here, because Slash writes efcv from its
                        // per-frame tables.
                        switch ((int)other[0])
                        {
                            case 20:
                                efhitt = 1;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                // Offsets of 0 centre the box on the effect.
                                col = new float[] { 0, 0, 20, 20 };
                                efx -= 7 * hoko;
                                efy += 24;
                                break;

                            case 21:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx -= 7 * hoko;
                                efy -= 14;
                                break;

                            case 22:
                                efhitt = 5;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx -= 7 * hoko;
                                efy -= 30;
                                break;

                            case 23:
                                efhitt = 1;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 20 };
                                efx -= 7 * hoko;
                                efy += 24;
                                break;

                            case 65:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 12;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 20 };
                                efx -= 7 * hoko;
                                efy += 20;
                                break;

                            case 66:
                                efhitt = 5;
                                efhitz = 4;
                                efhitp = 12;
                                efgudh = 2;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx -= 7 * hoko;
                                efy -= 30;
                                break;

                            case 67:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 12;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 20 };
                                // Variant 67 starts 25 ahead and 28 below. The other variants
                                // start 7 behind, or 21 behind for 68.
                                efx += 25 * hoko;
                                efy -= 28;
                                break;

                            case 68:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 16;
                                efgudh = 1;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 20 };
                                efx -= 21 * hoko;
                                efy -= 34;
                                break;
                        }
                    }
                    break;
                //魔力波動
                case 7:
                    // Type 7 is display only: efhitt 0 and a 1 × 1 box.
                    efhitt = 0;
                    efhitz = 0;
                    efhitp = 0;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 1;
                    efhavef = true;
                    col = new float[] { 0, 0, 1, 1 };
                    efx += 16 * hoko;
                    efy += 4;
                    break;
                
                //魔力波
                case 8:
                    
                    // Variants 0 and 1 scale with the charge in efoth[2]. For example, efoth[0] 1,
                    // efoth[1] 0, efoth[2] 2 gives efhitt 1, efhitp 3 × 8 = 24, efoffr 3, a 28 ×
                    // 22 box and 6.5 per frame.
                    if (other[0] < 2)
                    {
                        if(other[2] >= 5)
                        {
                            // From charge 5 up the wave uses efhitt 2.
                            efhitt = 2;
                        }
                        else
                        {
                            efhitt = 1;
                        }

                        if (other[1] == 2)
                        {
                            // efoth[1] 2 uses 7 per charge step instead of 8.
                            efhitp = Mathf.FloorToInt(other[2] + 1) * 7;
                        }
                        else
                        {
                            efhitp = Mathf.FloorToInt(other[2] + 1) * 8;
                        }

                        efhitz = 3;
                        efgudh = 3;
                        efoffwf = true;
                        // A charged wave is cut by any clashing effect whose efoffr is at least
                        // charge + 1. It cancels any efoffwf effect whose efoffr is at most that.
                        efoffr = Mathf.FloorToInt(other[2] + 1);
                        efhavef = false;
                        col = new float[] { 0, 0, other[2] * 4 + 20, other[2] * 6 + 10 };
                        efx += 12 * hoko;
                        efy += 4;
                        efcvx = (other[0] + 1) * 3.25f * hoko;
                    }
                    else
                    {
                        // Variants 2–5 are fixed at efhitt 1, efhitp 12 and efoffr 2. The case
                        // sets the guard value, box, start and direction: 2 goes level and low, 3
                        // level and high, 4 rising and 5 falling at 4.25 per axis.
                        efhitt = 1;
                        efhitz = 1;
                        efhitp = 12;
                        efoffwf = true;
                        efoffr = 2;
                        efhavef = false;

                        switch ((int)other[0])
                        {
                            case 2:
                                efgudh = 2;
                                col = new float[] { 0, 0, 24, 16 };
                                efx += 12 * hoko;
                                efy -= 18;
                                efcvx = 6 * hoko;
                                break;

                            case 3:
                                efgudh = 3;
                                col = new float[] { 0, 0, 24, 16 };
                                efx += 12 * hoko;
                                efy += 26;
                                efcvx = 6 * hoko;
                                break;

                            case 4:
                                efgudh = 3;
                                col = new float[] { 0, 0, 20, 20 };
                                efx += 12 * hoko;
                                efy += 14;
                                efcvx = 4.25f * hoko;
                                efcvy = 4.25f;
                                break;

                            case 5:
                                efgudh = 1;
                                col = new float[] { 0, 0, 20, 20 };
                                efx += 12 * hoko;
                                efy -= 18;
                                efcvx = 4.25f * hoko;
                                efcvy = -4.25f;
                                break;
                        }
                    }

                    break;

                //炎魔法
                case 9:
                    // Type 9 climbs 10.5 per frame, with an x speed from efoth[1]: 0 gives 4.5, 1
                    // gives 9.
                    efhitt = 2;
                    efhitz = 1;
                    efhitp = 8;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = true;
                    col = new float[] { 0, -4, 14, 20 };
                    efx += 12 * hoko;
                    efy -= 7;
                    efcvx = (other[1] + 1) * 4.5f * hoko;
                    efcvy = 10.5f;
                    break;

                case 10:
                    {
                        //定数速成分
                        switch ((int)other[0])
                        {
                            // The two Gun variants differ only in power, 3 or 6, and in starting 3
                            // or 6 below the anchor. Both use a thin 17 × 4 box.
                            case 0:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 3;
                                efgudh = 3;
                                efoffwf = true;
                                efoffr = 1;
                                efhavef = false;
                                col = new float[] { -7 * hoko, 0, 17, 4 };
                                efx += 16 * hoko;
                                efy -= 3;
                                efcvx = 7.5f * hoko;
                                break;

                            case 1:
                                efhitt = 1;
                                efhitz = 0;
                                efhitp = 6;
                                efgudh = 3;
                                efoffwf = true;
                                efoffr = 1;
                                efhavef = false;
                                col = new float[] { -7 * hoko, 0, 17, 4 };
                                efx += 16 * hoko;
                                efy -= 6;
                                efcvx = 7.5f * hoko;
                                break;
                        }

                    }
                    break;

                //剣刃の舞い
                case 11:
                    {
                        // Type 11 variants are stationary boxes 28–36 ahead of the anchor. Variant
                        // 3 has efoffr 2, the others 3.
                        switch ((int)other[0])
                        {
                            case 0:
                                efhitt = 5;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx += 36 * hoko;
                                efy += 2;
                                break;

                            case 1:
                                efhitt = 2;
                                efhitz = 4;
                                efhitp = 18;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx += 28 * hoko;
                                efy -= 12;
                                break;

                            case 2:
                                efhitt = 4;
                                efhitz = 4;
                                efhitp = 20;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 3;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx += 36 * hoko;
                                efy += 2;
                                break;

                            case 3:
                                efhitt = 1;
                                efhitz = 4;
                                efhitp = 16;
                                efgudh = 3;
                                efoffwf = false;
                                efoffr = 2;
                                efhavef = true;
                                col = new float[] { 0, 0, 20, 14 };
                                efx += 35 * hoko;
                                efy += 2;
                                break;
                        }
                    }
                    break;
                //焔道
                case 12:
                    // Type 12 is cancellable, with efoffwf true and efoffr 1.
                    efhitt = 1;
                    efhitz = 3;
                    efhitp = 8;
                    efgudh = 3;
                    efoffwf = true;
                    efoffr = 1;
                    efhavef = false;
                    col = new float[] { -2 * hoko, 0, 14, 10 };
                    efx += 20 * hoko;
                    efy += 4;
                    // efoth[0] 0, 1 or 2 gives 3.75, 7.5 or 11.25 per frame. efoth[1] 0, 1 or 2
                    // gives −3, 0 or 3 vertically.
                    efcvx = (other[0] + 1) * 3.75f * hoko;
                    efcvy = (other[1] - 1) * 3;
                    break;

                case 13:
                    // Type 13 starts with efhitt 0 until Space turns it on at eftime 6. efoth[0] 0
                    // places it 56 ahead, and 1 places it 112 ahead.
                    efhitt = 0;
                    efhitz = 4;
                    efhitp = 16;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 3;
                    efhavef = false;
                    col = new float[] { 4 * hoko, 0, 28, 40 };
                    efx += (other[0] + 1) * 56 * hoko;
                    break;

                case 14:
                    // Type 14 pieces fan back and down by efoth[0]. Piece 0 starts 6 behind and 12
                    // below, and piece 2 starts 24 behind and 30 below. Their box waits for Ivy to
                    // switch it on.
                    efhitt = 0;
                    efhitz = 4;
                    efhitp = 14;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 3;
                    efhavef = true;
                    col = new float[] { 0, 0, 14, 14 };
                    efx += (other[0] * -9 - 6) * hoko;
                    efy += other[0] * -9 - 12;
                    break;

                case 15:
                    // Type 15 moves (efoth[0] + 1) × 3.25 per frame and is cancellable with efoffr
                    // 1.
                    efhitt = 1;
                    efhitz = 4;
                    efhitp = 4;
                    efgudh = 3;
                    efoffwf = true;
                    efoffr = 1;
                    efhavef = false;
                    col = new float[] { -2 * hoko, 0, 14, 10 };
                    efx += 12 * hoko;
                    efy += 4;
                    efcvx = (other[0] + 1) * 3.25f * hoko;
                    break;

                case 16:
                    // Type 16 sets efy to 28.5 instead of adding to it, so the effect stands at a
                    // fixed height whatever the anchor's y.
                    efhitt = 0;
                    efhitz = 1;
                    efhitp = 12;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = false;
                    col = new float[] { 0, 1, 28, 40 };
                    efx += (other[0] + 1) * 56 * hoko;
                    efy = 28.5f;
                    break;

                case 17:
                    // Type 17 lays its pieces on a grid from efoth[1]. The row, efoth[1] % 4,
                    // places a piece 30, 10, −10 or −30 from the anchor vertically.
                    efhitt = 2;
                    efhitz = 4;
                    efhitp = 8;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = true;
                    col = new float[] { 0, 0, 14, 14 };
                    efy += (Mathf.FloorToInt(other[1]) % 4) * -20 + 30;
                    if (Mathf.FloorToInt(other[1] / 4) < 2)
                    {
                        eflayer = 0;
                        // Below 8, the column floor(efoth[1] / 4) and the row give an x offset of
                        // −(column × 30 + row × 7.5 − 30) × hoko. efoth[1] 5 is column 1, row 1,
                        // so it starts 7.5 behind and 10 up, moving toward the facing on layer 0.
                        efx -= (Mathf.FloorToInt(other[1] / 4) * 30 + (Mathf.FloorToInt(other[1]) % 4) * 7.5f - 30) * hoko;
                        efcvx = 7.5f * hoko;
                    }
                    else
                    {
                        eflayer = 1;
                        // From 8 up, the same layout is built from efoth[1] − 8 on the other side.
                        // efoth[1] 13 starts 7.5 ahead and 10 up, moving against the facing on
                        // layer 1.
                        efx += (Mathf.FloorToInt((other[1] - 8) / 4) * 30 + (Mathf.FloorToInt(other[1] - 8) % 4) * 7.5f - 30) * hoko;
                        efcvx = -7.5f * hoko;
                    }
                    break;

                case 18:
                    // Type 18 has efoffr 9 and drifts 0.25 per frame.
                    efhitt = 4;
                    efhitz = 2;
                    efhitp = 6;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 9;
                    efhavef = true;
                    col = new float[] { -4 * hoko, 4, 14, 26 };
                    efx += 12 * hoko;
                    efcvx = 0.25f * hoko;
                    break;

                //天涙葬
                case 19:
                    {
                        // All type 19 pieces share one clash setup, off until AllPos turns it on
                        // at eftime 3. efoth[0] picks one of seven spots around the anchor.
                        efhitt = 0;
                        efhitz = 4;
                        efhitp = 12;
                        efgudh = 3;
                        efoffwf = false;
                        efoffr = 2;
                        efhavef = true;
                        col = new float[] { 0, 0, 20, 20 };

                        switch ((int)other[0])
                        {
                            case 0:
                                efx += 12 * hoko;
                                efy -= 24;
                                efcvx = 3.75f * hoko;
                                break;

                            case 1:
                                efx += 12 * hoko;
                                efy -= 1;
                                efcvx = 3.75f * hoko;
                                break;

                            case 2:
                                efx += 12 * hoko;
                                efy += 22;
                                efcvx = 3.75f * hoko;
                                efcvy = 0.75f;
                                break;


                            case 3:
                                efx += 0 * hoko;
                                efy += 22;
                                efcvy = 2;
                                break;

                            case 4:
                                efx -= 12 * hoko;
                                efy += 22;
                                efcvx = -3.75f * hoko;
                                efcvy = 0.75f;
                                break;

                            case 5:
                                efx -= 12 * hoko;
                                efy -= 1;
                                efcvx = -3.75f * hoko;
                                break;

                            case 6:
                                efx -= 12 * hoko;
                                efy -= 24;
                                efcvx = -3.75f * hoko;
                                break;
                        }
                    }
                    break;

                //氷結
                case 20:
                    // Type 20 sets efy to 13.5 outright and starts with no clash until Surface
                    // turns it on at eftime 18.
                    efhitt = 0;
                    efhitz = 4;
                    efhitp = 8;
                    efgudh = 2;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = false;
                    col = new float[] { 0, 3, 24, 24 };
                    efx += (other[0] + 1) * 56 * hoko;
                    efy = 13.5f;
                    break;

                    case 21:
                    // Type 21 is cancellable with efoffr 1 and moves 3.75 per frame.
                    efhitt = 1;
                    efhitz = 4;
                    efhitp = 4;
                    efgudh = 3;
                    efoffwf = true;
                    efoffr = 1;
                    efhavef = false;
                    col = new float[] { -4 * hoko, 0, 11, 4 };
                    efx += 8 * hoko;
                    efy += 2;
                    efcvx = 3.75f * hoko;
                    break;

                case 22:
                    // Type 22 is display only.
                    efhitt = 0;
                    efhitz = 0;
                    efhitp = 0;
                    efgudh = 3;
                    efoffwf = true;
                    efoffr = 1;
                    efhavef = false;
                    col = new float[] { 0, 0, 1, 1 };
                    break;

                case 23:
                    // Type 23 uses a fan layout like type 14: piece k starts 9k + 6 behind and 6k
                    // + 18 below. Its box waits for Darkness to switch it on.
                    efhitt = 0;
                    efhitz = 3;
                    efhitp = 10;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = true;
                    col = new float[] { 0, 0, 14, 14 };
                    efx += (other[0] * -9 - 6) * hoko;
                    efy += other[0] * -6 - 18;
                    break;

                case 24:
                    // Type 24 starts 18 ahead and 12 above with efoffr 4 and no speed.
                    efhitt = 4;
                    efhitz = 2;
                    efhitp = 22;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 4;
                    efhavef = true;
                    col = new float[] { -4 * hoko, -2, 20, 22 };
                    efx += 18 * hoko;
                    efy += 12;
                    break;

                case 25:
                    {
                        // Type 25 is cancellable with efoffr 1. Its direction comes from efoth[0].
                        efhitt = 1;
                        efhitz = 3;
                        efhitp = 6;
                        efgudh = 3;
                        efoffwf = true;
                        efoffr = 1;
                        efhavef = false;
                        col = new float[] { -4 * hoko, 0, 14, 14 };
                        efx += 12 * hoko;

                        switch ((int)other[0])
                        {
                            case 0:
                                efcvx = 6.75f * hoko;
                                efcvy = 2.25f;
                                break;

                            case 1:
                                efcvx = 6.75f * hoko;
                                efcvy = -2.25f;
                                break;

                            case 2:
                                efcvx = 7.5f * hoko;
                                break;
                        }
                    }
                    break;

                case 26:
                    // Type 26 has efhitt 0 and takes its start offset from efoth[0]; variant 2
                    // starts behind the anchor.
                    efhitt = 0;
                    efhitz = 0;
                    efhitp = 0;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 1;
                    efhavef = true;
                    col = new float[] { 0, 0, 1,1 };
                    switch ((int)other[0])
                    {
                        case 0:
                            efx += 9 * hoko;
                            efy -= 7.5f;
                            break;

                        case 1:
                            efx += 9 * hoko;
                            efy -= 7.5f;
                            break;

                        case 2:
                            efx -= 10.5f * hoko;
                            efy -= 7.5f;
                            break;
                    }
                    break;

                    case 27:
                    // Type 27 grid: the column, efoth[1] % 3, sits at −24, 0 or +24 along the
                    // facing. Each row, floor(efoth[1] / 3), is 18 lower, and each column 6 lower
                    // than the one before. efoth[1] 0 starts 24 behind and 24 up, and 4 starts at
                    // the anchor.
                    efhitt = 3;
                    efhitz = 1;
                    efhitp = 11;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = true;
                    col = new float[] { 0, 0, 14, 14 };
                    efx += (Mathf.FloorToInt(other[1]) % 3 * 24 - 24) * hoko;
                    efy += Mathf.FloorToInt(other[1] / 3) * -18 + (Mathf.FloorToInt(other[1]) % 3) * -6 + 24;
                    // efcvy 3 is the steady rise that Storm balances with its −54 kick.
                    efcvy = 3;
                    break;

                    case 28:
                    // Type 28 starts (efoth[1] + 1) × 56 ahead and 4 + efoth[0] × 6 up. efhitt
                    // stays 0 until SHand turns it on during a punch.
                    efhitt = 0;
                    efhitz = 1;
                    efhitp = 5;
                    efgudh = 3;
                    efoffwf = false;
                    efoffr = 2;
                    efhavef = false;
                    col = new float[] { 0, 0, 14, 14 };
                    efx += (other[1] + 1) * 56 * hoko;
                    efy += 4 + other[0] * 6;
                    break;

                //HP Haze
                case 29:
                    // Type 29 appears at the anchor and sinks 1 per frame.
                    efhitt = 0;
                    efhitz = 0;
                    efhitp = 20;
                    efgudh = 0;
                    efoffwf = true;
                    efoffr = 1;
                    efhavef = false;
                    col = new float[] { 0, 0, 20, 10 };
                    efcvy = -1;
                    break;
            }
        }

        //コライダ設定
        efSR.color = new Color((color % 4096 / 256) / 15f, (color % 256 / 16) / 15f, (color % 16) / 15f, (color / 4096) / 15f);
        // The colour line above unpacks four 4-bit fields, alpha highest, then red, green and
        // blue, each divided by 15. For example, 65408 is 15 × 4096 + 15 × 256 + 8 × 16 + 0,
        // giving alpha 1, red 1, green 8/15 and blue 0.
        efBC.offset = new Vector2(col[0], col[1]);
        efBC.size = new Vector2(col[2], col[3]);

        //オブジェクト反映
        transform.localPosition = new Vector3(efx * 0.01f, (efy + efz * 24) * 0.01f, 0);

        //オブジェクトレイヤ反映
        {
            // Same depth bands as Update, so the object sorts correctly before its first Update.
            if (efz == 0)
            {
                //上
                efSR.sortingOrder = 200 - eflayer * 2;
                gameObject.layer = 17;
            }
            else if (efz == 1)
            {
                //左
                efSR.sortingOrder = 194 - eflayer * 2;
                gameObject.layer = 18;
            }
            else
            {
                //下
                efSR.sortingOrder = 197 - eflayer * 2;
                gameObject.layer = 19;
            }

        }
    }

    /// <summary>
    /// Packs the renderer's current colour back into the format EBorn takes, so a spawned effect
    /// can copy this effect's colour. A colour first set from a packed value rounds back to the
    /// same fields.
    /// </summary>
    public int GetColor(bool vanif)
    {
        int n;

        // Red, green and blue are scaled to 0–15 and placed at 256, 16 and 1.
        n = Mathf.RoundToInt(efSR.color.r * 15 * 256) + Mathf.RoundToInt(efSR.color.g * 15 * 16) + Mathf.RoundToInt(efSR.color.b * 15);

        if (vanif)
        {
            // With vanif the alpha field is capped at 10, so the copy is at most 10/15 opaque even
            // when this effect is fully opaque.
            n += Mathf.RoundToInt(Mathf.Min(10, efSR.color.a * 15) * 4096);
        }
        else
        {
            // Without the cap a fully opaque effect yields an alpha field of 15; WaveC uses this
            // form before adding its 20480.
            n += Mathf.RoundToInt(efSR.color.a * 15 * 4096);
        }

        return n;
    }
}
