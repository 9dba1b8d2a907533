// The start program's menu scenes, read from their scripts.
using System;
using System.Linq;
using UnityEngine;

public partial class GameHost
{
	/// <summary>The slot tags 0 to 7 that every menu script reads; Button_OK is the way back.</summary>
	static readonly string[] SlotTags = { "Button_Kachinuki", "Button_Practice", "Button_Group", "Button_Tournament", "Button_Option", "Button_SNext", "Button_SPrev", "Button_SPlay" };

	/// <summary>Where slot i sits: two columns, four rows.</summary>
	static float SlotX(int i) => i % 2 == 0 ? -0.7f : 0.7f;
	static float SlotY(int i) => 0.8f - i / 2 * 0.45f;

	/// <summary>A menu: its controller on the background, slot buttons 0 to n-1 (named by their tag unless told otherwise) and OK at the bottom right.</summary>
	static T Menu<T>(int slots, Func<int, string> name = null) where T : Component, new()
	{
		T c = Controller<T>();
		for (int i = 0; i < slots; i++) Button(SlotTags[i], SlotX(i), SlotY(i), name?.Invoke(i));
		Button("Button_OK", 1.3f, -0.9f);
		return c;
	}

	/// <summary>An inspector sprite array of blank placeholders named field_index, for arrays the script leaves unmade.</summary>
	static Sprite[] Blanks(string field, int n) => Enumerable.Range(0, n).Select(i => new Sprite(field + "_" + i)).ToArray();

	void PracSel() => Menu<PracSel_ButtonCtrl>(4);

	void TourSel() => Menu<TourSel_ButtonCtrl>(2);

	void ZankiSel() => Menu<ZankiSel_ButtonCtrl>(3);

	void AreaSel() => Menu<AreaSel_ButtonCtrl>(8, i => "Area_" + i);

	void VSRes()
	{
		Controller<VSRes_ButtonCtrl>();
		for (int r = 1; r <= 4; r++)
		{
			for (int c = 1; c <= 4; c++) Label(r + "VS" + c, -1.5f + 0.45f * c, 1f - 0.4f * r);
			Label(r + "Win", 0.9f, 1f - 0.4f * r);
			Label(r + "Lose", 1.4f, 1f - 0.4f * r);
		}
	}

	void PlCnSel()
	{
		Menu<PlCnSel_ButtonCtrl>(4, i => "Button_" + (i + 1) + "Player");
		for (int i = 1; i < 4; i++) Label((i + 1) + "Player", SlotX(i), SlotY(i), (i + 1) + " players");
		Label("Caution", -0.4f, -0.9f);
	}

	void ComSel()
	{
		Menu<ComSel_ButtonCtrl>(4, i => "Button_" + i + "Com");
		for (int i = 0; i < 4; i++) Label(i + "Com", SlotX(i), SlotY(i), "+" + i + " COM");
	}

	void TagSel()
	{
		Controller<TagSel_ButtonCtrl>();
		for (int t = 1; t <= 4; t++)
		{
			float x = 0.9f * t - 2.25f;
			Button(null, x, 0.5f, "Button_" + t + "T");
			if (t > 2) Label(t + "T_NC", x, 0.5f, "TEAM " + t);
			Label(t + "TP", x, 0.1f);
			Label(t + "TB", x, -0.2f);
		}
		Button("Button_OK", 1.3f, -0.9f);
	}

	void CharaSel()
	{
		Controller<CharaSel_ButtonCtrl>().icChr = Blanks("icChr", 22);
		for (int i = 0; i < 11; i++) Button(null, i < 6 ? 0.5f * i - 1.25f : 0.5f * i - 4f, i < 6 ? 0.6f : 0.1f, "Icon_" + i, 0.4f, 0.4f);
		for (int i = 0; i < 4; i++)
		{
			Label((i + 1) + "P", 0.9f * i - 1.35f, -0.35f);
			Label((i + 1) + "B", 0.9f * i - 1.35f, -0.6f);
		}
		Button("Button_OK", 1.3f, -0.9f);
	}

	/// <summary>readyi shows two fighters, readyii and readyiii four: fighters Icon_0.., their player marks Icon_4.., names 1P..; a click anywhere skips.</summary>
	void Ready(string scene)
	{
		Controller<Ready_ButtonCtrl>().icChr = Blanks("icChr", 49);
		Label("BattleNum", 0f, 0.9f);
		int n = scene == "readyi" ? 2 : 4;
		for (int a = 0; a < n; a++)
		{
			float x = 0.9f * a - 0.45f * (n - 1);
			Picture(Make("Icon_" + a, x, 0.35f), "icon");
			Picture(Make("Icon_" + (a + 4), x, -0.15f), "mark");
			Label((a + 1) + "P", x, -0.5f);
		}
	}

	void Option()
	{
		Menu<Option_ButtonCtrl>(8);
		string[] levels = { "CPULevel", "HPLevel", "BGMVolume", "SEVolume" };
		for (int i = 0; i < 4; i++) Label(levels[i], SlotX(i), SlotY(i));
		Label("SoundTest", -0.4f, -0.9f, "音楽を停止");
	}

	void Howto()
	{
		Controller<Howto_ButtonCtrl>();
		Label("Howto", 0f, 0.9f);
		Label("Summary", 0f, 0f);
	}
}
