using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>ロゴシーンタイマークラス</summary>
public class RogoTimer : MonoBehaviour
{
	/// <summary>
	/// Counts frames rather than seconds, so the fade-in, fade-out and title load timings depend on
	/// the frame rate.
	/// </summary>
	int rogocnt;			//フレームカウンタ

	// Start is called before the first frame update
	void Start()
	{
		rogocnt = 0;
	}

	// Update is called once per frame
	void Update()
	{
		//ロゴ以下ゆっくり遷移
		rogocnt++;
		if (rogocnt == 1)FadeChange.isFadeIn = true;
		else if (rogocnt == 200)FadeChange.isFadeOut = true;
		else if (rogocnt == 240)SceneManager.LoadScene("title");
	}
}
