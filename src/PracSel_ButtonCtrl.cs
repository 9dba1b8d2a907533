/*
 * Runs the screen that sets the game mode. It shares its timing and input handling with
 * PlCnSel_ButtonCtrl: the same diagonal scroll, the same tag-based hit test on a tap, and the same
 * 46-frame countdown with a fade-out. The chosen button decides which value goes into
 * Game_FinishJudge.gamem, along with any extra static settings, and which scene loads next. Modes
 * 1 and 2 continue to plcnsel, where this mode value decides the routing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class PracSel_ButtonCtrl : MonoBehaviour {
    //押したかどうか（初期値-1がいずれも押されていない状態）0=kachinuki, 1=practice, 2=group, 3=tournament, 4=OK
    int pbn;
    //ボタン押して一定時間後にシーン遷移のためのカウント（同時に音もなる）
    int pbc;

    float scrx;
    float scry;
    float scrz;

    //タップ位置をワールド座標へ変換した結果を入れるベクトル
    Vector2 tp;
    Collider2D col;

    SoundManager soundM;

    //soundManager.cs内にある効果音などのアーカイブ配列と対応させること
    void Start () {
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        if (!soundM.bgmCheck())
        {//BGMがなってなかったら
            soundM.bgmPlay(0, 0.25f*Title_ButtonCtrl.bgmvol);
        }

        pbn = -1;
        // From this start value the fade-out begins one frame after a press and the scene loads 46
        // frames after it, as in the format screen.
        pbc = 46;

        FadeChange.isFadeIn = true;
    }
    void Update () {
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;

        //移動する長さを保持 //中途半端な位置で戻り受けないように1秒で画面一周するように調整
        scrx = scrx - 0.0025f;
        scry = scry + 0.0025f;

        // The wrap limits of ±0.84 on x and ±0.36 on y match those of the format screen, so both
        // backgrounds scroll the same way.
        if (scrx <= -0.84f)
        {//左端(もしくはその先)に行ってしまったら
            scrx = 0.84f;//右端に持ってくる
        }

        if (scry >= 0.36f)
        {//上端(もしくはその先)に行ってしまったら
            scry = -0.36f;//下端に持ってくる
        }

        this.transform.position = new Vector3(scrx, scry, 0);

        // Only the first matching tap counts, because pbn stays set until the next scene loads.
        if (pbn == -1)
        {//押したかどうかをチェックする　
            if (Input.GetMouseButtonDown(0))
            {//タップされた時
                //スクリーン座標をワールド座標に変換して2D座標を取得
                tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                //オブジェクトの当たり判定の取得
                col = Physics2D.OverlapPoint(tp);
                //当たり判定があれば
                if (col != null)
                {//ロード
                    if (col.gameObject.tag == "Button_Kachinuki")
                    {//押されたオブジェクトがKachinuki　Buttonで
                        //効果音
                        soundM.sePlay(1, 0.375f * Title_ButtonCtrl.sevol);
                        pbn = 0;
                    }
                    else if (col.gameObject.tag == "Button_Practice")
                    {//押されたオブジェクトがPractice　Buttonで
                        //効果音
                        soundM.sePlay(1, 0.375f * Title_ButtonCtrl.sevol);
                        pbn = 1;
                    }
                    else if (col.gameObject.tag == "Button_Group")
                    {//押されたオブジェクトがGroup　Buttonで
                        //効果音
                        soundM.sePlay(1, 0.375f * Title_ButtonCtrl.sevol);
                        pbn = 2;
                    }
                    else if (col.gameObject.tag == "Button_Tournament")
                    {//押されたオブジェクトがTournament　Buttonで
                        //効果音
                        soundM.sePlay(1, 0.375f * Title_ButtonCtrl.sevol);
                        pbn = 3;
                    }
                    else if (col.gameObject.tag == "Button_OK")
                    {//押されたオブジェクトがOK　Buttonで
                     //効果音
                        soundM.sePlay(2, 0.375f * Title_ButtonCtrl.sevol);
                        pbn = 4;
                    }
                }
            }
        }
        else
        {//pbnがセットされていれば
            // The countdown starts on the frame after a press and runs on every later frame,
            // whatever the player does.
            pbc -= 1;

            if (pbc == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // Keeping the SoundManager lets its Start check in the next scene find the music
                // still playing and leave it alone.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                //移動先の番号(指定した番号のシーンをロードするように)
                switch (pbn)
                {
                    case 0:
                        // Mode 1 keeps whatever gamehucmc was set to before, while mode 2 sets it
                        // to 4 before going to the same scene.
                        Game_FinishJudge.gamem = 1;

                        SceneManager.LoadScene("plcnsel");
                        break;
                    case 1:
                        Game_FinishJudge.gamem = 2;
                        //先鋒戦はポイントタイムアップ負けイベント(ハンディ含む)なしで引き分け
                        Game_FinishJudge.gamehucmc = 4;

                        SceneManager.LoadScene("plcnsel");
                        break;
                    case 2:
                        // Mode 3 skips the format screen entirely: it fixes gamehuc to 1 and
                        // gamehucmc to 2 itself and goes straight to character selection.
                        Game_FinishJudge.gamem = 3;
                        //先鋒戦はポイントタイムアップ負けイベント(ハンディ含む)なしで引き分け
                        Game_FinishJudge.gamehuc = 1;
                        Game_FinishJudge.gamehucmc = 2;

                        // Only flag 0 is set and flags 1 to 3 are cleared, so no values from an
                        // earlier session are left in this array.
                        CharaSel_ButtonCtrl.tagpalf[0] = true;
                        for (int i = 1; i < 4; i++)
                        {
                            CharaSel_ButtonCtrl.tagpalf[i] = false;
                        }

                        SceneManager.LoadScene("charasel");
                        break;
                    case 3:
                        // This choice loads vsres without changing gamem or any other shared
                        // setting.
                        SceneManager.LoadScene("vsres");
                        break;
                    case 4:
                        // OK leaves this screen for mode selection without changing gamem.
                        SceneManager.LoadScene("modesel");
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
