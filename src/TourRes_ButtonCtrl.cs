/*
 * Shows the final tournament standings as eight lines of rich text in the "Result" text object,
 * one line per place. Start builds that text from the static ranking arrays in Game_FinishJudge.
 * Update scrolls this object diagonally each frame and waits for a click. After the click it runs
 * a countdown that fades out, stops the BGM and returns to "modesel".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TourRes_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Holds -1 while waiting for a click; any other value means the exit countdown in pbc has
	/// started, so later clicks are ignored.
	/// </summary>
	private int pbn;
	private int pbc;
	private float scrx, scry, scrz;
	private Vector2 tp;
	private Collider2D col;

	private SoundManager soundM;

	void Start ()
	{
		int a, b;
		string rank = string.Empty;

		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		if (!soundM.bgmCheck ()) {
			soundM.bgmPlay (11, 0.25f * Title_ButtonCtrl.bgmvol);
		}

		pbn = -1;
		pbc = 46;

		// For each place a from 0 to 7, the inner loop finds the first entrant b whose tourrank
		// equals a and then breaks. If no entrant holds place a, that line stays empty but still
		// gets its newline.
		for (a = 0; a < 8; a++) {
			for (b = 0; b < 8; b++) {
				if (a == Game_FinishJudge.tourrank [b]) {
					// 順位
					switch (a) {
					case 0:
						rank += "優勝\u3000\u3000\u3000";
						break;
					case 1:
						rank += "２位\u3000\u3000\u3000";
						break;
					case 2:
						rank += "３位\u3000\u3000\u3000";
						break;
					case 3:
						rank += "４位\u3000\u3000\u3000";
						break;
					case 4:
						rank += "５位\u3000\u3000\u3000";
						break;
					case 5:
						rank += "６位\u3000\u3000\u3000";
						break;
					case 6:
						rank += "７位\u3000\u3000\u3000";
						break;
					case 7:
						rank += "８位\u3000\u3000\u3000";
						break;
					}
					// 本人
					if (Game_FinishJudge.gamem == 5) {
						rank += "<color=#";
						switch (Game_FinishJudge.pfluglist [b]) {
						case 0:
							rank += "800000";
							break;
						case 1:
							rank += "606000";
							break;
						case 2:
							rank += "000080";
							break;
						case 3:
							rank += "008000";
							break;
						case 4:
							rank += "404040";
							break;
						}
						rank += "ff>" + CharaSel_ButtonCtrl.b_cname [Game_FinishJudge.charalist [b]] + "</color>";
					} else {
						rank += "<color=#";
						switch (b) {
						case 0:
							rank += "800000ff>Ａチーム";
							break;
						case 1:
							rank += "606000ff>Ｂチーム";
							break;
						case 2:
							rank += "000080ff>Ｃチーム";
							break;
						case 3:
							rank += "008000ff>Ｄチーム";
							break;
						case 4:
							rank += "006060ff>Ｅチーム";
							break;
						case 5:
							rank += "800040ff>Ｆチーム";
							break;
						case 6:
							rank += "408040ff>Ｇチーム";
							break;
						case 7:
							rank += "400080ff>Ｈチーム";
							break;
						}
						rank += "</color>";
					}
					break;
				}
			}
			// No newline is added after the eighth place, so the text has no trailing blank line.
			if (a < 7) {
				rank += "\n";
			}
		}

		GameObject.Find ("Result").GetComponent<Text> ().text = rank;

		FadeChange.isFadeIn = true;
	}

	void Update ()
	{
		scrx = transform.position.x;
		scry = transform.position.y;
		scrz = transform.position.z;
		// The object moves 0.0025 left and up per frame, not per second. x wraps from -0.84 to
		// 0.84 and y from 0.36 to -0.36; z is always reset to 0.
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
				soundM.sePlay (2, 0.375f * Title_ButtonCtrl.sevol);
				pbn = 0;
			}
		} else {
			// On the first frame after the click pbc becomes 45 and the fade-out starts. The scene
			// loads when pbc reaches 0, 46 frames after the click, with the SoundManager kept
			// across the load and its BGM stopped.
			pbc--;
			if (pbc == 45) {
				FadeChange.isFadeOut = true;
			} else if (pbc <= 0) {
				soundM.bgmStop ();
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				SceneManager.LoadScene ("modesel");
			}
		}
	}
}
