/*
 * Runs the mode-select menu: it drifts the background, starts the menu music if none is playing,
 * and maps a click on a tagged collider to one of six choices. A hit stores the choice (0 to 5) in
 * pbn and plays a sound. From then on clicks are ignored while pbc counts frames down, triggering
 * the fade-out and then loading the chosen scene. Some choices first write static match settings.
 * Only the title choice stops the music, so the other scenes open with it still playing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModeSel_ButtonCtrl : MonoBehaviour {

    // private定義
    int pbn, pbc;

    float scrx, scry, scrz;
    Vector2 tp;
    Collider2D col;
    SoundManager soundM;

	// Use this for initialization
	void Start () {

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        // Playing only when bgmCheck is false lets music carried over from the previous scene go
        // on without restarting. The volume is bgmvol times 0.25, so bgmvol 2 gives 0.5.
        if (!soundM.bgmCheck()) soundM.bgmPlay(0, Title_ButtonCtrl.bgmvol * 0.25f);

        // pbn -1 means nothing has been chosen yet. Starting pbc at 46 leaves one frame before the
        // fade-out begins at 45.
        pbn = -1;
        pbc = 46;

        FadeChange.isFadeIn = true;
	}
	
	// Update is called once per frame
	void Update () {

        // BGの移動
        scrx = transform.position.x;
        scry = transform.position.y;
        scrz = transform.position.z;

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
                // The screen point is turned into world space and its z dropped. OverlapPoint
                // returns a collider at that point or null, so clicks on empty space do nothing.
                tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                col = Physics2D.OverlapPoint(tp);
                if (col != null)
                {
                    // 勝ち抜きバトル
                    if (col.gameObject.tag == "Button_Kachinuki")
                    {
                        // The effect volume is sevol times 0.375, so sevol 2 gives 0.75.
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 0;
                    }
                    // 練習バトル
                    else if (col.gameObject.tag == "Button_Practice")
                    {
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 1;
                    }
                    // 連戦バトル
                    else if (col.gameObject.tag == "Button_Group")
                    {
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 2;
                    }
                    // トーナメント
                    else if (col.gameObject.tag == "Button_Tournament")
                    {
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 3;
                    }
                    // オプション
                    else if (col.gameObject.tag == "Button_Option")
                    {
                        soundM.sePlay(1, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 4;
                    }
                    // 確定
                    else if (col.gameObject.tag == "Button_OK")
                    {
                        soundM.sePlay(2, Title_ButtonCtrl.sevol * 0.375f);
                        pbn = 5;
                    }
                }
            }
        }
        
        // ボタンが押された
        else
        {
            pbc--;
            // The fade-out starts on the first countdown frame, and the scene loads 45 frames
            // later when pbc reaches 0.
            if (pbc == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // The SoundManager must survive the load so the next scene can find it by name.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                switch (pbn)
                {
                    case 0:
                        // 勝ち抜き用の特殊設定
                        Game_FinishJudge.gamem = 0;
                        Game_FinishJudge.gamehuc = 1;
                        Game_FinishJudge.gamehucmc = 2;
                        // Clears all four tagpalf entries before the character select scene opens.
                        for (int x = 0; x < 4; x++) CharaSel_ButtonCtrl.tagpalf[x] = false;
                        SceneManager.LoadScene("charasel");
                        break;
                    case 1:
                        SceneManager.LoadScene("pracsel");
                        break;
                    case 2:
                        // 連戦用のモード設定
                        Game_FinishJudge.gamem = 4;
                        Game_FinishJudge.gamehucmc = 2;
                        SceneManager.LoadScene("plcnsel");
                        break;
                    case 3:
                        SceneManager.LoadScene("toursel");
                        break;
                    case 4:
                        SceneManager.LoadScene("option");
                        break;
                    case 5:
                        soundM.bgmStop();
                        SceneManager.LoadScene("title");
                        break;
                }
            }
        }
        
	}
}
