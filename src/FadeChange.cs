using UnityEngine;

/// <summary>画面フェードクラス（各シーンの全画面オーバーレイに付ける）</summary>
public class FadeChange : MonoBehaviour
{
	/// <summary>
	/// Set by the scene scripts and cleared here when the fade is done; each fade takes 30
	/// frames, inside the 45 frames the scripts wait before the next scene loads.
	/// </summary>
	static public bool isFadeIn;			//フェードイン開始フラグ（黒→透明）
	static public bool isFadeOut;			//フェードアウト開始フラグ（透明→黒）

	private const int fadeframe = 30;		//フェード完了までのフレーム数
	private float alpha;					//オーバーレイの不透明度
	private SpriteRenderer fadeSR;			//オーバーレイのSpriteRenderer

	// Start is called before the first frame update
	void Start()
	{
		fadeSR = GetComponent<SpriteRenderer>();
		alpha = 1.0f;						//シーンは暗転から始まる
		fadeSR.color = new Color(0f, 0f, 0f, alpha);
	}

	// Update is called once per frame
	void Update()
	{
		if (isFadeOut)						//フェードアウト優先
		{
			isFadeIn = false;
			alpha = Mathf.Min(1.0f, alpha + 1.0f / fadeframe);
			if (alpha >= 1.0f) isFadeOut = false;
		}
		else if (isFadeIn)
		{
			alpha = Mathf.Max(0.0f, alpha - 1.0f / fadeframe);
			if (alpha <= 0.0f) isFadeIn = false;
		}
		fadeSR.color = new Color(0f, 0f, 0f, alpha);
	}
}
