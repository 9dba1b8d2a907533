/*
 * Offers three buttons that each set the same count in both entries of Game_FinishJudge.plznk and
 * then load "areasel". A fourth, OK button loads "plcnsel" without changing plznk. A click sets
 * pbn; Update then waits out a 46-frame countdown, fading out on its first frame, and acts on pbn
 * at the end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ZankiSel_ButtonCtrl : MonoBehaviour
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
				// Uses only the collider under the click. Empty space or any other tag leaves pbn
				// at -1, so input stays open.
				col = Physics2D.OverlapPoint (tp);

				if (col != null) {
					if (col.gameObject.tag == "Button_Kachinuki") {
						soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 0; // 勝ち抜き
					} else if (col.gameObject.tag == "Button_Practice") {
						soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 1; // 練習
					} else if (col.gameObject.tag == "Button_Group") {
						soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 2; // 団体
					} else if (col.gameObject.tag == "Button_OK") {
						soundM.sePlay (2, 0.375f * Title_ButtonCtrl.sevol);
						pbn = 3; // プレイヤー側選択へ
					}
				}
			}
		} else {
			pbc--;
			if (pbc == 45) {
				FadeChange.isFadeOut = true;
			} else if (pbc <= 0) {
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				// The choice takes effect only here, at the end of the countdown, after the
				// SoundManager has been kept for the next scene.
				switch (pbn) {
				case 0:
				case 1:
				case 2:
					for (int a = 0; a < 2; a++) {
						// Both entries get pbn*2+3, which gives 3, 5 or 7 for the three buttons.
						Game_FinishJudge.plznk [a] = pbn * 2 + 3; // 残機を設定
					}
					SceneManager.LoadScene ("areasel");
					break;
				case 3:
					SceneManager.LoadScene ("plcnsel");
					break;
				}
			}
		}

	}
}
