/*
 * Shows a continue prompt with a countdown of 1800 frames. The displayed seconds update and a tick
 * sound plays each time the count is a multiple of GAMEFPS. Accepting loads readyi after the usual
 * fade countdown. Refusing or running out switches to game-over music and text, then waits a
 * longer countdown before loading title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Continue_ButtonCtrl : MonoBehaviour
{
	private int ccnt;
	private int pbn;
	private int pbc;
	private float scrx;
	private float scry;
	private float scrz;
	private Vector2 tp;
	private Collider2D col;
	private SoundManager soundM;

	void Start()
	{
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		soundM.bgmPlay(13, 0.25f*Title_ButtonCtrl.bgmvol);
		// Countdown in frames; if GAMEFPS were 60, this would be 30 seconds.
		ccnt = 1800;
		pbn = -1;
		pbc = 46;
		FadeChange.isFadeIn = true;
	}

	void Update()
	{
		scrx = this.transform.position.x;
		scry = this.transform.position.y;
		scrz = this.transform.position.z;
		// Scrolls the opposite way at half the speed of the select screens, wrapping at the same
		// bounds.
		scrx += 0.00125f;
		scry -= 0.00125f;
		if (scrx >= 0.84f)
		{
			scrx = -0.84f;
		}
		if (scry <= -0.36f)
		{
			scry = 0.36f;
		}
		this.transform.position = new Vector3(scrx, scry, 0.0f);
		if (pbn == -1)
		{
			ccnt--;
			// On each whole second, the remaining seconds are shown as two digits.
			if (ccnt % (int)Game_HPVCtrl.GAMEFPS == 0)
			{
				soundM.sePlay(0, 0.375f*Title_ButtonCtrl.sevol);
				GameObject.Find("Count").GetComponent<Text>().text = (ccnt/(int)Game_HPVCtrl.GAMEFPS).ToString("D2");
			}
			if (ccnt <= 0)
			{
				soundM.bgmPlay(14, 0.25f*Title_ButtonCtrl.bgmvol);
				GameObject.Find("Continue").GetComponent<Text>().text = "ゲームオーバー";
				GameObject.Find("Yes").GetComponent<Text>().text = string.Empty;
				GameObject.Find("No").GetComponent<Text>().text = string.Empty;
				// Starting pbc at 346 keeps the game-over text up for about 300 frames before the
				// fade-out at 45 and 45 more frames before loading.
				pbn = 1;
				pbc = 346;
			}
			else if (Input.GetMouseButtonDown(0))
			{
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				col = Physics2D.OverlapPoint(tp);
				if (col != null)
				{
					// The Kachinuki-tagged button continues; the Practice-tagged one ends at once
					// and sets the count to 00.
					if (col.gameObject.tag == "Button_Kachinuki")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 0;
						pbc = 46;
					}
					else if (col.gameObject.tag == "Button_Practice")
					{
						soundM.bgmPlay(14, 0.25f*Title_ButtonCtrl.bgmvol);
						GameObject.Find("Continue").GetComponent<Text>().text = "ゲームオーバー";
						GameObject.Find("Count").GetComponent<Text>().text = "00";
						GameObject.Find("Yes").GetComponent<Text>().text = string.Empty;
						GameObject.Find("No").GetComponent<Text>().text = string.Empty;
						pbn = 1;
						pbc = 346;
					}
				}
			}
		}
		else
		{
			pbc--;
			if (pbc == 45)
			{
				FadeChange.isFadeOut = true;
			}
			else if (pbc <= 0)
			{
				DontDestroyOnLoad(GameObject.Find("SoundManager"));
				// Music stops before either scene loads.
				soundM.bgmStop();
				switch (pbn)
				{
					case 0:
						SceneManager.LoadScene("readyi");
						break;
					case 1:
						SceneManager.LoadScene("title");
						break;
				}
			}
		}
	}
}
