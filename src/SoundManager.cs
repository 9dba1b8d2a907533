using UnityEngine;

/// <summary>サウンドマネージャクラス</summary>
public class SoundManager : MonoBehaviour
{
	/*アクセスのしやすさ優先で*/

	public AudioSource bgmSource;							//BGM用オーディオソース
	public AudioSource seSource;							//SE用オーディオソース

	/// <summary>
	/// Indices passed to bgmPlay must be valid in both this array and bgmloopf, which has 15
	/// entries.
	/// </summary>
	public AudioClip[] bgmtrack = new AudioClip[15];		//BGM用楽曲トラック

	public AudioClip[] setrack = new AudioClip[27];			//SE用効果音トラック

	/// <summary>
	/// One flag per BGM track, indexed the same as bgmtrack; a track added to one array must also
	/// be added to the other.
	/// </summary>
	public bool[] bgmloopf = new bool[15] {					//BGM用ループ有無フラグ
		true,	//　0：セレクト
		false,	//　1：タイトル
		true,	//　2：リザルト
		true,	//　3：スタッフ第I部
		true,	//　4：第1ステージ第IV部
		true,	//　5：第2ステージ第IV部
		true,	//　6：第3ステージ第IV部
		true,	//　7：第4ステージ第IV部
		true,	//　8：最終ステージ第IV部
		true,	//　9：最終ステージ第V部勝利
		false,	//１０：最終ステージ第V部敗北
		true,	//１１：第１ステージ第IV部
		true,	//１２：スタッフ第II部
		true,	//１３：スタッフ第III部
		false,	//１４：タイトル
	};

	// Start is called before the first frame update
	void Start()
	{

	}

	/// <summary>BGM演奏メソッド</summary>
	/// <param name="track">BGM用楽曲トラック番号</param>
	/// <param name="vol">BGM再生音量</param>
	public void bgmPlay(int track, float vol)
	{
		bgmSource.clip = bgmtrack[track];			//BGM用楽曲トラック登録
		bgmSource.volume = vol;						//BGM再生音量設定
		// The loop flag is looked up by the same index as the clip, so a track's looping is fixed
		// by its table entry, not by the caller.
		bgmSource.loop = bgmloopf[track];			//BGMループ設定
		bgmSource.Play();							//BGM演奏
	}

	/// <summary>BGM再生音量変更メソッド</summary>
	/// <param name="vol">BGM再生音量</param>
	public void bgmVolC(float vol)
	{
		bgmSource.volume = vol;						//BGM再生音量設定
	}

	//BGMストップメソッド
	public void bgmStop()
	{
		bgmSource.Stop();							//BGM演奏の停止
	}

	/// <summary>BGM演奏フラグ取得メソッド</summary>
	/// <returns>演奏中かどうか</returns>
	public bool bgmCheck()
	{
		return bgmSource.isPlaying;					//演奏中かどうか
	}

	/// <summary>SE演奏メソッド</summary>
	/// <param name="track">SE用効果音トラック番号</param>
	/// <param name="vol">SE再生音量</param>
	public void sePlay(int track, float vol)
	{
		// PlayOneShot lets effects overlap on the one source, and they never touch the BGM
		// source's clip or loop setting.
		seSource.PlayOneShot(setrack[track], vol);	//SE用効果音トラック登録及びSE再生音量設定及びSE演奏の1回実行
	}
}
