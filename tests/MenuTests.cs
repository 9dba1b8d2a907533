/*
 * Walks the menus from the mode select by clicking named colliders. It checks the static fields
 * each screen writes in Game_FinishJudge and CharaSel_ButtonCtrl, the scene each button leads to,
 * and what the ready screens show. Go passes every arrival to OnScreenApart, so each menu passed
 * on the way is also checked for colliders off the screen or overlapping. Many tests first set
 * static fields to marker values such as 9, true or 5, so a passing assertion shows the screen
 * wrote the field. The small helpers read a named object's text, sprite name or enabled flag.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using G = Game_FinishJudge;

/// <summary>The menu screens after the mode select, run through the host's scenes from the logo.</summary>
public class MenuTests
{
	public MenuTests() => Array.Clear(G.plchn);

	/// <summary>From the mode select, clicks each target in turn; a click that leaves its scene waits until the next one has started.</summary>
	static Play Go(string route, bool touch = false) => Go(Play.ModeSel(touch), route);

	/// <summary>
	/// OnScreenApart runs after every hop, including the scene where the route ends.
	/// </summary>
	static Play Go(Play p, string route) => p.Route(route, OnScreenApart);

	/// <summary>Every menu's colliders lie on the screen and none overlaps another.</summary>
	static void OnScreenApart(string scene)
	{
		// The bout and tournament scenes are exempt; only menus are held to the layout rule.
		if (scene == "game" || scene == "tournament") return;
		// Takes the world rectangle of every BoxCollider2D on objects not marked destroyed; the
		// screen is taken as x from -1.8 to 1.8 and y from -1.1 to 1.1.
		Rect[] r = Engine.objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<BoxCollider2D>()).Select(b => b.WorldRect()).ToArray();
		for (int i = 0; i < r.Length; i++)
		{
			Assert.True(r[i].xMin >= -1.8f && r[i].xMax <= 1.8f && r[i].yMin >= -1.1f && r[i].yMax <= 1.1f, scene + ": a collider off the screen");
			// Each pair is compared once, with j starting at i + 1, so four colliders give six
			// overlap checks.
			for (int j = i + 1; j < r.Length; j++) Assert.False(r[i].Overlaps(r[j]), scene + ": colliders overlap");
		}
	}

	static string Text(string name) => Play.Text(name);
	static string Sprite(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name;
	static bool TextOn(string name) => GameObject.Find(name).GetComponent<Text>().enabled;
	static bool BoxOn(string name) => GameObject.Find(name).GetComponent<BoxCollider2D>().enabled;
	/// <summary>
	/// Repeats the same click n times, used to cycle a setting or move a human between teams.
	/// </summary>
	static void Clicks(Play p, string target, int n) => p.Do(Enumerable.Repeat("click " + target, n).ToArray());
	/// <summary>
	/// Passes when the first n entries are 0 to n-1 in any order; for n = 11 every fighter appears
	/// exactly once.
	/// </summary>
	static void AssertPermutation(int n, int[] list) => Assert.Equal(Enumerable.Range(0, n), list.Take(n).OrderBy(x => x));

	/// <summary>A ready screen: fighter icon colour * 11 + fighter (the colour counts earlier slots on the same fighter), mark 44 + player, name.</summary>
	static void AssertFighters(int n)
	{
		int[] f = G.fcharalist;
		for (int a = 0; a < n; a++)
		{
			// With fcharalist starting 7, 7, slot 1 counts one earlier 7 and expects icChr_18,
			// slot 0 expects icChr_7.
			Assert.Equal("icChr_" + (11 * f.Take(a).Count(c => c == f[a]) + f[a]), Sprite("Icon_" + a));
			// The mark sprite is 44 plus fpfluglist, so a CPU with flag 4 shows icChr_48.
			Assert.Equal("icChr_" + (44 + G.fpfluglist[a]), Sprite("Icon_" + (a + 4)));
			// Name labels count from 1: slot 0 is shown in 1P.
			Assert.Equal(CharaSel_ButtonCtrl.b_cname[f[a]], Text(a + 1 + "P"));
		}
	}

	[Theory]
	[InlineData("Button_Kachinuki", "plcnsel", 1, 9)]
	[InlineData("Button_Practice", "plcnsel", 2, 4)]
	[InlineData("Button_Group", "charasel", 3, 2)]
	[InlineData("Button_Tournament", "vsres", 9, 9)]
	[InlineData("Button_OK", "modesel", 9, 9)]
	public void PracSelSetsTheModeItLeadsTo(string button, string scene, int gamem, int fighters)
	{
		// The fields are set to 9 and tagpalf to true except slot 0, so every asserted value must
		// have been written by the practice select.
		G.gamem = G.gamehuc = G.gamehucmc = 9;
		Array.Fill(CharaSel_ButtonCtrl.tagpalf, true);
		CharaSel_ButtonCtrl.tagpalf[0] = false;
		Assert.Equal(scene, Go("Button_Practice " + button).Scene);
		Assert.Equal((gamem, fighters), (G.gamem, G.gamehucmc));
		// Only the row with gamem 3 sets one human and marks tagpalf slot 0 alone. The other rows
		// keep gamehuc at 9 and mark slots 1 to 3 instead.
		bool training = gamem == 3;
		Assert.Equal(training ? 1 : 9, G.gamehuc);
		Assert.Equal(new[] { training, !training, !training, !training }, CharaSel_ButtonCtrl.tagpalf);
	}

	[Fact]
	public void VSResShowsTheRecordAndAnyClickReturns()
	{
		// Cell a holds a, so each shown label depends on which cells the screen reads.
		for (int a = 0; a < 16; a++) VSRes_ButtonCtrl.vsres[a] = a;
		Play p = Go("Button_Practice Button_Tournament");
		Assert.Equal("06", Text("2VS3"));
		Assert.Equal("22", Text("2Win"));
		Assert.Equal("32", Text("3Lose"));
		// A bare click leaves the record screen, and pracsel is current 47 frames later.
		Assert.Equal("pracsel", p.Do("click", "run 47").Scene);
	}

	[Theory]
	[InlineData("Button_Practice Button_Kachinuki", "Button_1Player", "comsel", 1)]
	[InlineData("Button_Practice Button_Kachinuki", "Button_4Player", "charasel", 4)]
	[InlineData("Button_Practice Button_Practice", "Button_2Player", "tagsel", 2)]
	[InlineData("Button_Group", "Button_2Player", "zankisel", 2)]
	[InlineData("Button_Tournament Button_Kachinuki", "Button_3Player", "charasel", 3)]
	[InlineData("Button_Tournament Button_Practice", "Button_1Player", "tagsel", 1)]
	public void PlCnSelSetsTheHumansAndBranchesByMode(string route, string button, string scene, int humans)
	{
		// tagpalf[3] starts true so the charasel rows can show it is cleared; there gamehucmc is 2
		// unless four humans play.
		CharaSel_ButtonCtrl.tagpalf[3] = true;
		Assert.Equal(scene, Go(route + " " + button).Scene);
		Assert.Equal(humans, G.gamehuc);
		if (scene == "charasel") Assert.Equal((false, humans == 4 ? 4 : 2), (CharaSel_ButtonCtrl.tagpalf[3], G.gamehucmc));
	}

	[Theory]
	[InlineData(false, "Button_Practice Button_Kachinuki", "", "ゲームパッドが必要")]
	[InlineData(false, "Button_Group", "34", "ゲームパッドが必要")]
	[InlineData(true, "Button_Practice Button_Kachinuki", "234", "ＰＣ版のみ")]
	public void PlCnSelTurnsOffThePlayerCountsItCannotPlay(bool touch, string route, string off, string caution)
	{
		Play p = Go(route, touch);
		Assert.Contains(caution, Text("Caution"));
		// Player counts 2 to 4 are checked; a count listed in off must have both its label and its
		// button disabled.
		for (int n = 2; n <= 4; n++)
		{
			bool on = !off.Contains(n.ToString());
			Assert.Equal((on, on), (TextOn(n + "Player"), BoxOn("Button_" + n + "Player")));
		}
		// When any count is off, clicking 4Player leaves the scene at plcnsel; with none off it
		// reaches charasel.
		Assert.Equal(off == "" ? "charasel" : "plcnsel", Go(p, "Button_4Player").Scene);
	}

	[Theory]
	[InlineData("Button_1Player", "0", "Button_1Com", 2)]
	[InlineData("Button_2Player", "3", "Button_0Com", 2)]
	[InlineData("Button_3Player", "23", "Button_1Com", 4)]
	public void ComSelAddsCpuFightersUpToFour(string players, string off, string pick, int fighters)
	{
		CharaSel_ButtonCtrl.tagpalf[0] = true;
		Play p = Go("Button_Practice Button_Kachinuki " + players);
		// The CPU counts on offer depend on the humans. With three humans, 2Com and 3Com are off,
		// so four fighters is the most.
		for (int n = 0; n < 4; n++)
		{
			bool on = !off.Contains(n.ToString());
			Assert.Equal((on, on), (TextOn(n + "Com"), BoxOn("Button_" + n + "Com")));
		}
		// Clicks the first disabled button, which must change nothing, then the real pick.
		Assert.Equal("charasel", Go(p, "Button_" + off[0] + "Com " + pick).Scene);
		Assert.Equal((fighters, false), (G.gamehucmc, CharaSel_ButtonCtrl.tagpalf[0]));
	}

	[Theory]
	[InlineData("Button_Kachinuki", 3)]
	[InlineData("Button_Practice", 5)]
	[InlineData("Button_Group", 7)]
	public void ZankiSelGivesBothSidesTheLives(string button, int lives)
	{
		// Each lives button gives both sides the same count: 3, 5 or 7.
		Assert.Equal("areasel", Go("Button_Group Button_1Player " + button).Scene);
		Assert.Equal(new[] { lives, lives }, G.plznk);
	}

	[Theory]
	[InlineData("Button_Kachinuki", 5, 2)]
	[InlineData("Button_Practice", 6, 4)]
	public void TourSelPicksTheTournamentKind(string button, int gamem, int fighters)
	{
		Assert.Equal("plcnsel", Go("Button_Tournament " + button).Scene);
		Assert.Equal((gamem, fighters), (G.gamem, G.gamehucmc));
	}

	[Theory]
	[InlineData("Button_Practice Button_OK", "modesel")]
	[InlineData("Button_Tournament Button_OK", "modesel")]
	[InlineData("Button_Practice Button_Kachinuki Button_OK", "pracsel")]
	[InlineData("Button_Group Button_OK", "modesel")]
	[InlineData("Button_Tournament Button_Practice Button_OK", "toursel")]
	[InlineData("Button_Practice Button_Kachinuki Button_1Player Button_OK", "plcnsel")]
	[InlineData("Button_Group Button_1Player Button_OK", "plcnsel")]
	[InlineData("Button_Practice Button_Practice Button_1Player Button_OK", "plcnsel")]
	[InlineData("Button_Kachinuki Button_OK", "modesel")]
	[InlineData("Button_Practice Button_Group Button_OK", "pracsel")]
	[InlineData("Button_Practice Button_Kachinuki Button_4Player Button_OK", "plcnsel")]
	[InlineData("Button_Practice Button_Practice Button_1Player Button_1T Button_OK", "tagsel")]
	[InlineData("Button_Group Button_1Player Button_Kachinuki Button_OK", "zankisel")]
	[InlineData("Button_Practice Button_Group Icon_0 Icon_0 Button_OK", "charasel")]
	public void OkGoesBackTheWayThatLedHere(string route, string scene)
	{
		// Button_OK goes back one screen along the path taken, so plcnsel returns to pracsel,
		// toursel or modesel depending on how it was reached.
		Assert.Equal(scene, Go(route).Scene);
	}

	[Fact]
	public void TagSelPutsEachHumanInATeam()
	{
		Play p = Go("Button_Practice Button_Practice Button_2Player");
		Assert.Equal("１Ｐ", Text("1TP"));
		// With two humans, the 3T and 4T labels and buttons are off.
		Assert.False(TextOn("3T_NC") || TextOn("4T_NC") || BoxOn("Button_3T") || BoxOn("Button_4T"));
		// A click on 1T places 2P at 1TB, and OK then empties 1TB again.
		p.Do("click Button_1T");
		Assert.Equal("２Ｐ", Text("1TB"));
		p.Do("click Button_OK");
		Assert.Equal("", Text("1TB"));
		// Two clicks on 2T leave 2P at 1TP and 1P at 2TP.
		p.Do("click Button_2T", "click Button_2T");
		Assert.Equal(("２Ｐ", "１Ｐ"), (Text("1TP"), Text("2TP")));
		Assert.Equal("charasel", Go(p, "Button_1T").Scene);
		// pltgn holds each human's team index from 0: 1P, shown under team 2, is 1, and 2P is 0.
		Assert.Equal(new[] { 1, 0 }, G.pltgn.Take(2));
		Assert.Equal(new[] { true, true, false, false }, CharaSel_ButtonCtrl.tagpalf);
	}

	[Fact]
	public void TagSelMovesAHumanOffAFullTeamAndRefusesToFillIt()
	{
		Play p = Go("Button_Tournament Button_Practice Button_4Player");
		// Four clicks on 2T leave 1P and 2P in team 2 and 3P at 1TP.
		Clicks(p, "Button_2T", 4);
		Assert.Equal(("１Ｐ", "２Ｐ", "３Ｐ"), (Text("2TP"), Text("2TB"), Text("1TP")));
		// A further 2T click while team 2 is full leaves 2P at 2TB, 3P at 1TP, and pltgn[2] at 0.
		p.Do("click Button_2T");
		Assert.Equal(("２Ｐ", "３Ｐ", 0), (Text("2TB"), Text("1TP"), G.pltgn[2]));
		p.Do("click Button_3T", "click Button_3T");
		Assert.Equal(("３Ｐ", "４Ｐ"), (Text("3TP"), Text("1TP")));
		Assert.Equal("charasel", Go(p, "Button_1T").Scene);
		// Final team indexes are 1P and 2P in 1, 3P in 2 and 4P in 0.
		Assert.Equal(new[] { 1, 1, 2, 0 }, G.pltgn);
		Assert.Equal(new[] { false, false, true, true }, CharaSel_ButtonCtrl.tagpalf);
	}

	[Fact]
	public void TrainingPicksYouThenTheDummyAndStepsBack()
	{
		Play p = Go("Button_Practice Button_Group");
		Assert.Equal(("icChr_11", "ヒトシ　"), (Sprite("Icon_0"), Text("1P")));
		// As in Pick, the first click on Icon_2 moves the selection there and the second confirms
		// fighter 2, after which the dummy's row 1B is filled.
		p.Do("click Icon_2");
		Assert.Equal(("icChr_0", "icChr_13", "ミハル　"), (Sprite("Icon_0"), Sprite("Icon_2"), Text("1P")));
		p.Do("click Icon_2");
		Assert.Equal("ヒトシ　", Text("1B"));
		// OK during the dummy's pick empties 1B but keeps fighter 2 highlighted, so one click on
		// Icon_2 confirms it again.
		p.Do("click Icon_5", "click Button_OK");
		Assert.Equal(("", "icChr_13", "icChr_5"), (Text("1B"), Sprite("Icon_2"), Sprite("Icon_5")));
		p.Do("click Icon_2");
		Assert.Equal(("ムスブ　", "icChr_16"), (Text("1B"), Sprite("Icon_5")));
		// Icon_5 confirms the dummy and Area_3 picks the stage; plchn[0] and plchn[4] hold the two
		// picks.
		Assert.Equal("readyi", Go(p, "Icon_5 Area_3").Scene);
		Assert.Equal((2, 5, 3), (G.plchn[0], G.plchn[4], G.area));
		Assert.Equal(new[] { 2, 5, 0, 4 }, G.fcharalist.Take(2).Concat(G.fpfluglist.Take(2)));
		AssertFighters(2);
	}

	[Fact]
	public void ThreeHumansThenTheLoneOnesPartnerFightTwoOnTwo()
	{
		Play p = Go("Button_Practice Button_Practice Button_3Player Button_1T Button_1T Button_2T");
		Assert.Equal(new[] { false, false, true, false }, CharaSel_ButtonCtrl.tagpalf);
		// Each human confirms with two clicks: 1P picks fighter 1, 2P fighter 2 and 3P fighter 3.
		p.Do("click Icon_1", "click Icon_1", "click Icon_2", "click Icon_2", "click Icon_3", "click Icon_3");
		Assert.Equal(("ミハル　", "ヒトシ　", "", ""), (Text("2P"), Text("3B"), Text("1B"), Text("4P")));
		// OK takes back 3P's pick, so 3P confirms fighter 3 with a single click.
		p.Do("click Button_OK");
		Assert.Equal(("", "icChr_14"), (Text("3B"), Sprite("Icon_3")));
		p.Do("click Icon_3");
		// The lone human's CPU partner then picks fighter 10 with two clicks and stores it at
		// plchn[6].
		Assert.Equal("readyiii", Go(p, "Icon_10 Icon_10 Area_0").Scene);
		Assert.Equal(new[] { 1, 2, 3, 0, 0, 0, 10, 0 }, G.plchn);
		// Teammates sit two slots apart: 1P (fighter 1) in slot 0 and 3P (fighter 3) in slot 1,
		// then 2P (fighter 2) in slot 2 and the CPU partner (fighter 10) in slot 3. fpfluglist 0,
		// 2, 1, 4 gives who plays each slot.
		Assert.Equal(new[] { 1, 3, 2, 10, 0, 2, 1, 4 }, G.fcharalist.Concat(G.fpfluglist));
		Assert.Equal((0, 1, 0), (G.ftourteam[0], G.ftourteam[1], G.area));
		AssertFighters(4);
	}

	[Fact]
	public void OnePlayerModeDrawsElevenOpponentsAndReadyiLoadsTheBoutAfter360Frames()
	{
		// stage starts at 5, so its reset to 0 is visible.
		G.stage = 5;
		Play p = Go("Button_Kachinuki Icon_4 Icon_4");
		Assert.Equal("readyi", p.Scene);
		// Eleven opponents are drawn in random order, each a CPU with flag 4.
		AssertPermutation(11, G.charalist);
		Assert.All(G.pfluglist.Take(11), f => Assert.Equal(4, f));
		Assert.Equal(("１回戦", 0), (Text("BattleNum"), G.stage));
		Assert.Equal(new[] { 4, G.charalist[0] }, G.fcharalist.Take(2));
		// The area is looked up from the first opponent's fighter number in a fixed table of
		// eleven entries.
		Assert.Equal(new[] { 1, 3, 2, 5, 0, 4, 7, 1, 5, 0, 6 }[G.charalist[0]], G.area);
		AssertFighters(2);
		Assert.Contains("bgm: bgm_1 volume 0.5", p.Show("SoundManager"));
		// readyi waits 360 frames: after 359 it is still shown, and the 360th loads the bout.
		Assert.Equal("readyi", p.Do("run 359").Scene);
		Assert.Equal("game", p.Do("run 1").Scene);
	}

	[Fact]
	public void TwoHumansOnOneFighterWearTwoColours()
	{
		// Icon_7 is clicked four times, two clicks for each human, so both play fighter 7 with
		// flags 0 and 1.
		Assert.Equal("readyi", Go("Button_Practice Button_Kachinuki Button_2Player Button_0Com Icon_7 Icon_7 Icon_7 Icon_7 Area_1").Scene);
		Assert.Equal(new[] { 7, 7, 0, 1 }, G.fcharalist.Take(2).Concat(G.fpfluglist.Take(2)));
		Assert.Equal(("icChr_7", "icChr_18", 1), (Sprite("Icon_0"), Sprite("Icon_1"), G.area));
		AssertFighters(2);
	}

	[Fact]
	public void FreeForAllOfThreeShowsReadyiiAndAClickLoadsTheBout45FramesLater()
	{
		// Three fighters lead to readyii; a bare click there loads the bout 45 frames later.
		Play p = Go("Button_Practice Button_Kachinuki Button_1Player Button_2Com Icon_0 Area_4");
		Assert.Equal(("readyii", 4), (p.Scene, G.area));
		Assert.Equal(new[] { 0, 4, 4 }, G.fpfluglist.Take(3));
		AssertFighters(3);
		Assert.Equal("readyii", p.Do("click", "run 44").Scene);
		Assert.Equal("game", p.Do("run 1").Scene);
	}

	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 1)]
	public void LivesModeDrawsTwoRostersOfDistinctFighters(int humans, int rival)
	{
		Play p = Go("Button_Group Button_" + humans + "Player Button_Group Area_5");
		Assert.Equal(("readyi", 5, 0), (p.Scene, G.area, G.stage));
		for (int g = 0; g < 2; g++)
		{
			// Each side's seven-fighter roster has no repeats: side 0 is charalist 0 to 6 and side
			// 1 is 7 to 13. Side 1 has flag 4 (CPU) with one human and flag 1 with two.
			Assert.Equal(7, G.charalist.Skip(g * 7).Take(7).Distinct().Count());
			Assert.All(G.pfluglist.Skip(g * 7).Take(7), f => Assert.Equal(g == 0 ? 0 : rival, f));
		}
		Assert.Equal("７　－　７", Text("BattleNum"));
		// The first bout uses the last entry of each roster, charalist[6] and charalist[13].
		Assert.Equal(new[] { G.charalist[6], G.charalist[13] }, G.fcharalist.Take(2));
		AssertFighters(2);
	}

	[Fact]
	public void TournamentSeatsTheHumansAndDrawsDistinctCpus()
	{
		Play p = Go("Button_Tournament Button_Kachinuki Button_2Player Icon_3 Icon_3 Icon_3 Icon_3 Area_6");
		Assert.Equal(("tournament", 6, 0), (p.Scene, G.area, G.stage));
		// Both humans chose fighter 3 and sit in seats 0 and 1 with flags 0 and 1; the other six
		// seats have flag 4.
		Assert.Equal(new[] { 3, 3, 0, 1, 4, 4, 4, 4, 4, 4 }, G.charalist.Take(2).Concat(G.pfluglist.Take(8)));
		// The six CPU fighters differ from one another and from fighter 3.
		Assert.Equal(6, G.charalist.Skip(2).Take(6).Where(c => c != 3).Distinct().Count());
		// toursort is a seating order over 8 entries, and every tourrank starts at 7.
		AssertPermutation(8, G.toursort);
		Assert.All(G.tourrank, r => Assert.Equal(7, r));
	}

	[Fact]
	public void TagTournamentPairsTheHumanWithAPartnerAndFillsSevenCpuTeams()
	{
		Play p = Go("Button_Tournament Button_Practice Button_1Player Button_1T Icon_2 Icon_2 Icon_9 Icon_9 Area_2");
		Assert.Equal(("tournament", 2), (p.Scene, G.area));
		// The human's fighter 2 is in charalist[0] and the partner's fighter 9 in charalist[8];
		// every entry after the first has flag 4.
		Assert.Equal((2, 9, 0), (G.charalist[0], G.charalist[8], G.pfluglist[0]));
		Assert.All(G.pfluglist.Skip(1), f => Assert.Equal(4, f));
		AssertPermutation(8, G.toursort);
		Assert.All(G.tourrank, r => Assert.Equal(7, r));
	}

	[Fact]
	public void OptionCyclesTheLevelsAndOkSavesThemForTheNextRun()
	{
		Play p = Go("Button_Option");
		Assert.Contains("bgm: silent", p.Show("SoundManager"));
		Assert.Equal(("ＣＯＭレベル　　　　優しい", "体力本数　　　　　　２本", "音楽音量　　　　　　普通", "効果音音量　　　　　普通"),
			(Text("CPULevel"), Text("HPLevel"), Text("BGMVolume"), Text("SEVolume")));
		// The clicks cycle each setting: CPU level twice, HP four times, music once and effects
		// three times, reaching the values saved below.
		Clicks(p, "Button_Kachinuki", 2);
		Clicks(p, "Button_Practice", 4);
		Clicks(p, "Button_Group", 1);
		Clicks(p, "Button_Tournament", 3);
		Assert.Equal(("ＣＯＭレベル　　　　厳しい", "体力本数　　　　　　１本", "音楽音量　　　　　　大きい", "効果音音量　　　　　小さい"),
			(Text("CPULevel"), Text("HPLevel"), Text("BGMVolume"), Text("SEVolume")));
		Assert.Equal("modesel", Go(p, "Button_OK").Scene);
		// The saved lines are sorted before comparing, so the order they were written in does not
		// matter.
		Assert.Equal(new[] { "BGMVolume=3", "CPULevel=2", "HPLevel=0", "SEVolume=1" }, File.ReadAllLines(p.Prefs).OrderBy(l => l));
		// The four levels are set to 9 so that reloading shows the title reads them back from the
		// file.
		Title_ButtonCtrl.cpulevel = Title_ButtonCtrl.hplevel = Title_ButtonCtrl.bgmvol = Title_ButtonCtrl.sevol = 9;
		Play again = Play.Title(prefs: p.Prefs);
		Assert.Equal((2, 0, 3, 1), (Title_ButtonCtrl.cpulevel, Title_ButtonCtrl.hplevel, Title_ButtonCtrl.bgmvol, Title_ButtonCtrl.sevol));
		// Effects level 1 plays the title's effects at 0.375, and music level 3 plays the mode
		// select's music at 0.75.
		Assert.Contains("se_25@0.375 se_26@0.375", again.Show("SoundManager"));
		Assert.Contains("bgm: bgm_0 volume 0.75 loop", again.Do("click", "run 47").Show("SoundManager"));
	}

	[Fact]
	public void SoundTestMovesAndPlaysMusicThenEffects()
	{
		Play p = Go("Button_Option");
		// The list starts on the stop entry and wraps at both ends. One SPrev reaches the last
		// effect, se_26. Sixteen SNext from there pass the stop entry and reach bgm_14. The next
		// entry is se_0, and sixteen SPrev from se_0 land back on stop.
		p.Do("click Button_SPrev", "click Button_SPlay");
		Assert.Equal("〔Ｓ〕　タイトルコール", Text("SoundTest"));
		Assert.Contains("se_26@0.75", p.Show("SoundManager"));
		Clicks(p, "Button_SNext", 16);
		p.Do("click Button_SPlay");
		Assert.Equal("〔Ｂ〕　ゲームオーバー", Text("SoundTest"));
		string shown = p.Show("SoundManager");
		Assert.Contains("bgm: bgm_14 volume 0.5", shown);
		// Music started from the sound test is not looped.
		Assert.DoesNotContain("loop", shown);
		p.Do("click Button_SNext", "click Button_SPlay");
		Assert.Equal("〔Ｓ〕　　　　　　選択", Text("SoundTest"));
		Assert.Contains("se_0@0.75", p.Show("SoundManager"));
		Clicks(p, "Button_SPrev", 16);
		p.Do("click Button_SPlay");
		Assert.Equal("音楽を停止", Text("SoundTest"));
		Assert.Contains("bgm: silent", p.Show("SoundManager"));
	}

	[Theory]
	[InlineData(false, "ＣＴＲＬ")]
	[InlineData(true, "Ｌ－ＡＴＫ")]
	public void HowtoTurnsAPageEachClickAndTheThirdReturnsUnsaved(bool touch, string keys)
	{
		// The Kachinuki click changes the CPU level, then Option opens howto. The third page's
		// click returns to option 47 frames later with no prefs file written, so the change is not
		// saved.
		Play p = Go("Button_Option Button_Kachinuki Button_Option", touch);
		Assert.Equal(("howto", "操作説明Ａ（単発動作）"), (p.Scene, Text("Howto")));
		Assert.Contains(keys, Text("Summary"));
		p.Do("click");
		Assert.Equal("操作説明Ｂ（複合動作）", Text("Howto"));
		p.Do("click");
		Assert.Equal("操作説明Ｃ（コマンド）", Text("Howto"));
		Assert.Equal("howto", p.Do("click", "run 45").Scene);
		Assert.Equal(("option", "ＣＯＭレベル　　　　普通"), (p.Do("run 2").Scene, Text("CPULevel")));
		Assert.False(File.Exists(p.Prefs));
	}

	[Fact]
	public void FourHumansInTheTournamentStillFightOneOnOne()
	{
		Go("Button_Tournament Button_Kachinuki Button_4Player");
		// Even with four humans, the tournament sets gamehucmc to 2.
		Assert.Equal(2, G.gamehucmc);
	}
}
