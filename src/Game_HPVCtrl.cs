/// <summary>試合進行の時間定義クラス</summary>
public class Game_HPVCtrl
{
	/// <summary>
	/// Run paces frames by it: frame 3 ends 50 ms in.
	/// </summary>
	public const float GAMEFPS = 60f;		//1秒のフレーム数
}
