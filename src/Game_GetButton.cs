/*
 * Polls input once per frame into the static btn table, which other scripts read. btn is indexed
 * by player slot 0..4, state (0 held, 1 pressed this frame, 2 released this frame) and button
 * 0..8. On touch devices, each touch becomes a world point tested against the nine ckLM layers,
 * all feeding slot 0. Otherwise slot 0 reads the shared axes and buttons and slots 1..4 read the
 * per-player ones. Press and release edges come from comparing each raw flag with its value on the
 * previous frame.
 */
using UnityEngine;

public class Game_GetButton : MonoBehaviour {

	// スマートフォンかPCか
	private bool itsf;

	// タッチの数
	private int itc;

	// x軸タッチ位置
	private float itx;

	// y軸タッチ位置
	private float ity;

	public LayerMask[] ckLM;

	private Vector2 tp;

	private Collider2D col;

	private SoundManager soundM;			//SoundManager格納用

	/// <summary>
	/// Raw held state gathered this frame, per slot and button.
	/// </summary>
	private bool[,] itsbtnf = new bool[5,9];

	/// <summary>
	/// Held state from the previous frame, used to derive the press and release edges.
	/// </summary>
	private bool[,] itsbtno = new bool[5,9];

public static bool[,,] btn = new bool[5,3,9];

	void Start () {
		
		itsf = Input.touchSupported;

		soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
	}

	void Update () {

		// 現在ボタンの取得（スマートフォン）
		if (itsf == true) {
			// Touch flags are cleared first because touches only ever set them true. Slots 1..4
			// are never written in this mode and stay false.
			for(int i = 0;i < 5;i++){
				for(int j = 0;j < 9;j++){
					itsbtnf[i,j] = false;
				}
			}

			itc = Input.touchCount;					

			for (int ci = 0; ci < itc; ci++) {
				// touchを取得し座標系を変換
				itx = Input.touches [ci].position.x;
				ity = Input.touches [ci].position.y;

				// Flags from several touches are OR-ed together, so any finger over a button's
				// collider holds it.
				tp = Camera.main.ScreenToWorldPoint(new Vector3(itx, ity, 0));
				col = Physics2D.OverlapPoint(tp,ckLM[0]);
				if(col != null){
					itsbtnf[0,0] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[1]);
				if(col != null){
					itsbtnf[0,1] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[2]);
				if(col != null){
					itsbtnf[0,2] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[3]);
				if(col != null){
					itsbtnf[0,3] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[4]);
				if(col != null){
					itsbtnf[0,4] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[5]);
				if(col != null){
					itsbtnf[0,5] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[6]);
				if(col != null){
					itsbtnf[0,6] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[7]);
				if(col != null){
					itsbtnf[0,7] = true;
				}
				col = Physics2D.OverlapPoint(tp,ckLM[8]);
				if(col != null){
					itsbtnf[0,8] = true;
				}
			}
			
		} else {		// PCの場合
			// Button order: 0 and 1 are positive and negative Y, 2 and 3 negative and positive X,
			// then 4 Large, 5 Small, 6 Guard, 7 BStep, 8 Pause. Slots 1..4 never set 8, so only
			// slot 0 can pause.
			itsbtnf[0,0] = Input.GetAxisRaw("Arrow_Y") > 0;
			itsbtnf[0,1] = Input.GetAxisRaw("Arrow_Y") < 0;
			itsbtnf[0,2] = Input.GetAxisRaw("Arrow_X") < 0;
			itsbtnf[0,3] = Input.GetAxisRaw("Arrow_X") > 0;
			itsbtnf[0,4] = Input.GetButton("Large");
			itsbtnf[0,5] = Input.GetButton("Small");
			itsbtnf[0,6] = Input.GetButton("Guard");
			itsbtnf[0,7] = Input.GetButton("BStep");
			itsbtnf[0,8] = Input.GetButton("Pause");

			itsbtnf[1,0] = Input.GetAxisRaw("1P_Arrow_Y") > 0;
			itsbtnf[1,1] = Input.GetAxisRaw("1P_Arrow_Y") < 0;
			itsbtnf[1,2] = Input.GetAxisRaw("1P_Arrow_X") < 0;
			itsbtnf[1,3] = Input.GetAxisRaw("1P_Arrow_X") > 0;
			itsbtnf[1,4] = Input.GetButton("1P_Large");
			itsbtnf[1,5] = Input.GetButton("1P_Small");
			itsbtnf[1,6] = Input.GetButton("1P_Guard");
			itsbtnf[1,7] = Input.GetButton("1P_BStep");

			itsbtnf[2,0] = Input.GetAxisRaw("2P_Arrow_Y") > 0;
			itsbtnf[2,1] = Input.GetAxisRaw("2P_Arrow_Y") < 0;
			itsbtnf[2,2] = Input.GetAxisRaw("2P_Arrow_X") < 0;
			itsbtnf[2,3] = Input.GetAxisRaw("2P_Arrow_X") > 0;
			itsbtnf[2,4] = Input.GetButton("2P_Large");
			itsbtnf[2,5] = Input.GetButton("2P_Small");
			itsbtnf[2,6] = Input.GetButton("2P_Guard");
			itsbtnf[2,7] = Input.GetButton("2P_BStep");

			itsbtnf[3,0] = Input.GetAxisRaw("3P_Arrow_Y") > 0;
			itsbtnf[3,1] = Input.GetAxisRaw("3P_Arrow_Y") < 0;
			itsbtnf[3,2] = Input.GetAxisRaw("3P_Arrow_X") < 0;
			itsbtnf[3,3] = Input.GetAxisRaw("3P_Arrow_X") > 0;
			itsbtnf[3,4] = Input.GetButton("3P_Large");
			itsbtnf[3,5] = Input.GetButton("3P_Small");
			itsbtnf[3,6] = Input.GetButton("3P_Guard");
			itsbtnf[3,7] = Input.GetButton("3P_BStep");

			itsbtnf[4,0] = Input.GetAxisRaw("4P_Arrow_Y") > 0;
			itsbtnf[4,1] = Input.GetAxisRaw("4P_Arrow_Y") < 0;
			itsbtnf[4,2] = Input.GetAxisRaw("4P_Arrow_X") < 0;
			itsbtnf[4,3] = Input.GetAxisRaw("4P_Arrow_X") > 0;
			itsbtnf[4,4] = Input.GetButton("4P_Large");
			itsbtnf[4,5] = Input.GetButton("4P_Small");
			itsbtnf[4,6] = Input.GetButton("4P_Guard");
			itsbtnf[4,7] = Input.GetButton("4P_BStep");
		}

		//ボタンのフラグ取得
		for(int i = 0;i < 5;i++){
			// Example: a press on frame 1 gives held and pressed; still down on frame 2 gives held
			// only; letting go on frame 3 gives released; frame 4 clears all three.
			for(int j = 0;j < 9;j++){
				if(itsbtnf[i,j]){
					btn[i,0,j] = true;
					btn[i,1,j] = !itsbtno[i,j];
					btn[i,2,j] = false;
					itsbtno[i,j] = true;
				}else{
					btn[i,0,j] = false;
					btn[i,1,j] = false;
					btn[i,2,j] = itsbtno[i,j];
					itsbtno[i,j] = false;
				}
			}
		}
	}
}
