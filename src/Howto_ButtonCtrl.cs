/*
 * Shows a three-page controls guide over a drifting background, then returns to the option scene.
 * Start stops the music and fills the heading and summary labels for the first page. Each click
 * turns the page. The click after the last page makes Update stop reading input and count frames
 * down instead, starting the fade-out and then loading the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Howto_ButtonCtrl : MonoBehaviour {

    // private定義
    int page;               // 今開いてるページ
    /// <summary>
    /// pbn is -1 while pages are being read and 0 once leaving; pbc is the frame countdown used
    /// after that.
    /// </summary>
    int pbn, pbc;

    float scrx, scry, scrz;
    Vector2 tp;
    Collider2D col;
    Text headTX, summTX;
    SoundManager soundM;

	// Use this for initialization
	void Start () {

        headTX = GameObject.Find("Howto").GetComponent<Text>();
        summTX = GameObject.Find("Summary").GetComponent<Text>();

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        soundM.bgmStop();

        // page is always 0 here, so the switch below only takes its first case.
        page = 0;
        pbn = -1;
        pbc = 46;

        switch (page)
        {
            case 0:
                headTX.text = "操作説明Ａ（単発動作）";
                // Touch devices get one summary text, and other platforms get a text with an extra
                // column of keys.
                if (Input.touchSupported)
                {
                    summTX.text = "方向→　　　前進　　\n方向←　　　振り向く\n方向↑　　　ジャンプ\n方向↓　　　しゃがむ\nＬ－ＡＴＫ　大攻撃　\nＳ－ＡＴＫ　小攻撃　\nＧＵＡＲＤ　防御　　\nＢ－ＳＴＰ　後ずさり\nＰＡＵＳＥ　ポーズ　";
                }
                else
                {
                    summTX.text = "方向→　　　方向→　前進　　\n方向←　　　方向←　振り向く\n方向↑　　　方向↑　ジャンプ\n方向↓　　　方向↓　しゃがむ\nＣ　　　　　１，３　大攻撃　\nＸ　　　　　０，２　小攻撃　\nＺ　　　　　５　　　防御　　\nＣＴＲＬ　　４　　　後ずさり\nＥＮＴＥＲ　７，９　ポーズ　";
                }
                break;
            case 1:
                headTX.text = "操作説明Ｂ（複合動作）";
                summTX.text = "接近して→＋大攻　防御破り攻撃　　\n→＋攻　　　　　　長リーチ攻撃　　\n↓＋攻　　　　　　下段攻撃　　　　\n空で↑＋攻　　　　上方攻撃　　　　\n→→　　　　　　　ダッシュ　　　　\n防＋↑　　　　　　別ラインへワープ\n攻長押し　　　　　魔力回復　　　　";
                break;
            case 2:
                headTX.text = "操作説明Ｃ（コマンド）";
                summTX.text = "大小攻撃同時\n↓→押\n↓↓押\n↓↑押\n攻撃連打\n→→→→\n空で方向２発";
                break;
        }

        FadeChange.isFadeIn = true;
	}
	
	// Update is called once per frame
	void Update () {

        // BGの移動
        scrx = transform.position.x;
        scry = transform.position.y;
        scrz = transform.position.z;

        // The object moves 0.0025 units left and up per frame, so its speed follows the frame
        // rate. When x reaches -0.84 it jumps to 0.84, and when y reaches 0.36 it jumps to -0.36.
        // z is always reset to 0.
        scrx -= 0.0025f;
        scry += 0.0025f;
        if (scrx <= -0.84f) scrx = 0.84f;
        if (scry >= 0.36f) scry = -0.36f;

        transform.position = new Vector3(scrx, scry, 0.0f);

        // 戻るボタン
        if (pbn == -1)
        {
            // There is no collider test, so a click or tap anywhere turns the page.
            if (Input.GetMouseButtonDown(0))
            {
                page++;
                // A click on page 2 gives 3, which ends the guide instead of showing a page.
                if (page >= 3)
                {
                    soundM.sePlay(2, Title_ButtonCtrl.sevol * 0.375f);
                    pbn = 0;
                }
                else
                {
                    soundM.sePlay(0, Title_ButtonCtrl.sevol * 0.375f);

                    switch (page)
                    {
                        case 0:
                            headTX.text = "操作説明Ａ（単発動作）";
                            if (Input.touchSupported)
                            {
                                summTX.text = "方向→　　　前進　　\n方向←　　　振り向く\n方向↑　　　ジャンプ\n方向↓　　　しゃがむ\nＬ－ＡＴＫ　大攻撃　\nＳ－ＡＴＫ　小攻撃　\nＧＵＡＲＤ　防御　　\nＢ－ＳＴＰ　後ずさり\nＰＡＵＳＥ　ポーズ　";
                            }
                            else
                            {
                                summTX.text = "方向→　　　方向→　前進　　\n方向←　　　方向←　振り向く\n方向↑　　　方向↑　ジャンプ\n方向↓　　　方向↓　しゃがむ\nＣ　　　　　１，３　大攻撃　\nＸ　　　　　０，２　小攻撃　\nＺ　　　　　５　　　防御　　\nＣＴＲＬ　　４　　　後ずさり\nＥＮＴＥＲ　７，９　ポーズ　";
                            }
                            break;
                        case 1:
                            headTX.text = "操作説明Ｂ（複合動作）";
                            summTX.text = "接近して→＋大攻　防御破り攻撃　　\n→＋攻　　　　　　長リーチ攻撃　　\n↓＋攻　　　　　　下段攻撃　　　　\n空で↑＋攻　　　　上方攻撃　　　　\n→→　　　　　　　ダッシュ　　　　\n防＋↑　　　　　　別ラインへワープ\n攻長押し　　　　　魔力回復　　　　";
                            break;
                        case 2:
                            headTX.text = "操作説明Ｃ（コマンド）";
                            summTX.text = "大小攻撃同時\n↓→押\n↓↓押\n↓↑押\n攻撃連打\n→→→→\n空で方向２発";
                            break;
                    }
                }
                
            }
        }
        
        // オプションに戻る
        else
        {
            // pbc starts at 46, so the first frame after leaving brings it to 45 and starts the
            // fade-out. The scene loads when it reaches 0, 46 frames after the click.
            pbc--;
            if (pbc == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // The SoundManager must survive the load so the next scene can find it by name.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                SceneManager.LoadScene("option");
            }
        }

	}
}
