/*
 * Runs a screen for choosing 0 to 3 computer opponents, using the same scroll, click and
 * fade-countdown pattern as the other select screens. Start hides and disables some choices based
 * on gamehuc. A choice stores the total participant count in gamehucmc and moves on to character
 * select.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ComSel_ButtonCtrl : MonoBehaviour
{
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
		if (!soundM.bgmCheck())
		{
			soundM.bgmPlay(0, 0.25f*Title_ButtonCtrl.bgmvol);
		}
		pbn = -1;
		pbc = 46;
		// Hidden choices also lose their collider, so OverlapPoint can't hit them. One player
		// loses 0, two lose 3, three lose 2 and 3, and other counts keep all four.
		switch (Game_FinishJudge.gamehuc)
		{
			case 1:
				GameObject.Find("0Com").GetComponent<Text>().enabled = false;
				GameObject.Find("Button_0Com").GetComponent<BoxCollider2D>().enabled = false;
				break;
			case 2:
				GameObject.Find("3Com").GetComponent<Text>().enabled = false;
				GameObject.Find("Button_3Com").GetComponent<BoxCollider2D>().enabled = false;
				break;
			case 3:
				GameObject.Find("2Com").GetComponent<Text>().enabled = false;
				GameObject.Find("3Com").GetComponent<Text>().enabled = false;
				GameObject.Find("Button_2Com").GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("Button_3Com").GetComponent<BoxCollider2D>().enabled = false;
				break;
		}
		FadeChange.isFadeIn = true;
	}

	void Update()
	{
		int i;
		scrx = this.transform.position.x;
		scry = this.transform.position.y;
		scrz = this.transform.position.z;
		scrx -= 0.0025f;
		scry += 0.0025f;
		if (scrx <= -0.84f)
		{
			scrx = 0.84f;
		}
		if (scry >= 0.36f)
		{
			scry = -0.36f;
		}
		this.transform.position = new Vector3(scrx, scry, 0.0f);
		if (pbn == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				col = Physics2D.OverlapPoint(tp);
				if (col != null)
				{
					if (col.gameObject.tag == "Button_Kachinuki")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 0;
					}
					else if (col.gameObject.tag == "Button_Practice")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 1;
					}
					else if (col.gameObject.tag == "Button_Group")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 2;
					}
					else if (col.gameObject.tag == "Button_Tournament")
					{
						soundM.sePlay(1, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 3;
					}
					else if (col.gameObject.tag == "Button_OK")
					{
						soundM.sePlay(2, 0.375f*Title_ButtonCtrl.sevol);
						pbn = 4;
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
				switch (pbn)
				{
					case 0:
					case 1:
					case 2:
					case 3:
						// The button number is the opponent count. For example, 2 players choosing
						// button 1 give gamehucmc 3. The extra-slot flags used by character select
						// are also cleared before loading.
						Game_FinishJudge.gamehucmc = Game_FinishJudge.gamehuc+pbn;
						for (i = 0; i < 4; i++)
						{
							CharaSel_ButtonCtrl.tagpalf[i] = false;
						}
						SceneManager.LoadScene("charasel");
						break;
					case 4:
						// OK loads plcnsel without changing any shared values.
						SceneManager.LoadScene("plcnsel");
						break;
				}
			}
		}
	}
}
