using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

/// <summary>タイトル画面ボタンコントロールクラス</summary>
public class Title_ButtonCtrl : MonoBehaviour
{
	/// <summary>
	/// Statics, so the loaded settings last across scene loads for other scenes to read.
	/// </summary>
	static public int cpulevel;			//ＣＰＵレベル永続変数
	static public int hplevel;			//ヒットポイント永続変数
	static public int bgmvol;			//ＢＧＭ音量永続変数
	static public int sevol;			//ＳＥ音量永続変数

	private int pbn;					//ボタン押下値（-1=未押下，0=押下済み）
	private int pbc;					//非即時シーン遷移用フレームカウンタ

	private float scrx;					//フィールドオブジェクトＸ座標位置保持用
	private float scry;					//フィールドオブジェクトＹ座標位置保持用
	private float scrz;					//フィールドオブジェクトＺ座標位置保持用

	private Vector2 tp;					//マウスタップ位置保持用
	private Collider2D col;				//タップオブジェクトの当たり判定情報取得用

	private SoundManager soundM;		//サウンド音源情報取得用

	// Start is called before the first frame update
	void Start()
	{
		//タッチ対応かどうかで案内文切替
		if (Input.touchSupported) GameObject.Find("TapScreen").GetComponent<Text>().text = "画面をタップだ！";//タップでタッチ
		else GameObject.Find("TapScreen").GetComponent<Text>().text = "画面をクリックだ！";					//クリックでマウス
		GameObject.Find("Copyright").GetComponent<Text>().text = "(C) TJ-001951 2019-" + DateTime.Now.Year;//現在年を自動取得

		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();//サウンド用情報を取得
		pbn = -1;							//ボタン選択初期状態を-1（選択無し）とする
		pbc = 46;							//遷移用フレームカウンタ初期設定
		// Default levels when nothing is saved: CPU 0, HP 1, both volumes 2.
		cpulevel = PlayerPrefs.GetInt("CPULevel", 0);
		hplevel = PlayerPrefs.GetInt("HPLevel", 1);
		bgmvol = PlayerPrefs.GetInt("BGMVolume", 2);
		sevol = PlayerPrefs.GetInt("SEVolume", 2);

		// Stops any music carried over from the last scene, such as after the credits, before the
		// title effects play.
		soundM.bgmStop();							//BGM停止
		// Each volume level adds 0.375, so the default level 2 plays effects at 0.75.
		soundM.sePlay(25, 0.375f * sevol);
		soundM.sePlay(26, 0.375f * sevol);

		FadeChange.isFadeIn = true;						//フェードインスタート
	}

	// Update is called once per frame
	void Update()
	{
		//バックグラウンド半移動
		scrx = this.transform.position.x;               //更新用scrx代入
		scry = this.transform.position.y;               //更新用scry代入
		scrz = this.transform.position.z;               //更新用scrz代入
														//-=＞背景変数（-=0.0025f） 変数 -= 移動量;
		scrx -= 0.0025f;
		scry += 0.0025f;								//＋=＞逆方向（+=0.0025f）
		if (scrx <= -0.84f) scrx = 0.84f;				//scrx ＜=＞再更新（<=/左）
		if (scry >= 0.36f) scry = -0.36f;				//scry ＞=＞再更新（>=/上）
		this.transform.position = new Vector3(scrx, scry);

		if (pbn == -1)										//まだ押されてないなら
		{
			if (Input.GetMouseButtonDown(0))                //タップなら
			{
				tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);//タッチされたところ保存
				col = Physics2D.OverlapPoint(tp);           //タッチされたところから当たり判定をとる
				// Only taps that hit no collider start the game, so taps on buttons such as the
				// privacy link do not also start it.
				if (col == null)                            //当たり判定が存在しないなら
				{
					soundM.sePlay(1, 0.375f * sevol);				//「GO!!音」
					pbn = 0;                                //ボタン対象選択
				}
			}
		}
		else									//押されたら
		{
			pbc--;								//フレームカウント
			if (pbc == 45)						//pbc==45で
			{
				FadeChange.isFadeOut = true;    //フェードアウトスタート
			}
			else if (pbc <= 0)
			{
				// Marked to persist before the load so the sound manager is not destroyed with
				// this scene.
				DontDestroyOnLoad(GameObject.Find("SoundManager"));//サウンド情報引き継ぐ
				SceneManager.LoadScene("modesel");	//モード選択へ
			}
		}
	}
}
