/*
 * Loads the effect sprite frames once in Awake, looking each one up by name inside folders under
 * Resources, and keeps them in fixed-size public arrays and single fields. EffectBorn creates an
 * effect prefab as a child of this object and hands all its arguments to that child's
 * Game_EffectCtrl. EffectHaveOS and EffectHitStop then walk those children, pick the ones whose
 * efid matches, and change their Game_EffectCtrl fields. A spawned effect can only be reached by
 * the two search methods because EffectBorn parents it here. b_ecolor is a static table with eight
 * rows of fourteen values, so every instance shares one copy.
 */
using UnityEngine;

public class Game_EffectBorn : MonoBehaviour {

	//テクスチャ配列
	//chara
	public Sprite[] Combo_Chr		= new Sprite[19];	//COMBO
	/// <summary>
	/// Twelve slots hold three frames from each of four folders, filled by the loop in Awake.
	/// </summary>
	public Sprite[] Dummy_Chr		= new Sprite[12];	//ダメージ
	public Sprite[] ExplodeS_Chr	= new Sprite[5];	//破裂（小）
	public Sprite[] ExplodeL_Chr	= new Sprite[5];	//破裂（大）
	public Sprite	Piyo_Chr;							//どりょくのこいし（発動のみ）
	/// <summary>
	/// Seven slots hold three sword frames at indices 0 to 2, then four katana frames at 3 to 6.
	/// </summary>
	public Sprite[] Seken_Chr		= new Sprite[7];	//AS・小L・大L　つるぎ（初段の水平が重複する為）
	public Sprite[] Punch_Chr		= new Sprite[6];	//ハメ・出場粉
	public Sprite[] Slash_Chr		= new Sprite[5];	//扇
	public Sprite[] KaenHado_Chr	= new Sprite[9];	//火炎波動砲
	public Sprite	HibashiraTsuki_Chr;					//E火柱突き
	public Sprite 	JokiJu_Chr;							//蒸気銃（発動のみ）
	public Sprite 	SekenHo_Chr;						//剣砲射（発動のみ）
	public Sprite[] JikuGiri_Chr	= new Sprite[5];	//時空斬
	public Sprite 	IvySlash_Chr;						//葉斬り（発動のみ）
	public Sprite[] RiseStone_Chr	= new Sprite[3];	//岩盤粉砕
	public Sprite 	FlubShield_Chr;						//フラブシールド
	public Sprite[] ChihyoShin_Chr	= new Sprite[3];	//地氷身
	public Sprite[] KurayamiTo_Chr	= new Sprite[2];	//暗闇斬（発動のみ・中・システム中断後半使用）
	public Sprite 	ElbowTackle_Chr;					//肘タックル（発動のみ）
	public Sprite[] IceSpear_Chr	= new Sprite[3];	//アイスピアー

