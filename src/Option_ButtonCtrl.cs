/*
 * Runs the options screen. Clicks on tagged colliders cycle four settings held in static fields of
 * Title_ButtonCtrl, browse and play a sound test, open the controls guide or confirm. Start stops
 * the music and labels each setting from its current value. A setting click changes the static
 * value at once and relabels it, so changes stay in memory even when leaving by the guide button.
 * Only the confirm button writes them to PlayerPrefs. Leaving uses the same pbn/pbc countdown as
 * the other menus.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Option_ButtonCtrl : MonoBehaviour {

    // private定義
    int setrack;            // サウンドテストでのトラック番号
    /// <summary>
    /// pbn is -1 until the guide button (0) or the confirm button (1) is hit, and pbc then counts
    /// frames down from 46.
    /// </summary>
    int pbn, pbc;

    float scrx, scry, scrz;
    Vector2 tp;
    Collider2D col;
    Text cpulTX, hplTX, bgmvTX, sevTX, stestTX;
    SoundManager soundM;
    /// <summary>
    /// The sound test has 43 labels. Index 0 stops the music, 1 to 15 are music tracks and 16 to 42
    /// are effects, matching the index arithmetic in the play branch.
    /// </summary>
    string[] b_soundt = { "音楽を停止", "〔Ｂ〕　　　　選択画面", "〔Ｂ〕　　　バトル開始", "〔Ｂ〕　　　　砦エリア", "〔Ｂ〕　　　防壁エリア", "〔Ｂ〕　　亜空間エリア", "〔Ｂ〕　　　広野エリア", "〔Ｂ〕　　　地底エリア", "〔Ｂ〕　　　　森エリア", "〔Ｂ〕　　　星光エリア", "〔Ｂ〕　　　山頂エリア", "〔Ｂ〕　　　バトル終了", "〔Ｂ〕トーナメント終了", "〔Ｂ〕　スタッフロール", "〔Ｂ〕コンティニュー？", "〔Ｂ〕　ゲームオーバー", "〔Ｓ〕　　　　　　選択", "〔Ｓ〕　　　　　　決定", "〔Ｓ〕　　　キャンセル", "〔Ｓ〕　　　　　ポーズ", "〔Ｓ〕　　　　ジャンプ", "〔Ｓ〕　　　　　　着地", "〔Ｓ〕　　　　魔力回復", "〔Ｓ〕　　　　　攻撃小", "〔Ｓ〕　　　　　攻撃中", "〔Ｓ〕　　　　　攻撃大", "〔Ｓ〕　　　　火炎波動", "〔Ｓ〕　　Ｆ・マグナム", "〔Ｓ〕　　ソードビーム", "〔Ｓ〕　ライズストーン", "〔Ｓ〕　　　　瞬間移動", "〔Ｓ〕　ネオンバルカン", "〔Ｓ〕　スノーストーム", "〔Ｓ〕　　　　元気の霧", "〔Ｓ〕　　　　　　防御", "〔Ｓ〕　　　ダメージ小", "〔Ｓ〕　　　ダメージ中", "〔Ｓ〕　　　ダメージ大", "〔Ｓ〕　　　ダメージ炎", "〔Ｓ〕　　　ダメージ刃", "〔Ｓ〕　　　　倒れこむ", "〔Ｓ〕　　　　やられた", "〔Ｓ〕　タイトルコール" };

    // Use this for initialization
    void Start () {

        cpulTX = GameObject.Find("CPULevel").GetComponent<Text>();
        hplTX = GameObject.Find("HPLevel").GetComponent<Text>();
        bgmvTX = GameObject.Find("BGMVolume").GetComponent<Text>();
        sevTX = GameObject.Find("SEVolume").GetComponent<Text>();
        stestTX = GameObject.Find("SoundTest").GetComponent<Text>();

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        soundM.bgmStop();

        // The sound-test label is not set here, so it keeps its scene text until Next or Prev is
        // first pressed.
        setrack = 0;
        pbn = -1;
        pbc = 46;

        // There is no default case, so a value with no matching case leaves the label with its
        // scene text. The same holds for the three switches below.
        switch (Title_ButtonCtrl.cpulevel)
        {
            case 0:
                cpulTX.text = "ＣＯＭレベル　　　　優しい";
                break;
            case 1:
                cpulTX.text = "ＣＯＭレベル　　　　普通";
                break;
            case 2:
                cpulTX.text = "ＣＯＭレベル　　　　厳しい";
                break;
            case 3:
                cpulTX.text = "ＣＯＭレベル　　　　ガチヤバ";
                break;
        }

        switch (Title_ButtonCtrl.hplevel)
        {
            case 0:
                hplTX.text = "体力本数　　　　　　１本";
                break;
            case 1:
                hplTX.text = "体力本数　　　　　　２本";
                break;
            case 2:
                hplTX.text = "体力本数　　　　　　３本";
                break;
            case 3:
                hplTX.text = "体力本数　　　　　　４本";
                break;
            case 4:
                hplTX.text = "体力本数　　　　　　５本";
                break;
        }

        switch (Title_ButtonCtrl.bgmvol)
        {
            case 0:
                bgmvTX.text = "音楽音量　　　　　　なし";
                break;
            case 1:
                bgmvTX.text = "音楽音量　　　　　　小さい";
                break;
            case 2:
                bgmvTX.text = "音楽音量　　　　　　普通";
                break;
            case 3:
                bgmvTX.text = "音楽音量　　　　　　大きい";
                break;
        }

        switch (Title_ButtonCtrl.sevol)
        {
            case 0:
                sevTX.text = "効果音音量　　　　　なし";
                break;
            case 1:
                sevTX.text = "効果音音量　　　　　小さい";
                break;
            case 2:
                sevTX.text = "効果音音量　　　　　普通";
                break;
            case 3:
                sevTX.text = "効果音音量　　　　　大きい";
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

        // The background drifts and wraps as in the other menu scenes: 0.0025 per frame, within
        // ±0.84 on x and ±0.36 on y.
        scrx -= 0.0025f;
        scry += 0.0025f;
        if (scrx <= -0.84f) scrx = 0.84f;
        if (scry >= 0.36f) scry = -0.36f;

        transform.position = new Vector3(scrx, scry, 0.0f);

        // 押されていない
        if (pbn == -1)
        {
            // マウスボタン（タッチ）
            if (Input.GetMouseButtonDown(0))
            {
                tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // A click that hits no collider gets null here and is ignored.
                col = Physics2D.OverlapPoint(tp);
                if (col != null)
                {
                    // ＣＯＭレベル
                    if (col.gameObject.tag == "Button_Kachinuki")
                    {
                        soundM.sePlay(0, Title_ButtonCtrl.sevol * 0.375f);
                        // The COM level cycles 0 to 3, so 3 becomes 0.
                        Title_ButtonCtrl.cpulevel = (Title_ButtonCtrl.cpulevel + 1) % 4;
                        switch (Title_ButtonCtrl.cpulevel)
                        {
                            case 0:
                                cpulTX.text = "ＣＯＭレベル　　　　優しい";
                                break;
                            case 1:
                                cpulTX.text = "ＣＯＭレベル　　　　普通";
                                break;
                            case 2:
                                cpulTX.text = "ＣＯＭレベル　　　　厳しい";
                                break;
                            case 3:
                                cpulTX.text = "ＣＯＭレベル　　　　ガチヤバ";
                                break;
                        }
                    }
                    // 体力本数
                    else if (col.gameObject.tag == "Button_Practice")
                    {
                        soundM.sePlay(0, Title_ButtonCtrl.sevol * 0.375f);
                        // The HP setting has five values, 0 to 4, and 4 wraps to 0.
                        Title_ButtonCtrl.hplevel = (Title_ButtonCtrl.hplevel + 1) % 5;
                        switch (Title_ButtonCtrl.hplevel)
                        {
                            case 0:
                                hplTX.text = "体力本数　　　　　　１本";
                                break;
                            case 1:
                                hplTX.text = "体力本数　　　　　　２本";
                                break;
                            case 2:
                                hplTX.text = "体力本数　　　　　　３本";
                                break;
                            case 3:
                                hplTX.text = "体力本数　　　　　　４本";
                                break;
                            case 4:
                                hplTX.text = "体力本数　　　　　　５本";
                                break;
                        }
                    }
                    // 音楽音量
                    else if (col.gameObject.tag == "Button_Group")
                    {
                        soundM.sePlay(0, Title_ButtonCtrl.sevol * 0.375f);
                        // Music volume cycles 0 to 3. Later music plays at bgmvol times 0.25, so 3
                        // gives 0.75 and 0 gives volume 0.
                        Title_ButtonCtrl.bgmvol = (Title_ButtonCtrl.bgmvol + 1) % 4;
                        switch (Title_ButtonCtrl.bgmvol)
                        {
                            case 0:
                                bgmvTX.text = "音楽音量　　　　　　なし";
                                break;
                            case 1:
                                bgmvTX.text = "音楽音量　　　　　　小さい";
                                break;
                            case 2:
                                bgmvTX.text = "音楽音量　　　　　　普通";
                                break;
                            case 3:
                                bgmvTX.text = "音楽音量　　　　　　大きい";
                                break;
                        }
                    }
                    // 効果音音量
                    else if (col.gameObject.tag == "Button_Tournament")
                    {
                        // The click sound below uses the volume from before this change.
                        soundM.sePlay(0, Title_ButtonCtrl.sevol * 0.375f);
                        // From 3 the next value is 0, after which effects play at volume 0.
                        Title_ButtonCtrl.sevol = (Title_ButtonCtrl.sevol + 1) % 4;
                        switch (Title_ButtonCtrl.sevol)
                        {
                            case 0:
                                sevTX.text = "効果音音量　　　　　なし";
                                break;
                            case 1:
                                sevTX.text = "効果音音量　　　　　小さい";
                                break;
                            case 2:
                                sevTX.text = "効果音音量　　　　　普通";
                                break;
                            case 3:
                                sevTX.text = "効果音音量　　　　　大きい";
                                break;
                        }
                    }
                    // 操作説明
                    else if (col.gameObject.tag == "Button_Option")
                    {
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        // Leaving for the guide does not save, but the settings changed in memory
                        // stay changed.
                        pbn = 0;
                    }
                    // 確定
                    else if (col.gameObject.tag == "Button_OK")
                    {
                        soundM.sePlay(2, Title_ButtonCtrl.sevol * 0.375f);
                        // Stores the four settings under fixed keys. PlayerPrefs.Save then writes
                        // them out before the countdown starts.
                        PlayerPrefs.SetInt("CPULevel", Title_ButtonCtrl.cpulevel);
                        PlayerPrefs.SetInt("HPLevel", Title_ButtonCtrl.hplevel);
                        PlayerPrefs.SetInt("BGMVolume", Title_ButtonCtrl.bgmvol);
                        PlayerPrefs.SetInt("SEVolume", Title_ButtonCtrl.sevol);
                        PlayerPrefs.Save();
                        pbn = 1;
                    }
                    // サウンドテスト　次
                    else if (col.gameObject.tag == "Button_SNext")
                    {
                        // Steps forward through all 43 labels, wrapping 42 to 0.
                        setrack = (setrack + 1) % 43;
                        stestTX.text = b_soundt[setrack];
                    }
                    // サウンドテスト　前
                    else if (col.gameObject.tag == "Button_SPrev")
                    {
                        // Adding 42 instead of subtracting 1 keeps the value non-negative, because
                        // C# % keeps the sign of the left operand. For example, 0 becomes 42 and 5
                        // becomes 4.
                        setrack = (setrack + 42) % 43;
                        stestTX.text = b_soundt[setrack];
                    }
                    // サウンドテスト　再生
                    else if (col.gameObject.tag == "Button_SPlay")
                    {
                        // 音楽を止める
                        if (setrack == 0)
                        {
                            // Playback follows setrack even if its label has not been shown yet.
                            soundM.bgmStop();
                        }
                        // 音楽流す
                        else if (setrack < 16)
                        {
                            // Label 1 plays music track 0, and label 15 plays track 14.
                            soundM.bgmPlay(setrack - 1, Title_ButtonCtrl.bgmvol * 0.25f);
                        }
                        // 効果音流す
                        else
                        {
                            // Label 16 plays effect 0, and label 42 plays effect 26.
                            soundM.sePlay(setrack - 16, Title_ButtonCtrl.sevol * 0.375f);
                        }
                    }
                }
            }
        }
        
        // ボタンが押された
        else
        {
            pbc--;
            // The fade-out starts at 45, and the scene loads when pbc reaches 0, 46 frames after
            // the press.
            if (pbc == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // Keeps the SoundManager across the load. The guide path leaves any music running,
                // but the howto scene stops it in its Start.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                switch (pbn)
                {
                    case 0:
                        SceneManager.LoadScene("howto");
                        break;
                    case 1:
                        soundM.bgmStop();
                        SceneManager.LoadScene("modesel");
                        break;
                }
            }
        }
    }
}
