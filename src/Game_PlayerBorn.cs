/*
 * Spawns the player objects as children of this object, loads their sprites and answers questions
 * that other code asks about them: who stands on a lane, who can be thrown, who is nearest, who
 * has the most life. Per-character tuning sits in static tables indexed by character number, and
 * Update keeps a shared centre point of the players. Every query reaches a player through
 * GetChild, so a child's position among its siblings serves as its player id. In game modes 2 and
 * 6, players whose indices share parity (0 with 2, 1 with 3) count as one team and skip each
 * other. ThrowJudge finds who can be grabbed and RivalThrow puts that player into the thrown
 * state; HPMinDead plays its sound through the SoundManager found in Start.
 */
using UnityEngine;

public class Game_PlayerBorn : MonoBehaviour
{
	/// <summary>
	/// Each of these per-character tables has eleven entries, read by character number 0 to 10.
	/// </summary>
	public static float[] walkspeed = new float[]{1.625f, 1.5f, 1.625f, 1.625f, 1.5f, 1.5f, 2.5f, 1.625f, 2.375f, 2f, 1.5f};
	public static float[] jumppower = new float[]{5.25f, 5.25f, 5.25f, 5.25f, 5.25f, 5.25f, 5.25f, 5.25f, 5.25f, 6f, 5.25f};
	public static float[] dashspeed = new float[]{3.5f, 3.5f, 3.625f, 3.625f, 3.5f, 3.625f, 3.75f, 3.5f, 3.25f, 3.5f, 3.5f};
	public static int[] dashtime = new int[]{40, 35, 30, 30, 30, 25, 55, 35, 45, 40, 30};
	public static int[] mprectime = new int[]{5, 7, 4, 6, 5, 4, 4, 7, 3, 6, 6};
	/// <summary>
	/// Indexed [character, slot 0 to 23, pair], giving eleven characters with 24 two-value entries
	/// each.
	/// </summary>
	public static int[,,] noratktime = new int[,,]{{{8, 6}, {11, 9}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {0, 4}, {6, 4}, {33, 27}, {33, 27}, {0, 4}, {39, 33}, {39, 33}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {40, 39}, {24, 23}}, {{8, 6}, {15, 13}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {85, 29}, {48, 36}, {48, 36}, {48, 36}, {0, 4}, {90, 82}, {90, 82}, {0, 4}, {85, 29}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {0, 4}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {33, 27}, {41, 35}, {33, 27}, {33, 27}, {33, 27}, {36, 6}, {39, 31}, {0, 4}, {43, 35}, {63, 55}, {39, 31}, {42, 33}, {42, 33}, {0, 4}, {39, 31}, {48, 40}, {48, 40}, {48, 40}, {39, 31}, {0, 4}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {64, 48}, {0, 4}, {39, 33}, {39, 33}, {63, 53}, {63, 53}, {63, 53}, {0, 4}, {0, 4}, {0, 4}, {36, 26}, {42, 32}, {0, 4}, {0, 4}}, {{8, 6}, {20, 16}, {8, 6}, {8, 6}, {40, 31}, {46, 38}, {40, 31}, {40, 31}, {40, 31}, {36, 6}, {52, 44}, {0, 4}, {40, 25}, {40, 25}, {0, 4}, {90, 82}, {90, 82}, {16, 1}, {31, 1}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {0, 4}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {48, 36}, {33, 21}, {60, 48}, {60, 48}, {40, 32}, {40, 32}, {40, 32}, {0, 4}, {0, 4}, {110, 36}, {110, 36}, {110, 36}, {0, 4}, {0, 4}}, {{6, 5}, {9, 7}, {6, 5}, {6, 5}, {33, 27}, {46, 33}, {33, 27}, {29, 24}, {33, 27}, {36, 6}, {60, 52}, {29, 24}, {54, 39}, {78, 63}, {25, 24}, {25, 24}, {25, 24}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {0, 4}, {60, 12}, {0, 4}}, {{8, 6}, {15, 13}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {49, 18}, {6, 4}, {36, 27}, {36, 27}, {0, 4}, {43, 35}, {63, 55}, {16, 1}, {31, 1}, {0, 4}, {0, 4}, {0, 4}, {40, 39}, {24, 23}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {33, 27}, {41, 35}, {33, 27}, {33, 27}, {33, 27}, {36, 6}, {0, 4}, {6, 4}, {39, 27}, {39, 27}, {0, 4}, {45, 39}, {78, 63}, {0, 4}, {0, 4}, {0, 4}, {13, 6}, {25, 12}, {40, 39}, {24, 23}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {33, 27}, {41, 35}, {33, 27}, {33, 27}, {33, 27}, {36, 6}, {0, 4}, {0, 4}, {47, 35}, {79, 55}, {0, 4}, {0, 4}, {0, 4}, {50, 40}, {50, 40}, {0, 4}, {49, 39}, {82, 72}, {50, 40}, {50, 40}}, {{8, 6}, {11, 9}, {8, 6}, {8, 6}, {37, 29}, {43, 35}, {37, 29}, {37, 29}, {37, 29}, {36, 6}, {0, 4}, {33, 27}, {12, 8}, {12, 8}, {21, 11}, {21, 11}, {21, 11}, {16, 1}, {31, 1}, {84, 42}, {84, 42}, {84, 42}, {0, 4}, {0, 4}}};
	/// <summary>
	/// Indexed [player 0 to 3, sprite number]. Awake fills it, and an entry stays null when no
	/// sprite with that number is found.
	/// </summary>
	public Sprite[,] Player_Chr = new Sprite[4, 39];
	public static int[,] magiccost = new int[,]{{0, 0, 5, 5, 0, 26, 26, 0, 0, 0, 0, 0, 8, 12}, {12, 4, 4, 4, 0, 8, 8, 0, 12, 0, 0, 0, 0, 0}, {12, 0, 16, 16, 12, 18, 18, 0, 12, 20, 20, 20, 12, 0}, {16, 0, 16, 16, 24, 24, 24, 0, 0, 0, 16, 24, 0, 0}, {24, 0, 16, 16, 0, 16, 16, 16, 20, 0, 0, 0, 0, 0}, {24, 8, 16, 16, 16, 16, 16, 0, 0, 8, 8, 8, 0, 0}, {32, 0, 16, 24, 0, 24, 24, 0, 0, 0, 0, 0, 8, 0}, {16, 0, 9, 9, 0, 16, 20, 16, 20, 0, 0, 0, 12, 16}, {0, 0, 5, 5, 0, 16, 32, 0, 0, 0, 12, 16, 10, 14}, {0, 0, 12, 24, 0, 0, 0, 8, 8, 0, 24, 32, 8, 8}, {0, 0, 16, 16, 1, 1, 1, 16, 20, 16, 16, 16, 0, 0}};
	/// <summary>
	/// Midpoint of the box around the counted players. Update rewrites it on each unpaused frame,
	/// so it keeps its last value while paused.
	/// </summary>
	public static float centerx;
	public static float centery;
	/// <summary>
	/// Same [character, slot] shape as the first two dimensions of noratktime, with values from 0
	/// to 3.
	/// </summary>
	public static int[,] cpdamagef = new int[,]{{3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0, 0, 0, 0, 3, 3}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0, 0, 0, 0, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 3, 0, 3, 3, 3, 0, 0, 0, 2, 3, 3, 3, 1, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 3, 0, 0, 0, 3, 3, 3, 0, 0, 0, 3, 3, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 3, 0, 3, 3, 0, 3, 3, 1, 1, 0, 0, 0, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 3, 3, 3, 3, 2, 2, 2, 0, 0, 0, 0, 0, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 3, 1, 3, 3, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 0, 0, 0, 3, 3, 1, 1, 0, 0, 0, 3, 3}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0, 0, 3, 3, 3, 3}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 3, 3, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0}, {3, 3, 2, 1, 3, 3, 2, 1, 1, 0, 0, 0, 3, 3, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0}};
	public static int[] piyorange = new int[]{220, 240, 260, 200, 260, 180, 220, 240, 180, 200, 220};
	/// <summary>
	/// Per charan: x offset, y offset, width and height of the throw window. Row 11 is one-sided
	/// (x from -48 to 0 for facing 1, mirrored otherwise) where the other rows are centred, and
	/// its height of 48 is the smallest.
	/// </summary>
	public static int[,] throwrange = new int[,]{{-26, -29, 52, 58}, {-28, -31, 56, 62}, {-24, -27, 48, 54}, {-26, -29, 52, 58}, {-30, -33, 60, 66}, {-24, -27, 48, 54}, {-22, -25, 44, 50}, {-28, -31, 56, 62}, {-22, -25, 44, 50}, {-24, -27, 48, 54}, {-26, -29, 52, 58}, {-48, -24, 48, 48}};
	private SoundManager soundM;

	private void Awake ()
	{
		// For each of the gamehucmc players, loads every sprite in the folder for its character
		// and colour. Slot i then gets the sprite whose name ends in "_i", so the order follows
		// the names and not the load order. Only slots below the count of loaded sprites are
		// searched.
		int fi = 0;
		while (fi < Game_FinishJudge.gamehucmc) {
			Sprite[] pchr = Resources.LoadAll<Sprite> ("Images/gchara/player_" + Game_FinishJudge.fcharalist [fi].ToString () + "_" + Game_FinishJudge.fcolorlist [fi].ToString () + "/");
			for (int i = 0; i < pchr.Length; i++) {
				Player_Chr [fi, i] = System.Array.Find<Sprite> (pchr, (sprite) => sprite.name.Equals ("player_" + Game_FinishJudge.fcharalist [fi].ToString () + "_" + Game_FinishJudge.fcolorlist [fi].ToString () + "_" + i.ToString ()));
			}
			fi++;
		}
	}

	private void Start ()
	{
		soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager> ();
	}

	private void Update ()
	{
		// The start values lie beyond the player positions, so the first counted player sets both
		// Min and Max. If no one is counted, the centre comes out as (0, 0).
		float fbckpx1 = 500f;
		float fbckpx2 = -500f;
		float fbckpy1 = 1000f;
		float fbckpy2 = -1000f;
		
		if (Game_FinishJudge.pausef == false) {
			for (int i = 0; i < transform.childCount; i++) {
				// A dead player still counts while ply is at least -200. Height is taken as ply
				// minus 1.5 times pllandh. Example: players at plx 100 and 300 give centerx 200.
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pldead == false || transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().ply >= -200f) {
					fbckpx1 = Mathf.Min (fbckpx1, transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plx);
					fbckpx2 = Mathf.Max (fbckpx2, transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plx);
					fbckpy1 = Mathf.Min (fbckpy1, transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().ply - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pllandh * 1.5f);
					fbckpy2 = Mathf.Max (fbckpy2, transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().ply - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pllandh * 1.5f);
				}
			}
			Game_PlayerBorn.centerx = (fbckpx2 + fbckpx1) / 2;
			Game_PlayerBorn.centery = (fbckpy2 + fbckpy1) / 2;
		}
	}

	/// <summary>
	/// Setting the parent appends the new player as the last child. GetChild(id) in the other
	/// methods reaches this player only if ids are born in rising order from 0.
	/// </summary>
	public void PlayerBorn (int id)
	{
		GameObject player = Resources.Load ("Prefabs/Player") as GameObject;
		GameObject instance = Instantiate (player) as GameObject;
		instance.transform.parent = gameObject.transform;
		instance.name = "Player_" + id.ToString ();
		instance.GetComponent<Game_PlayerCtrl> ().PBorn (id);
	}

	/// <summary>
	/// Counts the living opponents of player id on lane tz, leaving out the player itself and, in
	/// modes 2 and 6, its teammates.
	/// </summary>
	public int LinePJudge (int id, int tz)
	{
		int ctrz = 0;
		int[] hitp = new int[2];
		bool fzf;
		
		for (int i = 0; i < transform.childCount; i++) {
			fzf = false;
			if (i == id)
				fzf = true;
			//JGM対戦・タッグJGM対戦時の各チーム同士の当たり判定
			if ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && i % 2 == id % 2)
				fzf = true;
			if (fzf == false && transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pldead == false) {
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz == 0f)
					hitp [0]++;
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz == 1f)
					hitp [1]++;
				// A player between lanes is counted on the lane it is moving toward: plcvz of 0 or
				// less counts as lane 0, a positive value as lane 1.
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz != 0f && transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz != 1f) {
					if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plcvz <= 0f)
						hitp [0]++;
					else
						hitp [1]++;
				}
			}
		}

		// tz must be 0 or 1, otherwise the index throws. Example: two opponents at plz 0 and one
		// at plz 0.5 with plcvz 1 give 2 for lane 0 and 1 for lane 1.
		ctrz = hitp [tz];

		return ctrz;
	}
	
	public int ThrowJudge (int id, int charan)
	{
		int thf = 1;
		float thdx;
		float thdy;
		bool fzf;
		int[] thp = new int[4];
		
		for (int i = 0; i < transform.childCount; i++) {
			fzf = false;
			if (i == id)
				fzf = true;
			//JGM対戦・タッグJGM対戦時の各チーム同士の当たり判定
			if ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && i % 2 == id % 2)
				fzf = true;
			// A target qualifies when plactn is 7 or below or 15 or above, and when its ply is no
			// higher than 1.5 times its pllandh. Character 11 skips the plactn test. Characters 6,
			// 8, 9 and 11 skip the height test and can grab an airborne target.
			if (fzf == false && (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plactn <= 7 || 15 <= transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plactn || charan == 11)
					//相手が浮いていても投げられる
					&& (charan == 6 || charan == 8 || charan == 9 || charan == 11 || (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().ply <= transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pllandh * 1.5f)))
            {
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pldead == false) {
					if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plmutdf == false) {
						// The target also needs a nonzero plhitt[1] and the same plz as the
						// thrower, so players on different lanes never grab each other.
						if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plhitt [1] != 0 && transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz == transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plz) {
							thf = transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plh;
							// thdx and thdy are the thrower's position minus the target's. Example
							// for character 0 facing 1: the window is -26 to 26 in x and -29 to 29
							// in y.
							thdx = transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plx - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plx;
							thdy = transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().ply - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().ply;
							if (thdy >= throwrange [charan, 1] && thdy <= throwrange [charan, 1] + throwrange [charan, 3]) {
								if (thf == 1) {
									if (thdx >= throwrange [charan, 0] && thdx <= throwrange [charan, 0] + throwrange [charan, 2]) {
										thp [i] = 1;
									}
								} else {
									// When facing the other way, the x window is mirrored around
									// zero. For row 11 this turns -48..0 into 0..48.
									if (thdx <= -throwrange [charan, 0] && thdx >= -throwrange [charan, 0] - throwrange [charan, 2]) {
										thp [i] = 1;
									}
								}
							}
						}
					}
				}
			}
		}

		// Returns a bitmask of throwable players, one bit per child index. Example: players 1 and
		// 3 give 2 + 8 = 10, and 0 means no one.
		return thp [0] + thp [1] * 2 + thp [2] * 4 + thp [3] * 8;
	}
	
	/// <summary>
	/// Puts player id into the thrown state with action 14 and timer 60. Action 14 falls in the
	/// range that ThrowJudge rejects, so a thrown player cannot be grabbed again except by
	/// character 11.
	/// </summary>
	public void RivalThrow (int id, float rx, float ry, int rh)
	{
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plactn = 14;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plactt = 60;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plhitt [0] = 1;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plhitt [1] = 1;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plgback = 0;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plgua = false;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plthrf = true;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plh = -rh;
		// The victim faces the thrower and is placed 16 units in front of it. Example: rx 100 with
		// rh 1 gives plx 116 and plh -1.
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plx = rx + rh * 16;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().ply = ry;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plcvx = 0;
		transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plcvy = 0;
	}

    /// <summary>
    /// Scores every living opponent by x distance plus lane gap times 48 and returns the index with
    /// the lowest score. Example: 30 apart on adjacent lanes scores 30 + 48 = 78.
    /// </summary>
    public int NearJudge(int id)
	{
		float[] dis = {1000, 1000, 1000, 1000};
		bool fzf;
		
		for (int i = 0; i < transform.childCount; i++) {
			fzf = false;
			if (i == id)
				fzf = true;
			//JGM対戦・タッグJGM対戦時の各チーム同士の当たり判定
			if ((Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) && i % 2 == id % 2)
				fzf = true;
			if (fzf == false) {
				if (transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pldead == false)
					dis [i] = Mathf.Abs (transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plx - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plx)
						+ Mathf.Abs (transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plz - transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().plz) * 48f;
			}
		}
		// Ties go to the lowest index. When every entry stays at 1000, the first check already
		// matches and 0 is returned.
		if (dis [0] == Mathf.Min (dis))
			return 0;
		if (dis [1] == Mathf.Min (dis))
			return 1;
		if (dis [2] == Mathf.Min (dis))
			return 2;
		if (dis [3] == Mathf.Min (dis))
			return 3;
		return -1;
	}

	/// <summary>
	/// Picks at random among the players, or in modes 2 and 6 the teams, that share the highest
	/// pllife. Empty slots stay at -1, so they never win while any player has life of zero or more.
	/// </summary>
	public int HPMaxJudge ()
	{
		int r = 0;
		int[] hpmaxf = {-1, -1, -1, -1};
		bool[] ff = new bool[4];
		
		for (int i = 0; i < transform.childCount; i++) {
			hpmaxf[i] = transform.GetChild (i).gameObject.GetComponent<Game_PlayerCtrl> ().pllife;
		}
		//JGM対戦・タッグJGM対戦時
		if (Game_FinishJudge.gamem == 2 || Game_FinishJudge.gamem == 6) {
			// Team totals go into slots 0 and 1. Example: lives 50, 80, 80, 20 become 130 and 100,
			// so 0 is returned.
			hpmaxf[0] += hpmaxf[2];
			hpmaxf[1] += hpmaxf[3];
			hpmaxf[2] = -1;
			hpmaxf[3] = -1;
		}
		for (int i = 0; i < transform.childCount; i++) {
			ff [i] = (hpmaxf [i] == Mathf.Max (hpmaxf));
		}
		// Random.Range with int arguments excludes 4, so r runs from 0 to 3. Draws repeat until
		// they land on a flagged slot. Example: lives 50, 80, 80, 20 outside team modes return 1
		// or 2 with equal odds.
		do {
			r = Random.Range (0, 4);
		} while (ff [r] != true);

		return r;
	}
	
	/// <summary>
	/// Kills player id at once: life drops to 0, guard is cleared and the player gets an upward
	/// velocity of 5. The pldead check makes a second call do nothing, so the sound plays only
	/// once.
	/// </summary>
	public void HPMinDead (int id)
	{
		if (transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().pldead == false) {
            transform.GetChild(id).gameObject.GetComponent<Game_PlayerCtrl>().pllife = 0;
			transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().pldead = true;
			transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plgua = false;
			transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plcvx = 0;
			transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plcvy = 5f;
			transform.GetChild (id).gameObject.GetComponent<Game_PlayerCtrl> ().plcvz = 0;
			// Marks this player with 2 in the shared list that Game_FinishJudge holds.
			Game_FinishJudge.fpdeadlist [id] = 2;
			soundM.sePlay (25, 0.375f * Title_ButtonCtrl.sevol);
		}
	}
}
