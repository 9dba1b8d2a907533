/*
 * Runs one of three credit-roll scenes, chosen in Start from the active scene name, and counts
 * frames in srt to drive everything else. Each Update first animates the scene's sprites, then
 * scrolls the field or the background, then either advances the credit text or, once endf is set,
 * waits for a click and fades back to the title. The sound manager object is kept across that
 * title load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>スタッフロールフィールド表示クラス</summary>
public class StaffR_FieldScrl : MonoBehaviour
{
	/// <summary>
	/// -1 until the click that ends the roll; any other value starts the countdown in pbc.
	/// </summary>
	private int pbn;				//高速化ボタン押下値
	/// <summary>
	/// Counts down from 46 after the click: the first decrement gives 45 and starts the fade-out,
	/// and the title scene loads at 0, 46 frames after the click.
	/// </summary>
	private int pbc;				//非即時シーン遷移用フレームカウンタ
	/// <summary>
	/// In scene 0 this is refreshed from the transform every frame; in scenes 1 and 2 it is a
	/// scroll counter starting at 0 that wraps from 8 to -8 and is scaled by 0.01 into the
	/// background x.
	/// </summary>
	private float scrx;				//フィールドオブジェクトＸ座標位置保持用
	private float scry;				//フィールドオブジェクトＹ座標位置保持用
	/// <summary>
	/// 0 for staffri, 1 for staffrii, 2 for any other scene name; it picks the animation, scroll
	/// and text color branches.
	/// </summary>
	private int scn;				//現在のフィールドカテゴリ
	/// <summary>
	/// Index of the next b_staff entry; it rises only after that entry has been cleared.
	/// </summary>
	private int srn;				//次のスタッフロール表示用タイミングカウント
	/// <summary>
	/// Frames since Start; it stops increasing once endf is set, so the last branch of the scene 1
	/// animation then stays in effect.
	/// </summary>
	private int srt;				//スタッフロール表示用タイミングカウント
	private bool endf = false;		//終了フラグ
	/// <summary>
	/// Cycles 0 to 63 in scene 1 and 0 to 359 in scene 2.
	/// </summary>
	private int myanit = 0;         //アニメーションパターンカウント

	//スタッフ用画像配列(12)
	//　[0]：手配中
	//　[1]：未登録スタッフ用，色彩魔導ペンシルス，キャスト，ロゴ
	//　[2]：体勢A用(背景画像)
	//　[3]：体勢B用(背景画像)
	//　[4]：体勢A用[剛体時用](背景画像)
	//　[5]：体勢B用[剛体時用](背景画像)
	//	[6]：アニィ
	//	[7]：マリィA(待機中)
	//	[8]：マリィB(待機中)
	//	[9]：マリィバットA
	//　[A]：マリィバットB(攻撃中)
	//　[B]：マリィ剛転
	public Sprite[] icChr;

	//イベント用画像配列
	//	[0]：アニィＡ
	//	[1]：アニィＢ
	//	[2]：アニィＣ
	//	[3]：アニィＤ
	//	[4]：アニィＥ
	//	[5]：アニィＦ
	//	[6]：マリィＡ
	//	[7]：マリィＢ
	//	[8]：マリィＣ
	//	[9]：マリィＤ
	//　[A]：マリィＥ
	//　[B]：マリィＦ
	public Sprite[] myChr;

	//表示画面配列
	//　[0]：表示画面0
	//　[1]：表示画面1
	//　[2]：表示画面2
	public Sprite[] bgChr;

	private SpriteRenderer icSR;	//フィールドにウインドウ表示用

	/// <summary>
	/// In scene 1 this holds the left character object and in scene 2 the balloon object; miOB is
	/// found and used only in scene 1.
	/// </summary>
	private GameObject hiOB;		//左（弱）オブジェクト情報取得用
	private GameObject miOB;		//右（強）オブジェクト情報取得用
	/// <summary>
	/// Only moved in scenes 1 and 2; scene 0 moves this object's own transform instead.
	/// </summary>
	private GameObject bgOB;		//背景オブジェクト情報取得用

	private Text srTX;				//クレジット情報

	private SoundManager soundM;	//サウンド音源情報取得用

	//スタッフ用文字列配列
	//　[ 0]：キャスト見出し
	//　[ 1～11]：キャスト
	//　[12]：スタッフ見出し
	//　[13]：企画
	//　[14]：プログラム
	//　[15]：美術
	//　[16]：キャラクター
	//　[17]：効果音(1)
	//　[18]：効果音(2)
	//　[19]：音楽
	//　[20]：その他感謝(1)
	//　[21]：その他感謝(2)
	private string[] b_staff = new string[22]{
	"色彩魔導ペンシルス\nキャスト",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000赤丹の炎熱波\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000伊吹\u3000仁",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000新緑の時空刃\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000長谷川\u3000美春",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000茶褐の聖樹木\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000西添\u3000陽香",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000黄金の雷電\u3000\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000千ケ崎\u3000弥論",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000水縹の吹雪\u3000\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000縫治\u3000和",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000玄黒の煙幕\u3000\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000戸崎\u3000棗",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000韓紅の閃光矢\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000利重\u3000近枝",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000緋橙の剛鉄拳\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000星久保\u3000維継",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000京紫の刺突針\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000縁本\u3000結",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000青藍の水明\u3000\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000呂畑\u3000史守",
	"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000萌葱の磁変星\u3000\u3000\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000瑠東\u3000慈英",
	"スタッフ",
	"企画\nＴＪ－００１９５１",
	"プログラム\nＴＪ－００１９５１",
	"美術\nＴＪ－００１９５１",
	"キャラクター\nＴＪ－００１９５１",
	"効果音\n（Ｃ）　素材工房Ａさん",
	"効果音\n（Ｃ）　素材工房Ｂさん",
	"音楽\n（Ｃ）　音楽工房Ｃさん",
	"その他感謝\nＰｉｘｌｙ－ＰｉｘｅｌＡｒｔＥｄｉｔｏｒ",
	"その他感謝\n某１２色色鉛筆",
};

// Start is called before the first frame update
	void Start()
	{
		icSR = GameObject.Find("Icon").GetComponent<SpriteRenderer>();			//アイコン画像用SprRnd取得
		bgOB = GameObject.Find("backg");										//背景オブジェクト情報
		srTX = GameObject.Find("StaffRText").GetComponent<Text>();				//クレジット情報
		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();	//サウンド用情報を取得

		if (SceneManager.GetActiveScene().name == "staffri")scn = 0;
		else if (SceneManager.GetActiveScene().name == "staffrii")
		{
			scn = 1;
			hiOB = GameObject.Find("Hitoshi");									//左（弱）オブジェクト情報
			miOB = GameObject.Find("Miharu");									//右（強）オブジェクト情報
		}
		else
		{
			scn = 2;
			hiOB = GameObject.Find("Balloon");									//左（弱）オブジェクト情報
		}
		if (scn == 2)srTX.color = new Color(1, 1, 1);		//3でだけ白字
		else srTX.color = new Color(0, 0, 0);				//クレジット黒字

		// Track 12 has its loop flag set in SoundManager, so it repeats for the whole roll; the
		// volume scales with the saved BGM level.
		soundM.bgmPlay(12, 0.25f * Title_ButtonCtrl.bgmvol);	//スタッフロール楽曲演奏
		pbn = -1;																//高速化ボタン押下値初期化
		// 46 leaves one frame to start the fade-out at 45 and 45 more before the scene load.
		pbc = 46;																//非即時シーン遷移用フレームカウンタ初期設定
		scrx = 0.0f;															//表示キャラ座標保存用
		scry = 0.0f;															//表示キャラ座標保存用
		srn = 0;																//スタッフロールタイミング確認用
		srt = 0;																//スタッフロールタイミング確認用
		endf = false;															//終了フラグ
		myanit = 0;																//アニメーションパターンカウント
		FadeChange.isFadeIn = true;												//フェードインスタート
	}

	void Update()
	{
		// Scene 1 runs three phases on srt: looping sprites until 10800, a short move of the right
		// figure until 10950, then fixed end sprites.
		if (scn == 1)											//2なら
		{
			if (srt < 10800)									//180秒までは
			{
				// The left figure changes sprite every 16 frames: myChr[0] for 0-15, [1] for
				// 16-31, [2] for 32-47, [3] for 48-63.
				myanit = (myanit + 1) % 64;						//64フレーム周期
				if (myanit < 16)								//myanit が16までは
				{
					hiOB.GetComponent<SpriteRenderer>().sprite = myChr[0]; //ひとし登録
				}
				else if (myanit < 32)							//myanit
				{
					hiOB.GetComponent<SpriteRenderer>().sprite = myChr[1]; //ひとし登録
				}
				else if (myanit < 48)							//myanit
				{
					hiOB.GetComponent<SpriteRenderer>().sprite = myChr[2]; //ひとし登録
				}
				else
				{
					hiOB.GetComponent<SpriteRenderer>().sprite = myChr[3]; //ひとし登録
				}
				// The right figure's cycle is offset by 8 frames: [6] covers 56-63 and 0-7, so its
				// 16-frame window wraps across the reset to 0.
				if (myanit < 8 || 56 <= myanit)					//myanit が0～8,56～64までは待機
				{
					miOB.GetComponent<SpriteRenderer>().sprite = myChr[6]; //みはる登録
				}
				else if (myanit < 24)
				{
					miOB.GetComponent<SpriteRenderer>().sprite = myChr[7]; //みはる登録
				}
				else if (myanit < 40)
				{
					miOB.GetComponent<SpriteRenderer>().sprite = myChr[8]; //みはる登録
				}
				else
				{
					miOB.GetComponent<SpriteRenderer>().sprite = myChr[9]; //みはる登録
				}
			}
			else if (srt < 10950)         //終了表示までは
			{
				myanit = (myanit + 1) % 64;
				hiOB.GetComponent<SpriteRenderer>().sprite = myChr[4]; //ひとし登録
				// For 94 frames, srt 10800 to 10893, the right figure moves 0.02 right and about
				// 0.00085 down each frame, about 1.88 and 0.08 in total.
				if (srt < 10894)							  //10894フレームまでは移動
				{
					miOB.transform.position = new Vector3(miOB.transform.position.x + 0.02f, miOB.transform.position.y - 0.0008510638f, miOB.transform.position.z);
					if (myanit < 8 || 56 <= myanit)
					{
						miOB.GetComponent<SpriteRenderer>().sprite = myChr[6]; //みはる登録
					}
					else if (myanit < 24)
					{
						miOB.GetComponent<SpriteRenderer>().sprite = myChr[7]; //みはる登録
					}
					else if (myanit < 40)
					{
						miOB.GetComponent<SpriteRenderer>().sprite = myChr[8]; //みはる登録
					}
					else
					{
						miOB.GetComponent<SpriteRenderer>().sprite = myChr[9]; //みはる登録
					}
				}
				else					//10894フレーム以降は位置固定
				{
					// On the first fixed frame the position is set to exactly (1.04, -0.4),
					// whatever the stepped movement reached.
					if (srt == 10894)
					{
						miOB.transform.position = new Vector3(1.04f, -0.4f, miOB.transform.position.z);
					}
					miOB.GetComponent<SpriteRenderer>().sprite = myChr[10]; //みはる登録
				}
			}
			else           //終了表示以降
			{
				// Reached from srt 10950, the same frame endf is set; with srt frozen this branch
				// then runs every frame.
				hiOB.GetComponent<SpriteRenderer>().sprite = myChr[5];
				miOB.GetComponent<SpriteRenderer>().sprite = myChr[11];
			}
		}
		else if (scn == 2)
		{
			// The counter is an angle in degrees; 0.0174532925 is pi/180, so the balloon bobs
			// between y 0.3 and 0.5 over 360 frames.
			myanit = (myanit + 1) % 360;					//myanit毎に +1						
			hiOB.transform.position = new Vector3(hiOB.transform.position.x, 0.4f + Mathf.Cos(myanit * 0.0174532925f) * 0.1f, hiOB.transform.position.z);
		}
		if (scn == 0)
		{
			// The two-argument Vector3 below sets z to 0 each frame.
			scrx = this.transform.position.x;               //x
			scry = this.transform.position.y;               //y
															//-=＞背景変数（-=0.0025f） 変数 -= 移動量;
			scrx -= 0.0025f;
			scry += 0.0025f;								//＋=＞逆方向（+=0.0025f）
			// Each axis wraps on its own: x runs from 0.84 down to -0.84 in 672 frames, y from
			// -0.36 up to 0.36 in 288 frames.
			if (scrx <= -0.84f) scrx = 0.84f;				//x ＜=＞再更新（</左）
			if (scry >= 0.36f) scry = -0.36f;               //y ＞=＞再更新（>=/右）
			this.transform.position = new Vector3(scrx, scry);
		}
		else if (scn == 1)
		{
			if (srt < 10800)
			{
				// Scrolling stops once the credits end at 10800, but the background keeps being
				// placed at its last offset.
				scrx += 1.0f;
				if (scrx >= 8f) scrx = -8f;
			}
			bgOB.transform.position = new Vector3(-scrx * 0.01f, 0.16f, 0.0f);//1/100で
		}
		else
		{
			// Scene 2 scrolls at half the scene 1 rate and never stops; a full cycle takes 32
			// frames here against 16 in scene 1.
			scrx += 0.5f;
			if (scrx >= 8f) scrx = -8f;
			bgOB.transform.position = new Vector3(-scrx * 0.01f, -0.96f, 0.0f);//1/100で
		}

		// After endf, the credits no longer advance and only a click ends the scene.
		if (endf)
		{

			if (pbn == -1)								//まだ押されてないなら
			{
				if (Input.GetMouseButtonDown(0))
				{
					soundM.sePlay(2, 0.375f * Title_ButtonCtrl.sevol);//「決定音」
					pbn = 0;						//押されたよ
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
					// Marked to survive the load so the title scene's GameObject.Find still
					// reaches the same sound manager.
					DontDestroyOnLoad(GameObject.Find("SoundManager"));//サウンド情報引き継ぐ
					SceneManager.LoadScene("title");	//タイトルへ
				}
			}
		}
		else
		{
			srt++;
			if (srt < 10800)								//180秒までは
			{
				// Example: srn 2 shows its text at 20*GAMEFPS and clears it at 26*GAMEFPS, so each
				// entry stays up for 6 multiples of GAMEFPS with a gap of 2 before the next.
				if (srt == (srn * 8 + 4) * (int)Game_HPVCtrl.GAMEFPS)				//srn*8+4秒
				{
					// Only cast entries 1 to 11 change the icon; headings and staff lines keep the
					// icon left by the previous clear, or the scene's initial one.
					if (srn >= 1 && srn < 12)				//キャスト
					{
						icSR.sprite = icChr[srn];			//キャラ登録
					}
					srTX.text = b_staff[srn];				//クレジットテキスト登録
				}
				else if (srt == (srn * 8 + 10) * (int)Game_HPVCtrl.GAMEFPS)			//srn*8+10(8秒間隔)
				{
					icSR.sprite = icChr[0];					//初期画像登録
					srTX.text = string.Empty;				//テキストリセット
					srn++;
				}
			}
			else if (srt >= (10800 + 150))					//それ以降なら
			{
				// Frames 10800 to 10949 add nothing to the credits, matching the scene 1 end
				// movement; from 10950 the roll is over.
				endf = true;
				srTX.text = "プレイしてくれてありがとう！！\n製作・著作　ＴＪ－００１９５１";
			}
		}
	}
}
