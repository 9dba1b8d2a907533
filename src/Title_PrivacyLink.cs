/*
 * Opens the privacy policy page in the system browser when a click lands on this object's own 2D
 * collider; clicks on other colliders or on empty space are ignored.
 */
using UnityEngine;

/// <summary>タイトル画面プライバシーポリシー用公開ページリンク</summary>
public class Title_PrivacyLink : MonoBehaviour
{
	private Vector2 tp;		//マウスタップ位置保持用
	private Collider2D col;	//タップオブジェクトの当たり判定情報取得用

	void Update()
	{
		if (Input.GetMouseButtonDown(0))		//クリックしたら
		{
			tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);//タッチされたところ保存する
			col = Physics2D.OverlapPoint(tp);	//タッチされたところから当たり判定をとる
			if (col != null)						//当たり判定が存在するなら
			{
				if (col.gameObject == this.gameObject)		//クリックされたオブジェクトが自身なら
				{
					//公開ページオープン
					Application.OpenURL("https://gamestudio.example/unity/privacy");
				}
			}
		}
	}
}
