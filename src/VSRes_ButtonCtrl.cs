/*
 * Shows a 4-by-4 head-to-head score table in UI Text objects, with a win total for each row and a
 * loss total for each column. After a click and a 46-frame fade countdown it returns to "pracsel".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VSRes_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Entry a belongs to row a/4 and column a%4. It is written to the object named
	/// (row+1)+"VS"+(column+1), so index 6 goes to "2VS3".
	/// </summary>
	public static int[] vsres = new int[16];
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

		for (int a = 0; a < 16; a++) {
			GameObject.Find ((Mathf.FloorToInt (a / 4) + 1) + "VS" + (a % 4 + 1)).GetComponent<Text> ().text = vsres [a].ToString ("D2");
		}

		for (int a = 0; a < 4; a++) {
			// Win for row a sums vsres[a*4] to vsres[a*4+3]; Lose for column a sums vsres[a],
			// [a+4], [a+8] and [a+12]. "D2" pads to two digits, so 7 shows as "07".
			GameObject.Find ((a + 1) + "Win").GetComponent<Text> ().text = (vsres [a * 4] + vsres [a * 4 + 1] + vsres [a * 4 + 2] + vsres [a * 4 + 3]).ToString ("D2");
			GameObject.Find ((a + 1) + "Lose").GetComponent<Text> ().text = (vsres [a] + vsres [a + 4] + vsres [a + 8] + vsres [a + 12]).ToString ("D2");
		}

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
				soundM.sePlay (2, 0.375f * Title_ButtonCtrl.sevol);
				pbn = 0;
			}
		} else {
			pbc--;
			if (pbc == 45) {
				FadeChange.isFadeOut = true;
			} else if (pbc <= 0) {
				DontDestroyOnLoad (GameObject.Find ("SoundManager"));
				SceneManager.LoadScene ("pracsel");
			}
		}
	}
}
