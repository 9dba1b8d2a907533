/*
 * Records whether a hostile projectile-type effect overlaps a wide sensing box around the fighter,
 * keeping a seven-slot history. Update shifts the history one slot older each call and clears slot
 * 0. The trigger callbacks then set slot 0 to 1, or to 2 when the effect's efgudh is 2. SRBorn
 * must run first to bind the collider and the parent Game_PlayerCtrl.
 */
using UnityEngine;

/// <summary>
/// 飛び道具の検知判定
/// </summary>
public class Game_ShotFind : MonoBehaviour
{
    private BoxCollider2D srBC;		//当たり判定の判別
    private Game_PlayerCtrl uiPC;	//親の情報取得
    /// <summary>
    /// findf[k] holds what was seen k Update calls ago: 0 for nothing, 1 or 2 for a detected
    /// effect.
    /// </summary>
    public int[] findf = new int[7];	//飛び道具検知の履歴

    void Update()
    {
        // Copying from the end downward moves each value exactly one slot.
        for (int i = 5; i >= 0; i--)
        { findf[i + 1] = findf[i]; }
        findf[0] = 0;
    }

    //判定計算
    private void OnTriggerStay2D(Collider2D colo)
    {
        //returnしようとしてきたらおかしいので見張っておく
        if (colo.gameObject == null) { return; }

        //攻撃エフェクトとの判定
        if (colo.gameObject.tag == "Effect")
        {
            Game_EffectCtrl coep = colo.gameObject.GetComponent<Game_EffectCtrl>();

            //飛び道具判定があるとき
            if ((1 <= coep.efhitt && coep.efhitt < 6) || coep.efcn == 28)
            {
                if (coep.efid != uiPC.plid)
                {
                    if ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem==6) && coep.efid % 2 == uiPC.plid % 2)
                    { return; }

                    if (coep.efcn == 8 || coep.efcn == 12 || coep.efcn == 15 || coep.efcn == 28)
                    {
                        if (coep.efgudh == 2)
                        { findf[0] = 2; }
                        else
                        { findf[0] = 1; }
                    }
                }
            }
        }
    }

    //判定計算開始
    private void OnTriggerEnter2D(Collider2D colo)
    { OnTriggerStay2D(colo); }

    //判定のリセット
    public void SRBorn(int charan)
    {
        srBC = this.GetComponent<BoxCollider2D>();
        uiPC = this.transform.parent.gameObject.GetComponent<Game_PlayerCtrl>();
        for (int i = 0; i < 7; i++)
        { findf[i] = 0; }

        // Offsets match each group's standing hurt box, but the boxes are about 60 wide against 12
        // to 13 for the body.
        switch (charan)
        {
            case 4:
                srBC.offset = new Vector2(0f, -4.5f);
                srBC.size = new Vector2(61f, 93f);
                break;

            case 1:
            case 7:
                srBC.offset = new Vector2(0f, -2f);
                srBC.size = new Vector2(60.75f, 90.0f);
                break;

            case 0:
            case 3:
            case 10:
                srBC.offset = new Vector2(0f, -3.5f);
                srBC.size = new Vector2(60.50f, 87f);
                break;

            case 2:
            case 5:
            case 9:
                srBC.offset = new Vector2(0f, -5f);
                srBC.size = new Vector2(60.25f, 84f);
                break;

            case 6:
            case 8:
                srBC.offset = new Vector2(0f, -6.5f);
                srBC.size = new Vector2(60f, 81f);
                break;
        }
    }
}
