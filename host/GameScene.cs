// The start program's game scene (the bout) and its prefabs, read from the scripts.
using System.Linq;
using UnityEngine;

public partial class GameHost
{
	/// <summary>The nine pad buttons of a touch device, in Game_GetButton's column order, each on its own layer from 8.</summary>
	static readonly string[] pad = { "Pad_Up", "Pad_Down", "Pad_Left", "Pad_Right", "Pad_Large", "Pad_Small", "Pad_Guard", "Pad_BStep", "Pad_Pause" };
	/// <summary>
	/// Row i holds the x and y of pad[i], so Pad_Up sits at (-1.5, -0.55) and Pad_Pause at (0,
	/// -1.05).
	/// </summary>
	static readonly float[,] padAt = { { -1.5f, -0.55f }, { -1.5f, -1.05f }, { -1.8f, -0.8f }, { -1.2f, -0.8f },
		{ 1.6f, -0.65f }, { 1.3f, -0.95f }, { 1.0f, -0.65f }, { 0.7f, -0.95f }, { 0f, -1.05f } };

	/// <summary>Prefabs/Player and Prefabs/Effect: 0.015 world units to a pixel of the fighters' boxes.</summary>
	static void RegisterPrefabs()
	{
		// Scaled to 0.015, so a fighter box of 100 pixels spans 1.5 world units. The ShotR child
		// is attached with its own collider and Game_ShotFind, keeping its local position under
		// that scale.
		GameObject player = new GameObject("Player", true) { tag = "Chara" };
		player.transform.localScale = new Vector3(0.015f, 0.015f, 1f);
		player.AddComponent<Game_PlayerCtrl>();
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<BoxCollider2D>();
		GameObject shot = new GameObject("ShotR", true);
		shot.transform.SetParent(player.transform, false);
		shot.AddComponent<BoxCollider2D>();
		shot.AddComponent<Game_ShotFind>();
		Resources.prefabs["Prefabs/Player"] = player;

		GameObject effect = new GameObject("Effect", true) { tag = "Effect" };
		effect.transform.localScale = new Vector3(0.015f, 0.015f, 1f);
		effect.AddComponent<Game_EffectCtrl>();
		effect.AddComponent<SpriteRenderer>();
		effect.AddComponent<BoxCollider2D>();
		Resources.prefabs["Prefabs/Effect"] = effect;
	}

	/// <summary>The art folders the bout loads from, as blank sprites named as the scripts look them up.</summary>
	static void RegisterGameArt()
	{
		// Eight backgrounds, game_backg_0 to _7. Images/other holds 44 icons_0 sprites, 5 icons_2
		// sprites and 6 guages sprites.
		Resources.AddSprites("Images/backg", Enumerable.Range(0, 8).Select(i => "game_backg_" + i));
		Resources.AddSprites("Images/other", Enumerable.Range(0, 44).Select(i => "icons_0_" + i)
			.Concat(Enumerable.Range(0, 5).Select(i => "icons_2_" + i)).Concat(Enumerable.Range(0, 6).Select(i => "guages_" + i)));
		// There is one folder per fighter and colour, 11 by 4, each with 39 frames. For example, c
		// 3 and col 2 give Images/gchara/player_3_2 holding player_3_2_0 to player_3_2_38.
		for (int c = 0; c < 11; c++)
			for (int col = 0; col < 4; col++)
				Resources.AddSprites("Images/gchara/player_" + c + "_" + col, Enumerable.Range(0, 39).Select(i => "player_" + c + "_" + col + "_" + i));
		Resources.AddSprites("Images/gchara/combos", Enumerable.Range(0, 19).Select(i => "combos_" + i));
		(string name, int count)[] effects = { ("exp", 10), ("hprec", 1), ("sword", 3), ("katana", 4), ("punch", 6), ("spilithand", 1), ("slash", 5),
			("wave", 9), ("plant", 1), ("steamgun", 1), ("swordshot", 1), ("spaceslash", 5), ("ivy", 1), ("stone", 3), ("flubshield", 1),
			("needle", 3), ("darkslash", 2), ("tackle", 1), ("ice", 3) };
		// Each effect name expands to name_0 up to its count less one, so exp gives exp_0 to exp_9
		// and hprec gives only hprec_0.
		Resources.AddSprites("Images/gchara/effects", effects.SelectMany(e => Enumerable.Range(0, e.count).Select(i => e.name + "_" + i)));
	}

	void Game()
	{
		Game_GetButton buttons = Make("GetButton").AddComponent<Game_GetButton>();
		Picture(Make("backg"), "game_backg").gameObject.AddComponent<Game_FinishJudge>();
		// Mask i holds only bit 8+i, matching the layer each pad button gets below. Pad_Large, i
		// 4, gets 1<<12, which is 4096.
		buttons.ckLM = pad.Select((n, i) => (LayerMask)(1 << (8 + i))).ToArray();
		for (int i = 0; i < pad.Length; i++)
		{
			GameObject b = Make(pad[i], padAt[i, 0], padAt[i, 1]);
			b.layer = 8 + i;
			Picture(b, "gpad_" + i);
			b.AddComponent<BoxCollider2D>().size = new Vector2(0.28f, 0.28f);
			b.AddComponent<GPadErase>();
		}
		Make("PlayerParent").AddComponent<Game_PlayerBorn>();
		Make("EffectParent").AddComponent<Game_EffectBorn>();
		Make("FieldCtrl").AddComponent<Game_FieldCtrl>();
		Label("Referee", 0f, 0.3f);
		Label("Round", 0f, 0.85f);
		// The pause text exists from the start but stays hidden until something enables it.
		Label("Pause", 0f, 0f, "ポーズ").enabled = false;
		for (int n = 0; n < 4; n++)
		{
			// All four status panels start at the same spot, (0, 1.08). Game_StatusCtrl is added
			// only after the icon, HP and MP children exist under the panel.
			GameObject status = Make("Status_" + n, 0f, 1.08f);
			Picture(status, "status");
			foreach (string part in new[] { "Icon0_", "Icon1_", "HP0_", "HP1_" }) Make(part + n, 0f, 0f, status.transform).AddComponent<SpriteRenderer>();
			Picture(Make("MP1_" + n, 0f, -0.08f, status.transform), "guage_mp");
			status.AddComponent<Game_StatusCtrl>();
		}
	}
}
