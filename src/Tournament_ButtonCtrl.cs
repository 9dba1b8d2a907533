/*
 * Draws the tournament bracket for the current stage, then moves on to the next match or to the
 * results. Start reads Game_FinishJudge's static arrays: toursort gives the bracket order of the
 * eight entrants, tourrank each entrant's place, charalist and pfluglist their icons, and stage
 * how far play has gone. From these it fills the icon sprites, tints the bars of earlier stages
 * and turns the icons of the current match white. Update scrolls this object and waits for any
 * click. After a 46-frame countdown it loads "tourres" at stage 12, or a ready scene chosen by
 * gamem.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tournament_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Holds -1 until a click; after that it only marks that the countdown in pbc is running.
	/// </summary>
	private int pbn;
	private int pbc;
	private float scrx, scry, scrz;
	private Vector2 tp;
	private Collider2D col;
	/// <summary>
	/// Sprite table read at several offsets: character sprites at charalist values, pfluglist
	/// values plus 11, and, outside mode 5, entrant indices plus 16.
	/// </summary>
	public Sprite[] icChr;

	private SoundManager soundM;

	void Start ()
	{
		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		// At stage 12 the current BGM keeps playing, or track 11 starts if nothing is playing. Any
		// other stage stops the BGM.
		if (Game_FinishJudge.stage == 12) {
			if (!soundM.bgmCheck ()) {
				soundM.bgmPlay (11, 0.25f * Title_ButtonCtrl.bgmvol);
			}
		} else {
			soundM.bgmStop ();
		}

		pbn = -1;
		pbc = 46;

		int a;
		// Icon slot a shows entrant toursort[a], so the slots follow bracket order rather than
		// entrant order.
		for (a = 0; a < 8; a++) {
			if (Game_FinishJudge.gamem == 5) {
				GameObject.Find ("Icon_" + a).transform.localScale = new Vector3 (0.02f, 0.02f, 1.0f);
				// In mode 5, slot a shows the entrant's character sprite at scale 0.02, and slot
				// a+8 shows its pfluglist sprite.
				GameObject.Find ("Icon_" + a).GetComponent<SpriteRenderer> ().sprite = icChr [Game_FinishJudge.charalist [Game_FinishJudge.toursort [a]]];
				GameObject.Find ("Icon_" + (a + 8)).GetComponent<SpriteRenderer> ().sprite = icChr [(Game_FinishJudge.pfluglist [Game_FinishJudge.toursort [a]]) + 11];
			} else {
				// Otherwise slot a gets sprite toursort[a]+16; for example, toursort[a]=3 gives
				// icChr[19]. Slots a+8 and a+16 show pfluglist entries toursort[a] and
				// toursort[a]+8, each offset by 11, so pfluglist must hold 16 entries here.
				GameObject.Find ("Icon_" + a).GetComponent<SpriteRenderer> ().sprite = icChr [(Game_FinishJudge.toursort [a]) + 16];
				GameObject.Find ("Icon_" + (a + 8)).GetComponent<SpriteRenderer> ().sprite = icChr [(Game_FinishJudge.pfluglist [Game_FinishJudge.toursort [a]]) + 11];
				GameObject.Find ("Icon_" + (a + 16)).GetComponent<SpriteRenderer> ().sprite = icChr [(Game_FinishJudge.pfluglist [Game_FinishJudge.toursort [a] + 8]) + 11];
			}
		}

		// 対戦関係
		for (a = 0; a < Game_FinishJudge.stage; a++) {
			// Runs once for each stage value below the current one and picks which bar to tint.
			// Values 4, 5, 8, 9 and 10 tint no bar.
			switch (a) {
			// Values 0 to 3 cover the pair at slots a*2 and a*2+1. The first slot whose tourrank
			// is 3 or less gets its bar tinted. For example, a=1 checks toursort[2] for Bar_2,
			// then toursort[3] for Bar_3.
			case 0:
			case 1:
			case 2:
			case 3:
				if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [a * 2]] <= 3) {
					GameObject.Find ("Bar_" + (a * 2)).GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [a * 2 + 1]] <= 3) {
					GameObject.Find ("Bar_" + (a * 2 + 1)).GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				}
				break;
			// Values 6 and 7 cover four slots starting at (a-6)*4. A rank of 1 or less in the
			// first two slots tints Bar_((a-6)*2+8); otherwise the same test on the last two tints
			// Bar_((a-6)*2+9). So a=7 tints Bar_10 or Bar_11.
			case 6:
			case 7:
				if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(a - 6) * 4]] <= 1 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(a - 6) * 4 + 1]] <= 1) {
					GameObject.Find ("Bar_" + ((a - 6) * 2 + 8)).GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(a - 6) * 4 + 2]] <= 1 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(a - 6) * 4 + 3]] <= 1) {
					GameObject.Find ("Bar_" + ((a - 6) * 2 + 9)).GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				}
				break;
			// Value 11 tints Bar_12 if any of slots 0 to 3 holds rank 0, otherwise Bar_13 if any
			// of slots 4 to 7 does. Bar_14 is tinted in every case.
			case 11:
				if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [0]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [1]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [2]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [3]] <= 0) {
					GameObject.Find ("Bar_12").GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [4]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [5]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [6]] <= 0 || Game_FinishJudge.tourrank [Game_FinishJudge.toursort [7]] <= 0) {
					GameObject.Find ("Bar_13").GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				}
				GameObject.Find ("Bar_14").GetComponent<SpriteRenderer> ().color = new Color (0.875f, 0.875f, 0.5f);
				break;
			}
		}
		// Turns the icons of the current stage's match white. No other icon colour is changed in
		// this method.
		switch (Game_FinishJudge.stage) {
		case 0:
		case 1:
		case 2:
		// Stages 0 to 3 light both slots of the pair at stage*2; for example, stage 2 lights
		// Icon_4 and Icon_5.
		case 3:
			GameObject.Find ("Icon_" + (Game_FinishJudge.stage * 2)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			GameObject.Find ("Icon_" + (Game_FinishJudge.stage * 2 + 1)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			break;
		case 4:
		case 5:
			// Stages 4 and 5 work on four slots starting at (stage-4)*4, taken as two pairs. In
			// each pair the first slot lights if its tourrank is 7; otherwise the second slot
			// lights without being checked. Stage 5 therefore covers Icon_4 to Icon_7.
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(Game_FinishJudge.stage - 4) * 4]] == 7) {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 4) * 4)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 4) * 4 + 1)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(Game_FinishJudge.stage - 4) * 4 + 2]] == 7) {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 4) * 4 + 2)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 4) * 4 + 3)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			break;
		case 6:
		case 7:
			// Same pairing, starting at (stage-6)*4, but matching tourrank 3 instead of 7.
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(Game_FinishJudge.stage - 6) * 4]] == 3) {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 6) * 4)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 6) * 4 + 1)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [(Game_FinishJudge.stage - 6) * 4 + 2]] == 3) {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 6) * 4 + 2)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_" + ((Game_FinishJudge.stage - 6) * 4 + 3)).GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			break;
		case 8:
		case 9:
		case 10:
			// The target rank is 3+(stage-8)*2, giving 3, 5 and 7 for stages 8 to 10. The first of
			// slots 0 to 2 holding it lights, else Icon_3; likewise the first of slots 4 to 6,
			// else Icon_7.
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [0]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_0").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [1]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_1").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [2]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_2").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_3").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [4]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_4").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [5]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_5").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [6]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
				GameObject.Find ("Icon_6").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_7").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			break;
		case 11:
			// Same two searches as stages 8 to 10, but for rank 1.
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [0]] == 1) {
				GameObject.Find ("Icon_0").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [1]] == 1) {
				GameObject.Find ("Icon_1").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [2]] == 1) {
				GameObject.Find ("Icon_2").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_3").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [4]] == 1) {
				GameObject.Find ("Icon_4").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [5]] == 1) {
				GameObject.Find ("Icon_5").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [6]] == 1) {
				GameObject.Find ("Icon_6").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_7").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			break;
		case 12:
			// Searches all eight slots for rank 0 and lights the first match, falling back to
			// Icon_7.
			if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [0]] == 0) {
				GameObject.Find ("Icon_0").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [1]] == 0) {
				GameObject.Find ("Icon_1").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [2]] == 0) {
				GameObject.Find ("Icon_2").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [3]] == 0) {
				GameObject.Find ("Icon_3").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [4]] == 0) {
				GameObject.Find ("Icon_4").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [5]] == 0) {
				GameObject.Find ("Icon_5").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else if (Game_FinishJudge.tourrank [Game_FinishJudge.toursort [6]] == 0) {
				GameObject.Find ("Icon_6").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			} else {
				GameObject.Find ("Icon_7").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			break;
		}
		FadeChange.isFadeIn = true;
	}

	void Update ()
	{
		scrx = transform.position.x;
		scry = transform.position.y;
		scrz = transform.position.z;
		// The object drifts 0.0025 left and up per frame, with x wrapping from -0.84 to 0.84 and y
		// from 0.36 to -0.36.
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
				soundM.sePlay (1, 0.375f * Title_ButtonCtrl.sevol);
				pbn = 0;
			}
		} else {
			// The first frame after the click sets pbc to 45 and starts the fade-out. The scene
			// loads once pbc reaches 0, 46 frames after the click.
			pbc--;
			if (pbc == 45) {
				FadeChange.isFadeOut = true;
			} else if (pbc <= 0) {
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				if (Game_FinishJudge.stage == 12) {
					// 大会結果へ
					SceneManager.LoadScene ("tourres");
				} else {
					// Mode 5 goes to "readyi" and mode 6 to "readyiii"; any other gamem loads no
					// scene.
					switch (Game_FinishJudge.gamem) {
					case 5:
						// I的な
						SceneManager.LoadScene ("readyi");
						break;
					case 6:
						// III的な
						SceneManager.LoadScene ("readyiii");
						break;
					}
				}
			}
		}

	}
}
