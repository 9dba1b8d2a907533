/*
 * Sets up and runs the pre-battle screen. Start fills the shared fight slots in Game_FinishJudge
 * (fcharalist, fpfluglist, ftourteam, and area in mode 0) from the selection and bracket data,
 * choosing by gamem and by whether the active scene is readyiii, and writes a round label into the
 * BattleNum text. It then calls Coloring and draws each slot's icons and name. In readyiii the
 * tournament and handicap setups fill two members per side (slots 0/2 and 1/3); in the other scene
 * most modes fill slots 0 and 1 only, and mode 1 fills every slot up to gamehucmc. Update scrolls
 * this object diagonally with wrap-around and counts pbc down once per frame, requesting the
 * fade-out at 45 and loading the game scene at zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// ゲーム開始ボタンコントローラ
public class Ready_ButtonCtrl : MonoBehaviour {
	/// <summary>
	/// Start sets this to 361 and Update subtracts one per frame, so the scene load fires on the
	/// 361st Update; at 60 frames per second that is about six seconds.
	/// </summary>
	private int pbc ;						// 自動開始カウンタ
	/// <summary>
	/// Working copies of this object's position, reread from transform at the start of every Update
	/// before the scroll step is applied.
	/// </summary>
	private float scrx , scry , scrz ;		// 画像座標移動用
	private Vector2 tp ;					// タッチの座標
	private Collider2D col ;				// ボタンのコライダー
	/// <summary>
	/// Read through two computed index ranges. The first is color*11 + character, with the
	/// character in 0..10 and the color from Coloring. The second is the fpfluglist value plus 44.
	/// The array must be long enough for both ranges or the icon loop throws.
	/// </summary>
	public Sprite[] icChr ;					// 参加プレイヤー画像（セレクト時にロードしたスプライト）

	private SoundManager soundM ;							// サウンドマネージャーのスクリプト

	// 初期化
	void Start () {
		// Reused as loop counters across every branch; in the handicap setup b also carries a
		// player index out of a search loop into the lines after it.
		int a , b ;
		// Counts human players per team in the handicap mode, indexed directly by the value in
		// pltgn, so those values must be 0 or 1.
		int[] eps = new int[2] ;
		// Filled per mode and written to the BattleNum text.
		string tgName = string.Empty ;

		// The sound object is found by name, so a scene without an object called SoundManager
		// throws here before any slot data is filled.
		soundM = GameObject.Find ("SoundManager").GetComponent< SoundManager > () ;
		// Plays track 1 at a quarter of the BGM volume held by Title_ButtonCtrl.
		soundM.bgmPlay (1 , 0.25f * Title_ButtonCtrl.bgmvol) ;

		pbc = 361 ;		// 6秒経過すると自動的にゲーム画面へ進む
		// The readyiii scene fills up to four slots, with two members per side in modes 2 and 6;
		// any other scene takes the else branch, where tournament teams contribute one member
		// each.
		if (SceneManager.GetActiveScene ().name == "readyiii") {
			// In this scene only gamem values 2 and 6 write slot data; any other value leaves
			// fcharalist and fpfluglist as they were before Coloring and the icon loop read them.
			switch (Game_FinishJudge.gamem) {
			case 2 :	// ハンデつき４つ巴
				eps = new int[2] ;
				// Counts humans per team among the first gamehuc players; e.g. pltgn = {0,1,0}
				// with gamehuc 3 gives eps = {2,1}.
				for (a = 0 ; a < Game_FinishJudge.gamehuc ; a++) {
					eps[Game_FinishJudge.pltgn[a]] ++ ;
				}
				// Team a fills front slot a and back slot a+2, so team 0 owns slots 0 and 2 and
				// team 1 owns slots 1 and 3.
				for (a = 0 ; a < 2 ; a++) {
					// No human on this team: both members become random characters. Random.Range
					// with int bounds excludes the upper bound, so the values are 0 through 10,
					// and both slots get the flag value 4.
					if (eps[a] == 0) {
						Game_FinishJudge.fcharalist[a]     = Random.Range (0 , 11) ;
						Game_FinishJudge.fpfluglist[a]     = 4 ;
						Game_FinishJudge.fcharalist[a + 2] = Random.Range (0 , 11) ;
						Game_FinishJudge.fpfluglist[a + 2] = 4 ;
					} else if (eps[a] == 1) {
						// Exactly one human: the search breaks at that player, leaving b as their
						// index for the back-slot line after the loop.
						for (b = 0 ; b < Game_FinishJudge.gamehuc ; b++) {
							if (Game_FinishJudge.pltgn[b] == a) {
								Game_FinishJudge.fcharalist[a] = Game_FinishJudge.plchn[b] ;
								Game_FinishJudge.fpfluglist[a] = b ;
								break ;
							}
						}
						// The back slot takes the entry four places after the human's index in
						// plchn; e.g. a human at index 1 gives fcharalist[a+2] = plchn[5], with
						// flag 4.
						Game_FinishJudge.fcharalist[a + 2] = Game_FinishJudge.plchn[b + 4] ;
						Game_FinishJudge.fpfluglist[a + 2] = 4 ;
					} else {
						// Two or more humans: the first match fills the front slot, then the
						// search resumes one past it to find the second human for the back slot;
						// any further humans on the team are not placed.
						for (b = 0 ; b < Game_FinishJudge.gamehuc ; b++) {
							if (Game_FinishJudge.pltgn[b] == a) {
								Game_FinishJudge.fcharalist[a] = Game_FinishJudge.plchn[b] ;
								Game_FinishJudge.fpfluglist[a] = b ;
								break ;
							}
						}
						b ++ ;
						for ( ; b < Game_FinishJudge.gamehuc ; b++) {
							if (Game_FinishJudge.pltgn[b] == a) {
								Game_FinishJudge.fcharalist[a+2] = Game_FinishJudge.plchn[b] ;
								Game_FinishJudge.fpfluglist[a+2] = b ;
								break ;
							}
						}
					}
					// In this mode the side number stored for each side is simply the team number.
					Game_FinishJudge.ftourteam[a] = a ;
				}
				break ;
			case 6 :	// トーナメント
				// toursort lists team numbers in bracket order, and each team's two members sit at
				// index t and t+8 of charalist and pfluglist. The chosen team's members go to
				// slots 0/2 or 1/3, and its number goes to ftourteam.
				switch (Game_FinishJudge.stage) {
				case 0 :
				case 1 :
				case 2 :
				case 3 :		// 予選
					// Qualifier stage s pairs toursort[2s] against toursort[2s+1]; e.g. stage 2
					// pairs toursort[4] with toursort[5].
					Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2]] ;
					Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2]] ;
					Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2] + 8] ;
					Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2] + 8] ;
					Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[Game_FinishJudge.stage * 2] ;
					Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1]] ;
					Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1]] ;
					Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1] + 8] ;
					Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1] + 8] ;
					Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1] ;
					break ;
				case 4 :
				case 5 :	// 敗者戦
					// Losers' stage s works on the group toursort[(s-4)*4] to [(s-4)*4+3]. From
					// the group's first pair it takes the team whose tourrank is 7, otherwise the
					// other team of that pair. Stage 5 therefore examines toursort[4] through
					// toursort[7].
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] == 7) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1] ;
					}
					// The group's second pair decides the other side by the same rank-7 test.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] == 7) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3] ;
					}
					break ;
				case 6 :
				case 7 :	// 準決勝戦
					// Semifinals use the same four-team grouping, offset by stage 6, but pick the
					// team with tourrank 3 from each pair.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] == 3) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1] ;
					}
					// Second pair of the semifinal group, same rank-3 test, filling side 1.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] == 3) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3] ;
					}
					break ;
				case 8 :
				case 9 :
				case 10 :	// 順位決定戦
					// Placement stage s looks for rank 3+(s-8)*2, which is 3, 5 and 7 for stages
					// 8, 9 and 10. Side 0 searches toursort[0..3] in order and side 1 searches
					// toursort[4..7].
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[0]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[0] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[1]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[1] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[2]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[2] ;
					} else {
						// When none of the first three teams of the half matches, the fourth is
						// taken without checking its rank.
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[3] ;
					}
					// Second half of the bracket, searched the same way for side 1.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[4]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[4] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[5]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[5] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[6]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[6] ;
					} else {
						// Same unchecked fallback, here to toursort[7].
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[7] ;
					}
					break ;
				case 11 :	// 決勝戦
					// The final takes the rank-1 team from each half of toursort, using the same
					// first-match order and unchecked fallback to the last team of the half.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[0]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[0] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[1]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[1] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[2]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[2] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fcharalist[2] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3] + 8] ;
						Game_FinishJudge.fpfluglist[2] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3] + 8] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[3] ;
					}
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[4]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[4] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[5]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[5] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[6]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[6] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fcharalist[3] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7] + 8] ;
						Game_FinishJudge.fpfluglist[3] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7] + 8] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[7] ;
					}
					break ;
				}
				// Uses the same stage numbering as the selection switch above; a stage outside
				// 0..11 sets no label and places no teams.
				switch (Game_FinishJudge.stage) {
				case 0 :	tgName = "予選１" ;			break ;
				case 1 :	tgName = "予選２" ;			break ;
				case 2 :	tgName = "予選３" ;			break ;
				case 3 :	tgName = "予選４" ;			break ;
				case 4 :	tgName = "敗者戦１" ;		break ;
				case 5 :	tgName = "敗者戦２" ;		break ;
				case 6 :	tgName = "準決勝戦１" ;	break ;
				case 7 :	tgName = "準決勝戦２" ;	break ;
				case 8 :	tgName = "３位決定戦" ;	break ;
				case 9 :	tgName = "５位決定戦" ;	break ;
				case 10 :	tgName = "７位決定戦" ;	break ;
				case 11 :	tgName = "決勝戦" ;		break ;
				}
				// The scene must contain an object named BattleNum with a Text component, or this
				// lookup throws.
				GameObject.Find ("BattleNum").GetComponent< Text > ().text = tgName ;
				break ;
			}
			// Runs after the slot switch so that the colors match the final fcharalist.
			Coloring () ;
			// Draws every slot below gamehucmc, including slots this branch did not write.
			for (a = 0 ; a < Game_FinishJudge.gamehucmc ; a++) {
				// Front-row sprite index is color*11 + character; e.g. the second slot holding
				// character 3 gets color 1 and so sprite 14.
				GameObject.Find ("Icon_" + a.ToString()).GetComponent< SpriteRenderer >().sprite =icChr[Game_FinishJudge.fcolorlist[a] * 11 + Game_FinishJudge.fcharalist[a]] ;
				// The second row shows the flag sprite, e.g. flag 4 selects icChr[48]. Icon_a and
				// Icon_(a+4) stay distinct objects only while gamehucmc is at most 4.
				GameObject.Find ("Icon_" + (a + 4).ToString()).GetComponent< SpriteRenderer >().sprite =icChr[Game_FinishJudge.fpfluglist[a] + 44] ;
				// Label objects are named 1P, 2P and so on, one per slot; the text is looked up in
				// CharaSel_ButtonCtrl.b_cname by character number.
				GameObject.Find ((a + 1).ToString () + "P").GetComponent< Text > ().text = CharaSel_ButtonCtrl.b_cname[Game_FinishJudge.fcharalist[a]] ;
			}
		} else {		// 引き継ぎシーン
			// Keyed on gamem like the readyiii branch, but with different mode numbers; values 2
			// and 6 have no case here and leave the slots as they were.
			switch (Game_FinishJudge.gamem) {
			case 0 :	// 通常勝ち抜き
				// The area follows the opponent for this stage, charalist[stage]; a character
				// outside 0..10 leaves area unchanged.
				switch (Game_FinishJudge.charalist [Game_FinishJudge.stage]) {
				case 0 :	// エミリア
				case 7 :	// サクヤ
					Game_FinishJudge.area = 1 ;		// ローン
					break ;
				case 1 :	// ヴェデ
					Game_FinishJudge.area = 3 ;		// シャトー
					break ;
				case 2 :	// グラナ
					Game_FinishJudge.area = 2 ;		// 宮殿
					break ;
				case 3 :	// シナハ
				case 8 :	// タルペイア
					Game_FinishJudge.area = 5 ;		// ゴッター
					break ;
				case 4 :	// シエナ
				case 9 :	// アルトミア
					Game_FinishJudge.area = 0 ;		// 聖都
					break ;
				case 5 :	// エリオス
					Game_FinishJudge.area = 4 ;		// 市街
					break ;
				case 6 :	// ロムルス
					Game_FinishJudge.area = 7 ;		// 儀式
					break ;
				case 10 :	// ルシエル
					Game_FinishJudge.area = 6 ;		// 月
					break ;
				default :
					break ;
				}
				// Slot 0 is always the first player's pick with flag 0, and slot 1 is this stage's
				// opponent with flag 4.
				Game_FinishJudge.fcharalist[0] = Game_FinishJudge.plchn[0] ;
				Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.stage] ;
				Game_FinishJudge.fpfluglist[0] = 0 ;
				Game_FinishJudge.fpfluglist[1] = 4 ;
				// Stages 0 through 10 get a round label; any higher stage sets none.
				switch (Game_FinishJudge.stage) {
				case 0 :	tgName = "１回戦" ;	break ;
				case 1 :	tgName = "２回戦" ;	break ;
				case 2 :	tgName = "３回戦" ;	break ;
				case 3 :	tgName = "４回戦" ;	break ;
				case 4 :	tgName = "５回戦" ;	break ;
				case 5 :	tgName = "６回戦" ;	break ;
				case 6 :	tgName = "７回戦" ;	break ;
				case 7 :	tgName = "８回戦" ;	break ;
				case 8 :	tgName = "９回戦" ;	break ;
				case 9 :	tgName = "１０回戦" ;	break ;
				case 10 :	tgName = "最終戦" ;		break ;
				default :	break ;
				}
				GameObject.Find ("BattleNum").GetComponent< Text > ().text = tgName ;
				break ;
			case 1 :	// １６人バトルロイヤル
				// Fills every slot up to gamehucmc. The first gamehuc slots are players, each
				// using its own index as the flag; the rest are random characters 0..10 with flag
				// 4. E.g. gamehuc 2 and gamehucmc 4 give flags {0,1,4,4}.
				for (a = 0 ; a < Game_FinishJudge.gamehucmc ; a++) {
					if (a < Game_FinishJudge.gamehuc) {
						// 「a」はプレイヤー番号（CPUも含める）
						Game_FinishJudge.fcharalist[a] = Game_FinishJudge.plchn[a] ;
						Game_FinishJudge.fpfluglist[a] = a ;
					} else {
						Game_FinishJudge.fcharalist[a] = Random.Range (0 , 11) ;
						Game_FinishJudge.fpfluglist[a] = 4 ;
					}
				}
				break ;
			case 3 :		// ２人ソードバトル
				// Reads plchn entries 0 and 4 for the two sides, with flags 0 and 4.
				Game_FinishJudge.fcharalist[0] = Game_FinishJudge.plchn[0] ;
				Game_FinishJudge.fcharalist[1] = Game_FinishJudge.plchn[4] ;
				Game_FinishJudge.fpfluglist[0] = 0 ;
				Game_FinishJudge.fpfluglist[1] = 4 ;
				break ;
			case 4 :		// ２人マッチ
				// The two plznk values choose the entries read: side 0 uses charalist[plznk[0]-1]
				// and side 1 uses charalist[plznk[1]+6]. E.g. plznk = {1,1} reads indices 0 and 7;
				// with values in 1..7 side 0 reads 0..6 and side 1 reads 7..13.
				Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.plznk[0] - 1] ;
				Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.plznk[1] + 6] ;
				Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.plznk[0] - 1] ;
				Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.plznk[1] + 6] ;
				// Builds a label from the two plznk values joined by a full-width dash. A value of
				// 1 is wrapped in a Unity rich-text color tag, and a value outside 1..7 adds
				// nothing for that side.
				switch (Game_FinishJudge.plznk[0]) {
				case 1 :	tgName += "<color=#800000ff>１</color>" ;	break ;
				case 2 :	tgName = "２" ;	break ;
				case 3 :	tgName = "３" ;	break ;
				case 4 :	tgName = "４" ;	break ;
				case 5 :	tgName = "５" ;	break ;
				case 6 :	tgName = "６" ;	break ;
				case 7 :	tgName = "７" ;	break ;
				}
				tgName += "　－　" ;
				switch (Game_FinishJudge.plznk[1]) {
				case 1 :	tgName += "<color=#800000ff>１</color>" ;	break ;
				case 2 :	tgName += "２" ;	break ;
				case 3 :	tgName += "３" ;	break ;
				case 4 :	tgName += "４" ;	break ;
				case 5 :	tgName += "５" ;	break ;
				case 6 :	tgName += "６" ;	break ;
				case 7 :	tgName += "７" ;	break ;
				}
				// Written to the same BattleNum object as the other modes, so that object must be
				// present here too.
				GameObject.Find ("BattleNum").GetComponent< Text > ().text = tgName ;
				break ;
			case 5 :		// トーナメント
				// Same bracket selection as the readyiii tournament, but each team contributes
				// only its member at index t, so slots 2 and 3 are not written.
				switch (Game_FinishJudge.stage) {
				case 0 :
				case 1 :
				case 2 :
				case 3 :		// 予選
					Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2]] ;
					Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2]] ;
					Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[Game_FinishJudge.stage * 2] ;
					Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1]] ;
					Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1]] ;
					Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[Game_FinishJudge.stage * 2 + 1] ;
					break ;
				case 4 :
				case 5 :	// 敗者戦
					// Rank-7 test on the first pair of the losers' group, as in the four-slot
					// version.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] == 7) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 1] ;
					}
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] == 7) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 2] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 4) * 4 + 3] ;
					}
					break ;
				case 6 :
				case 7 :	// 準決勝戦
					// Rank-3 test on each pair of the semifinal group.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] == 3) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 1] ;
					}
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] == 3) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 2] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[(Game_FinishJudge.stage - 6) * 4 + 3] ;
					}
					break ;
				case 8 :
				case 9 :
				case 10 :	// 順位決定戦
					// Target rank is 3, 5 or 7 for stages 8, 9 and 10, with the last team of each
					// half as the unchecked fallback.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[0]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[0] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[1]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[1] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[2]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[2] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[3] ;
					}
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[4]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[4] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[5]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[5] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[6]] == 3 + (Game_FinishJudge.stage - 8) * 2) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[6] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[7] ;
					}
					break ;
				case 11 :	// 決勝戦
					// Rank-1 search in each half for the final.
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[0]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[0]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[0] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[1]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[1]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[1] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[2]] == 1) {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[2]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[2] ;
					} else {
						Game_FinishJudge.fcharalist[0] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.fpfluglist[0] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[3]] ;
						Game_FinishJudge.ftourteam[0] = Game_FinishJudge.toursort[3] ;
					}
					if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[4]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[4]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[4] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[5]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[5]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[5] ;
					} else if (Game_FinishJudge.tourrank[Game_FinishJudge.toursort[6]] == 1) {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[6]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[6] ;
					} else {
						Game_FinishJudge.fcharalist[1] = Game_FinishJudge.charalist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.fpfluglist[1] = Game_FinishJudge.pfluglist[Game_FinishJudge.toursort[7]] ;
						Game_FinishJudge.ftourteam[1] = Game_FinishJudge.toursort[7] ;
					}
					break ;
				}
				// Same stage-to-label mapping as the readyiii tournament.
				switch (Game_FinishJudge.stage) {
				case 0 :	tgName = "予選１" ;			break ;
				case 1 :	tgName = "予選２" ;			break ;
				case 2 :	tgName = "予選３" ;			break ;
				case 3 :	tgName = "予選４" ;			break ;
				case 4 :	tgName = "敗者戦１" ;		break ;
				case 5 :	tgName = "敗者戦２" ;		break ;
				case 6 :	tgName = "準決勝戦１" ;	break ;
				case 7 :	tgName = "準決勝戦２" ;	break ;
				case 8 :	tgName = "３位決定戦" ;	break ;
				case 9 :	tgName = "５位決定戦" ;	break ;
				case 10 :	tgName = "７位決定戦" ;	break ;
				case 11 :	tgName = "決勝戦" ;		break ;
				}
				GameObject.Find ("BattleNum").GetComponent< Text > ().text = tgName ;
				break ;
			}
			// Same coloring and icon drawing as the readyiii branch, so this scene also needs
			// Icon_ and nP objects for every slot below gamehucmc.
			Coloring () ;
			for (a = 0 ; a < Game_FinishJudge.gamehucmc ; a++) {
				GameObject.Find ("Icon_" + a.ToString()).GetComponent< SpriteRenderer >().sprite =icChr[Game_FinishJudge.fcolorlist[a] * 11 + Game_FinishJudge.fcharalist[a]] ;
				GameObject.Find ("Icon_" + (a + 4).ToString()).GetComponent< SpriteRenderer >().sprite =icChr[Game_FinishJudge.fpfluglist[a] + 44] ;
				GameObject.Find ((a + 1).ToString () + "P").GetComponent< Text > ().text = CharaSel_ButtonCtrl.b_cname[Game_FinishJudge.fcharalist[a]] ;
			}
		}
		// Requests the fade-in through the static FadeChange flag only after the slots, labels and
		// icons are in place.
		FadeChange.isFadeIn = true ;
	}

	// 戦い前のカウントダウン、時間経過で戦いに向かう
	private void Update () {
		// 画像を左下にスクロールさせる部分
		scrx = transform.position.x ;
		scry = transform.position.y ;
		scrz = transform.position.z ;
		// The object drifts 0.0025 units left and up each frame.
		scrx -= 0.0025f ;
		scry += 0.0025f ;
		// X wraps from -0.84 back to 0.84, a 1.68-unit span crossed in 672 frames.
		if (scrx <= -0.84f) {
			scrx = 0.84f ;
		}
		// Y wraps from 0.36 back to -0.36, a 0.72-unit span crossed in 288 frames.
		if (scry >= 0.36f) {
			scry = - 0.36f ;
		}
		// Writes the new position with z set to 0.
		transform.position = new Vector3 (scrx , scry , 0.0f) ;

		// カウントダウン
		pbc -- ;
		// とばし機能
		if (pbc > 45 && Input.GetMouseButtonDown (0)) {
			// A click while more than 45 frames remain jumps straight to 45, so the fade-out check
			// below fires in the same frame. Clicks at 45 or fewer are ignored, so the count
			// cannot be pushed back up.
			pbc = 45 ;
		}
		
		// フェードアウト開始
		if (pbc == 45) {
			// Only one frame sees exactly 45, so the fade-out is requested once, and 45 more
			// frames run before the load.
			FadeChange.isFadeOut = true ;
		}

		// タイムアップ、ゲームシーンへ
		if (pbc <= 0) {
			// DontDestroyOnLoad keeps the SoundManager object through the scene load so that the
			// music player carries into the game scene. Every frame with pbc at or below 0 repeats
			// these two calls until the new scene replaces this one.
			DontDestroyOnLoad (GameObject.Find ("SoundManager")) ;
			SceneManager.LoadScene ("game") ;
		}
	}

	// ﾌﾟﾚｲﾔｰ番号とキャラ番号より、色番号を特定する
	private void Coloring () {
		// Gives each slot a color number equal to how many earlier slots hold the same character,
		// so repeated characters get different sprites. E.g. fcharalist {3,5,3,3} gives fcolorlist
		// {0,0,1,2}.
		int a , b ;

		// Reset first, because the counting pass below only increments.
		for (a = 0 ; a < Game_FinishJudge.gamehucmc ; a++) {
			Game_FinishJudge.fcolorlist[a] = 0 ;
		}
		a = 0 ;
		for (a = 0 ; a < Game_FinishJudge.gamehucmc ; a++) {
			// Only earlier slots are counted, so the first slot holding a character always keeps
			// color 0.
			for (b = 0 ; b < a ; b++) {
				if (Game_FinishJudge.fcharalist[a] == Game_FinishJudge.fcharalist[b]) {
					// With at most four slots the highest color is 3, giving front-row indices up
					// to 3*11+10 = 43, just below the flag range that starts at 44.
					Game_FinishJudge.fcolorlist[a] ++ ;
				}
			}
		}
	}
}
