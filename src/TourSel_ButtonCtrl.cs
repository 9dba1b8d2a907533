/*
 * Lets the player pick a tournament format by clicking tagged 2D colliders, then fades out and
 * loads the next scene. The clicked tag sets pbn, and Update then counts down pbc. The two
 * tournament choices set Game_FinishJudge.gamem and gamehucmc before loading "plcnsel"; the OK
 * button goes to "modesel" instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TourSel_ButtonCtrl : MonoBehaviour
{
	private int pbn;
	private int pbc;
	private float scrx, scry, scrz;
	private Vector2 tp;
	private Collider2D col;

	private SoundManager soundM;

	void Start ()
	{
		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		if (!soundM.bgmCheck ()) {
			soundM.bgmPlay (0, 0.25f * Title_ButtonCtrl.bgmvol);
		}

		pbn = -1;
		pbc = 46;
		FadeChange.isFadeIn = true;
	}

	void Update ()
	{
		scrx = transform.position.x;
		scry = transform.position.y;
		scrz = transform.position.z;
		scrx -= 0.0025f;
		scry += 0.0025f;
		if (scrx <= -0.84f) {
			scrx = 0.84f;
		}
		if (scry >= 0.36f) {
			scry = -0.36f;
		}
		transform.position = new Vector3 (scrx, scry, 0.0f);

		if (pbn == -1) {
			if (Input.GetMouseButtonDown (0)) {
				tp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				// Only the collider at the click point counts. A click on empty space or on
				// another tag leaves pbn at -1, so input stays open.
				col = Physics2D.OverlapPoint (tp);

				if (col != null) {
					if (col.gameObject.tag == "Button_Kachinuki") {
						soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 0; // 大会形式（勝ち抜き）へ
					} else if (col.gameObject.tag == "Button_Practice") {
						soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 1; // 大会形式（練習）へ
					} else if (col.gameObject.tag == "Button_OK") {
						soundM.sePlay (2, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 2; // 対戦関係へ
					}
				}
			}
		} else {
			// pbc reaches 45 on the first frame after a choice, which starts the fade-out. It
			// reaches 0 on the 46th frame, when the chosen scene is loaded.
			pbc--;
			if (pbc == 45) {
				FadeChange.isFadeOut = true;
			} else if (pbc <= 0) {
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				switch (pbn) {
				case 0:
					Game_FinishJudge.gamem = 5;
					Game_FinishJudge.gamehucmc = 2;
					SceneManager.LoadScene ("plcnsel");
					break;
				case 1:
					Game_FinishJudge.gamem = 6;
					Game_FinishJudge.gamehucmc = 4;
					SceneManager.LoadScene ("plcnsel");
					break;
				case 2:
					// VS関係に飛ばす
					SceneManager.LoadScene ("modesel");
					break;
				}
			}
		}

	}
}
