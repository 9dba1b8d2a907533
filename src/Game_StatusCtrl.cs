/*
 * Draws one player's status panel: character and faction icons, a layered life gauge and a magic
 * bar. Start takes the player id from the object name and hides the panel when that id is at or
 * above gamehucmc. Otherwise it places the panel and draws the starting gauges. Game_PlayerCtrl
 * then calls HPChange and MPChange whenever life or magic changes.
 */
using UnityEngine;

/// <summary>
/// ステータス
/// </summary>
public class Game_StatusCtrl : MonoBehaviour
{
    private int pnum;						//プレイヤーID
    private SpriteRenderer piconSR;			//キャラアイコン
    private SpriteRenderer ficonSR;			//陣営アイコン
    private SpriteRenderer[] guageSR = new SpriteRenderer[3];	//ゲージ　1:ライフ表 2:ライフ裏	3:魔操力
    private Game_FinishJudge bgFJ;			//試合進行

    private void Start()
    {
        //オブジェクト名でプレイヤーIDを決める
        if (this.gameObject.name == "Status_0")
        { pnum = 0; }
        else if (this.gameObject.name == "Status_1")
        { pnum = 1; }
        else if (this.gameObject.name == "Status_2")
        { pnum = 2; }
        else if (this.gameObject.name == "Status_3")
        { pnum = 3; }

        // Names other than Status_0 to Status_3 leave pnum at 0.
        if (pnum < Game_FinishJudge.gamehucmc) {
            piconSR = GameObject.Find("Icon0_" + pnum.ToString()).GetComponent<SpriteRenderer>();
            ficonSR = GameObject.Find("Icon1_" + pnum.ToString()).GetComponent<SpriteRenderer>();
            guageSR[0] = GameObject.Find("HP1_" + pnum.ToString()).GetComponent<SpriteRenderer>();
            guageSR[1] = GameObject.Find("HP0_" + pnum.ToString()).GetComponent<SpriteRenderer>();
            guageSR[2] = GameObject.Find("MP1_" + pnum.ToString()).GetComponent<SpriteRenderer>();

            bgFJ = GameObject.Find("backg").GetComponent<Game_FinishJudge>();

            if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
            {
                // In team modes the panels are ordered 0, 2, 1, 3 by pnum % 2 * 2 + pnum / 2, even
                // ids first, then centred. With 4 players, ids 0 to 3 land at -1.5, 0.5, -0.5 and
                // 1.5. Odd-id panels are tinted black.
                this.transform.position = new Vector3((pnum % 2 * 2 + pnum / 2) * 1.0f - ((Game_FinishJudge.gamehucmc - 1) * 0.5f), 1.08f, 0f);
                if (pnum % 2 == 1)
                {
                    this.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0);
                }
            }
            else
            {
                this.transform.position = new Vector3(pnum * 1.0f - ((Game_FinishJudge.gamehucmc - 1) * 0.5f), 1.08f, 0f);
            }
            // Icon_Chr holds 11 character icons per colour, and faction icons start at index 44.
            piconSR.sprite = bgFJ.Icon_Chr[Game_FinishJudge.fcolorlist[pnum] * 11 + Game_FinishJudge.fcharalist[pnum]];
            ficonSR.sprite = bgFJ.Icon_Chr[Game_FinishJudge.fpfluglist[pnum] + 44];

            //HPと魔操力初期値の設定
            HPChange((Title_ButtonCtrl.hplevel+1)*224);
            MPChange(224);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// HP処理
    /// </summary>
    /// <param name="hp">プレイヤーのHP</param>
    public void HPChange(int hp)
    {
        // In mode 3 even the call from Start returns here, so the gauges keep their scene
        // appearance.
        if (Game_FinishJudge.gamem == 3)	//修練ではライフ減らさない
        { return; }

        // Each 224 life is one layer. The back sprite shows the full layers, and the front shows
        // the next layer, capped at 5, at width (hp % 224) / 4. Example: 500 life gives back 2,
        // front 3 and width 13.
        guageSR[0].sprite = bgFJ.Guage_Chr[Mathf.Min(Mathf.FloorToInt(hp / 224) + 1, 5)];
        guageSR[1].sprite = bgFJ.Guage_Chr[Mathf.FloorToInt(hp / 224)]; //ゲージ本体
        guageSR[0].size = new Vector2((hp % 224) / 4f, 6);				//ゲージの端数
    }

    /// <summary>
    /// 魔操力の変更処理
    /// </summary>
    /// <param name="mp">プレイヤーの魔操力</param>
    public void MPChange(int mp)
    {
        if (Game_FinishJudge.gamem == 3)	//修練では魔操力切れしない
        { return; }

        // Full magic of 224 gives a width of 56.
        guageSR[2].size = new Vector2(mp / 4f, 6);
    }
}