	/// <summary>
	/// Each loop bound must stay in step with its array's size. A bound that is too large throws,
	/// and one that is too small leaves slots unset. Array.Find returns null when no sprite has the
	/// name, so a missing asset leaves a null slot rather than an error.
	/// </summary>
	void Awake(){
		//エフェクトパーツ画像取得
		Sprite[] regionsP_combo = Resources.LoadAll<Sprite>("Images/gchara/combos/");
		// The index is the name's suffix, so t=18 looks up "combos_18".
		for (int t=0; t<19; t++){ Combo_Chr[t] = System.Array.Find(regionsP_combo, sprite => sprite.name.Equals("combos_" + t)); }	//COMBO

		// Each folder t fills three slots starting at t*3. For t=2, indices 6, 7 and 8 get frames
		// _1, _30 and _31. Four folders times three frames fill all twelve slots.
		for (int t=0; t<4; t++){	//ダメージ
			Sprite[] regionsP_dummy1 = Resources.LoadAll<Sprite>("Images/gchara/player_5_" + t + "/");
			Dummy_Chr[t*3] = System.Array.Find(regionsP_dummy1, sprite => sprite.name.Equals("player_5_" + t + "_1"));
			Dummy_Chr[(t*3)+1] = System.Array.Find(regionsP_dummy1, sprite => sprite.name.Equals("player_5_" + t + "_30"));
			Dummy_Chr[(t*3)+2] = System.Array.Find(regionsP_dummy1, sprite => sprite.name.Equals("player_5_" + t + "_31"));
		}
		// A single LoadAll of the effects folder serves every lookup below it.
		Sprite[] regionsP = Resources.LoadAll<Sprite>("Images/gchara/effects/");
		for (int t=0; t<5; t++){ ExplodeS_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("exp_" + t)); }	//破裂（小）
		// The name is offset by five, so t=0 looks up "exp_5" and the large set is exp_5 to exp_9.
		for (int t=0; t<5; t++){ ExplodeL_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("exp_" + (t+5))); }	//破裂（大）
		Piyo_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("hprec_0"));		//どりょくのこいし（発動のみ）
		for (int t=0; t<3; t++){ Seken_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("sword_" + t)); }		//AS・小L・大L　つるぎ
		// The offset of three puts katana_0 to katana_3 after the sword frames, ending at index 6.
		for (int t=0; t<4; t++){ Seken_Chr[t+3] = System.Array.Find(regionsP, sprite => sprite.name.Equals("katana_" + t)); }	//水平
		for (int t=0; t<6; t++){ Punch_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("punch_" + t)); }		//ハメ・出場粉
		// This overwrites index 5, which the loop above just set to "punch_5", so that slot ends
		// up holding spilithand_0.
		Punch_Chr[5] = System.Array.Find(regionsP, sprite => sprite.name.Equals("spilithand_0"));
		for (int t=0; t<5; t++){ Slash_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("slash_" + t)); }		//扇
		for (int t=0; t<9; t++){ KaenHado_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("wave_" + t)); }	//火炎波動砲
		HibashiraTsuki_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("plant_0"));								//E火柱突き
		JokiJu_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("steamgun_0"));									//蒸気銃（発動のみ）
		SekenHo_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("swordshot_0"));									//剣砲射（発動のみ）
		for (int t=0; t<5; t++){ JikuGiri_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("spaceslash_" + t)); }//時空斬
		IvySlash_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("ivy_0"));										//葉斬り（発動のみ）
		for (int t=0; t<3; t++){ RiseStone_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("stone_" + t)); }	//岩盤粉砕
		FlubShield_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("flubshield_0"));								//フラブシールド
		for (int t=0; t<3; t++){ ChihyoShin_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("needle_" + t)); }	//地氷身
		for (int t=0; t<2; t++){ KurayamiTo_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("darkslash_" + t)); }//暗闇斬（発動のみ・中・システム中断後半使用）
		ElbowTackle_Chr = System.Array.Find(regionsP, sprite => sprite.name.Equals("tackle_0"));									//肘タックル（発動のみ）
		for (int t=0; t<3; t++){ IceSpear_Chr[t] = System.Array.Find(regionsP, sprite => sprite.name.Equals("ice_" + t)); }		//アイスピアー


	}//Awake

	// OBJ 呼び出し、検索する
	public void EffectBorn(
		int id, int num, float x, float y, float z, int hoko, int color,
		float[] other
	){
		// The prefab is loaded through Resources on every call, not cached.
		GameObject prefab = Resources.Load ("Prefabs/Effect") as GameObject;
		GameObject temp = Instantiate(prefab) as GameObject;
		// Parenting under this object is what lets EffectHaveOS and EffectHitStop find the effect
		// among transform's children.
		temp.transform.parent = this.gameObject.transform;
		Game_EffectCtrl tcs = temp.GetComponent<Game_EffectCtrl>();//コンポーネント取得
		// The other array is passed as a reference, so EBorn sees the caller's array itself.
		tcs.EBorn(id, num, x, y, z, hoko, color, other);
	}//EffectBorn


	//ユニニニ用・追加動作
	public void EffectHaveOS(int id, float vx, float vy, float vz){
		// Every child is expected to carry a Game_EffectCtrl, because its fields are read without
		// a null check. Children are matched only when efid equals id and efhavef is true.
		for (int t=0; t < transform.childCount; t++) {
			if ( transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efid == id && transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhavef ) {
				// The offsets add up rather than replace. Two calls with vx=1 raise efhvx by 2 in
				// total.
				transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhvx += vx;
				transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhvy += vy;
				transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhvz += vz;
			}
		}
	}//EffectHaveOS

	//粉砕用・対象をしばらく動きを止める
	public void EffectHitStop(int id, int tid){
		for (int t=0; t < transform.childCount; t++) {
			// Only children whose efid matches and whose efoffwf is false are frozen. The stop
			// lasts 20 on efhstop, and the re-hit wait efhvani[tid] against owner tid is set to 3.
			if ( transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efid == id && !transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efoffwf ){
				// tid must be a valid index into efhvani, or this assignment throws
				// IndexOutOfRangeException.
				transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhvani[tid] = 3;
				transform.GetChild(t).gameObject.GetComponent<Game_EffectCtrl>().efhstop = 20;
			}
		}
	}//EffectHitStop


	//色変換用
	public static int[,] b_ecolor = new int[,]{
	//火（白）  0: 65414, 63375, 62970,	65444, 65414, 63055,	61986, 65515, 65423,	64239, 65272, 65535,   64716, 61440
		{      65414, 63375, 62970,     65444, 65414, 63055,   61986, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//水  1:64272, 61724, 61825,	62768, 65121, 63055,	61986, 65472, 65037,	62671, 63205, 65535,   63897, 61440
			{           64272, 61724, 61825,     62768, 65121, 63055,   61986, 65472, 65037,    62671, 63205, 65535,   63897, 61440},
	//火（黒）2: 65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440
			{      65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//土（黒土）3: 65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440
			{      65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//風（白）4: 65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440
			{      65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//光（白）5: 65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440
			{      65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//闇（白）6: 65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440
			{      65414, 63375, 62970,     65444, 65414, 64143,   64716, 65515, 65423,    64239, 65272, 65535,   64716, 61440},
	//水（黒）7: 64272, 61724, 61825,	62768, 65121, 63055,	61986, 65472, 65037,	62671, 63205, 65535,   63897, 61440
			{           64272, 61724, 61825,     62768, 65121, 63055,   61986, 65472, 65037,    62671, 63205, 65535,   63897, 61440},
	};


}//class
