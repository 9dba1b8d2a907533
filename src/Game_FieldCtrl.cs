/*
 * Each unpaused frame, moves the shared scroll offset (scrx, scry) at most 4 units per axis toward
 * the clamped player centre. It then moves the background, player and effect parents opposite to
 * it, at 0.01 world units per unit.
 */
using UnityEngine;

public class Game_FieldCtrl : MonoBehaviour {

	public static int scrx = 0;
	public static int scry = 0;
	int scrvx;
	int scrvy;
	int defy;
	
	private Transform bgTR;					//BackGround格納用
	private Transform ppTR;					//プレイヤ格納用
	private Transform epTR;					//エフェクト格納用

	void Start () {
		bgTR = GameObject.Find("backg").transform;
		ppTR = GameObject.Find("PlayerParent").transform;
		epTR = GameObject.Find("EffectParent").transform;
		
		if(Input.touchSupported){
			defy = -48;
		}else{
			defy = -16;
		}

		scrx = 0;
		scry = 0;				//画面位置
	}

	void Update ()
	{
		if(Game_FinishJudge.pausef == false){
			BGScr();
		}
	}

	public void BGScr()
	{
		// Example: with scrx 0 and centerx 250, the target clamps to 200 and the step is min(200,
		// 4) = 4. The y target is held within 0..112.
		scrvx = Mathf.Min(Mathf.Max(-4,Mathf.RoundToInt(Mathf.Min(Mathf.Max(-200f,Game_PlayerBorn.centerx),200f)) - scrx),4);
		scrvy = Mathf.Min(Mathf.Max(-4,Mathf.RoundToInt(Mathf.Min(Mathf.Max(0f,Game_PlayerBorn.centery),112f)) - scry),4);
		scrx += scrvx;
		scry += scrvy;

		// scrx stays within -200..200, so scrx + 208 is positive and the background only shifts
		// 0..15 units before wrapping.
		bgTR.position = new Vector3(-((scrx + 208) % 16) * 0.01f,-(scry + defy) * 0.01f,0f);
		ppTR.position = new Vector3(-scrx * 0.01f,-(scry + defy + 80) * 0.01f,0f);
		epTR.position = new Vector3(-scrx * 0.01f,-(scry + defy + 80) * 0.01f,0f);
	
	}



}
