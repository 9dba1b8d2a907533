/*
 * Runs the screen for choosing a match format, after a mode has been stored in the shared static
 * Game_FinishJudge.gamem. Start makes sure background music is playing, hides and disables the
 * player-count buttons the platform or mode can't use, and starts a fade-in. Each Update scrolls
 * this object diagonally and, until a choice is made, turns a tap into a hit test against tagged
 * 2D colliders. A tap sets pbn, and from then on a frame countdown in pbc starts a fade-out and
 * later loads the next scene. The next scene depends on pbn and gamem, and the match format is
 * stored in gamehuc for later scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class PlCnSel_ButtonCtrl : MonoBehaviour {
    //押したかどうか（初期値-1がいずれも押されていない状態）0=kachinuki, 1=practice, 2=group, 3=tournament, 4=OK
    int pbn;
    //ボタン押して一定時間後にシーン遷移のためのカウント（同時に音もなる）
    int pbc;

    /// <summary>
    /// Working copies of this object's position, read and written back every frame by the scrolling
    /// in Update.
    /// </summary>
    float scrx;
    float scry;
    float scrz;

    //タップ位置をワールド座標へ変換した結果を入れるベクトル
    Vector2 tp;
    /// <summary>
    /// The collider found under the last tap, or null if Physics2D.OverlapPoint found none.
    /// </summary>
    Collider2D col;

    SoundManager soundM;

    //soundManager.cs内にある効果音などのアーカイブ配列と対応させること
    void Start () {
        // The SoundManager object is carried across scene loads further down, so music that is
        // already playing keeps playing here instead of being restarted.
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        if (!soundM.bgmCheck())
        {//BGMがなってなかったら
            soundM.bgmPlay(0, 0.25f*Title_ButtonCtrl.bgmvol);
        }

        pbn = -1;
        // With 46, the first frame after a press brings pbc to 45 and starts the fade-out, and 45
        // more frames bring it to 0 and load the scene, 46 frames after the press.
        pbc = 46;

        // On Android only the single-player choice stays usable: the 2, 3 and 4 player labels are
        // hidden and their colliders disabled.
        if (Application.platform == RuntimePlatform.Android)
        {
            GameObject.Find("Caution").GetComponent<Text>().text = "※２人以上はＰＣ版のみ選択できます";

            GameObject.Find("2Player").GetComponent<Text>().enabled = false;
            GameObject.Find("3Player").GetComponent<Text>().enabled = false;
            GameObject.Find("4Player").GetComponent<Text>().enabled = false;

            // With its BoxCollider2D disabled, a button can no longer be returned by the
            // OverlapPoint hit test in Update, so tapping it does nothing.
            GameObject.Find("Button_2Player").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Button_3Player").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Button_4Player").GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            GameObject.Find("Caution").GetComponent<Text>().text = "※３人以上で遊ぶ場合は人数分のゲームパッドが必要です";

            // On other platforms only mode 4 is limited, losing the 3 and 4 player choices while
            // keeping 2 players.
            if(Game_FinishJudge.gamem==4)
            {
                GameObject.Find("3Player").GetComponent<Text>().enabled = false;
                GameObject.Find("4Player").GetComponent<Text>().enabled = false;

                GameObject.Find("Button_3Player").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Button_4Player").GetComponent<BoxCollider2D>().enabled = false;
            }
        }

        // The flag only asks FadeChange to fade in; this script doesn't wait for the fade.
        FadeChange.isFadeIn = true;
    }
    void Update () {
        // The z value is read but not used, because the new position always gets z = 0.
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;

        //移動する長さを保持 //中途半端な位置で戻り受けないように1秒で画面一周するように調整
        scrx = scrx - 0.0025f;
        scry = scry + 0.0025f;

        // Moving 0.0025 per frame, x needs 672 frames to cross from 0.84 to -0.84 and y needs 288
        // frames to cross from -0.36 to 0.36, so each axis wraps on its own schedule.
        if (scrx <= -0.84f)
        {//左端(もしくはその先)に行ってしまったら
            scrx = 0.84f;//右端に持ってくる
        }

        if (scry >= 0.36f)
        {//上端(もしくはその先)に行ってしまったら
            scry = -0.36f;//下端に持ってくる
        }

        this.transform.position = new Vector3(scrx, scry, 0);

        // Taps are read only while no choice has been made, so after the first valid press further
        // taps are ignored until the scene changes.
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
                    // A collider whose tag matches none of these leaves pbn at -1, so the player
                    // can simply tap again.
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
                        // OK plays sound effect 2 instead of 1, and both sounds are scaled by the
                        // volume kept in Title_ButtonCtrl.sevol.
                        pbn = 4;
                    }
                }
            }
        }
        else
        {//pbnがセットされていれば
            // pbc is never reset, so the countdown runs exactly once for each time this scene is
            // loaded.
            pbc -= 1;

            if (pbc == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // The SoundManager must be kept before LoadScene, or it would be destroyed
                // together with this scene and the music would stop.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                //移動先の番号(指定した番号のシーンをロードするように)
                switch (pbn)
                {
                    // gamehuc stores the chosen format as 1 to 4, matching pbn 0 to 3, for the
                    // scenes that follow.
                    case 0:
                        //かち抜き戦
                        Game_FinishJudge.gamehuc = 1;

                        // gamem 2 and 6 go to tag selection first, gamem 4 goes to zankisel, and
                        // gamem 5 clears all four tagpalf flags before character selection. Any
                        // other gamem goes to comsel.
                        if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
                        {
                            SceneManager.LoadScene("tagsel");
                        }
                        else if (Game_FinishJudge.gamem == 4)
                        {
                            SceneManager.LoadScene("zankisel");
                        }
                        else if (Game_FinishJudge.gamem == 5)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                CharaSel_ButtonCtrl.tagpalf[i] = false;
                            }
                            SceneManager.LoadScene("charasel");
                        }
                        else
                        {
                            SceneManager.LoadScene("comsel");
                        }
                        break;
                    case 1:
                        //ポイント戦
                        Game_FinishJudge.gamehuc = 2;
                        if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
                        {
                            SceneManager.LoadScene("tagsel");
                        }
                        else if (Game_FinishJudge.gamem == 4)
                        {
                            SceneManager.LoadScene("zankisel");
                        }
                        else if (Game_FinishJudge.gamem == 5)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                CharaSel_ButtonCtrl.tagpalf[i] = false;
                            }
                            SceneManager.LoadScene("charasel");
                        }
                        else
                        {
                            SceneManager.LoadScene("comsel");
                        }
                        break;
                    case 2:
                        //group戦(ハンディ戦)
                        Game_FinishJudge.gamehuc = 3;
                        // Unlike cases 0 and 1, there is no zankisel branch, so gamem 4 here ends
                        // in comsel.
                        if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
                        {
                            SceneManager.LoadScene("tagsel");
                        }
                        else if (Game_FinishJudge.gamem == 5)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                CharaSel_ButtonCtrl.tagpalf[i] = false;
                            }
                            SceneManager.LoadScene("charasel");
                        }
                        else
                        {
                            SceneManager.LoadScene("comsel");
                        }
                        break;
                    case 3:
                        //トーナメント
                        Game_FinishJudge.gamehuc = 4;
                        // Four players also fight four at once, except in the one-on-one
                        // tournament (gamem 5). Every gamem other than 2 and 6 goes to charasel.
                        if (Game_FinishJudge.gamem != 5) Game_FinishJudge.gamehucmc = 4;

                        // For example, gamem 4 sets gamehucmc to 4, clears tagpalf and loads
                        // charasel, while gamem 6 goes to tagsel.
                        if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6)
                        {
                            SceneManager.LoadScene("tagsel");
                        }
                        else
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                CharaSel_ButtonCtrl.tagpalf[i] = false;
                            }
                            SceneManager.LoadScene("charasel");
                        }
                        break;
                    case 4:
                        //戻る (1人か2人が時だけ飛ぶ場所が違う) (4人が時も飛ぶ場所違うけどこれはプレイヤー1固定だから良い)
                        if (Game_FinishJudge.gamem == 1 || Game_FinishJudge.gamem == 2)
                        {
                            SceneManager.LoadScene("pracsel");
                        }
                        else if(Game_FinishJudge.gamem == 4)
                        {
                            SceneManager.LoadScene("modesel");
                        }
                        else
                        {
                            SceneManager.LoadScene("toursel");
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
