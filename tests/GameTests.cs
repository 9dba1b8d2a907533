/*
 * Builds bouts by clicking through the menus from the mode select, and tests the bout itself: a
 * knockout against the CPU, pause, CPU-only bouts, training, four-way and team bouts, touch
 * controls and every fighter. Bout routes clicks through Play.Route, requires the game scene, then
 * steps frames until G.gamef leaves 0, which covers the countdown. Winner steps frames until gamef
 * is 2 or 4, then reads the referee's text. Tests read and write the game's static fields, so the
 * constructor clears G.plchn, and the attribute in Play.cs stops tests from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using G = Game_FinishJudge;

/// <summary>The bout, reached from the logo through the menus and played with the host's commands.</summary>
public class GameTests
{
	public GameTests() => Array.Clear(G.plchn);

	/// <summary>The clicks on the character select that pick fighter c for a slot whose selection starts at 0.</summary>
	public static string Pick(int c) => c == 0 ? "Icon_0" : "Icon_" + c + " Icon_" + c;

	/// <summary>
	/// Writes the given lines to a new temp file and returns its path, which is used as the
	/// preferences file; StartTests shows the title reading each key=value line from such a file.
	/// </summary>
	public static string Prefs(params string[] lines)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, lines);
		return file;
	}

	/// <summary>From the mode select along a route of clicks into the bout, then through the countdown.</summary>
	public static Play Bout(string route, int seed = 1, bool touch = false, string prefs = null)
	{
		// Without a prefs argument, each call writes a fresh file holding only HPLevel=0.
		Play p = Play.ModeSel(touch, prefs ?? Prefs("HPLevel=0"), seed).Route(route);
		Assert.Equal("game", p.Scene);
		while (G.gamef == 0) p.Do("run 1");
		return p;
	}

	/// <summary>
	/// A trailing '-' in a route makes Route send a bare click with no target.
	/// </summary>
	public static string OnePlayer(int c) => "Button_Kachinuki " + Pick(c) + " -";

	/// <summary>
	/// Practice, Practice, 1Player and 1T reach the team character select. Pick(c) twice chooses c
	/// for the human and then for the partner, followed by Area_0 and a bare click.
	/// </summary>
	public static string Teams(int c) => "Button_Practice Button_Practice Button_1Player Button_1T " + Pick(c) + " " + Pick(c) + " Area_0 -";

	/// <summary>
	/// Looks up the fighter by the object name Player_i.
	/// </summary>
	public static Game_PlayerCtrl Fighter(int i) => GameObject.Find("Player_" + i).GetComponent<Game_PlayerCtrl>();

	/// <summary>Runs until the referee names a winner, at most the given frames.</summary>
	public static string Winner(Play p, int frames)
	{
		// Stops early at gamef 2 or 4; if neither comes within the frame limit, the referee text
		// is still returned, so the caller's text assertion is what fails.
		for (int i = 0; i < frames && G.gamef != 2 && G.gamef != 4; i++) p.Do("run 1");
		return Play.Text("Referee");
	}

	[Fact]
	public void OnePlayerAgainstTheCpuIsFoughtToAKnockout()
	{
		// The route is built directly instead of through Bout, so the referee's countdown can be
		// read at 30 and 210 frames, before gamef changes.
		Play p = Play.ModeSel(prefs: Prefs("HPLevel=0"), seed: 2).Route(OnePlayer(0));
		p.Do("run 30");
		Assert.Equal("３", Play.Text("Referee"));
		p.Do("run 180");
		Assert.Equal("始め！", Play.Text("Referee"));
		p.Do("run 60");
		Game_PlayerCtrl me = Fighter(0), cpu = Fighter(1);
		// The human has plpf 0 and the CPU plpf 4, the same pairing the other tests expect; gamef
		// 1 is the state the later loops treat as a running bout.
		Assert.Equal((0, 4, 1), (me.plpf, cpu.plpf, G.gamef));

		float x = me.plx;
		p.Do("hold Arrow_X=1 10");
		Assert.True(me.plx > x && me.plactn == 2);
		p.Do("hold Arrow_Y=1 1", "run 10");
		// A ply above 1.5 times pllandh is how these tests tell the fighter is in the air.
		Assert.True(me.plactn == 3 && me.ply > me.pllandh * 1.5f);
		p.Do("run 60", "hold Small 1");
		Assert.Equal(15, me.plactn);
		p.Do("run 30", "hold Guard 3");
		Assert.True(me.plgua);
		// Down, forward and Small start action 27 and take magic from 224 to 219, which the MP
		// gauge draws at width 54.75.
		p.Do("run 1", "hold Arrow_Y=-1 1", "hold Arrow_X=1 1", "hold Small 1");
		Assert.Equal((27, 219), (me.plactn, me.plmagic));
		Assert.Contains("MP1_0: guage_mp size 54.75x6", p.Show("MP1_0"));

		// Waits up to 3000 frames for the CPU to land a hit, then checks that the HP gauge has not
		// shrunk to zero width.
		for (int i = 0; i < 3000 && me.pllife == 224; i++) p.Do("run 1");
		Assert.True(me.pllife < 224);
		Assert.DoesNotContain("size 0x6", p.Show("HP1_0"));
		Assert.Equal(CharaSel_ButtonCtrl.b_cname[G.fcharalist[1]] + "　勝利！", Winner(p, 20000));
		Assert.Equal(1, G.fpdeadlist[0]);
	}

	[Fact]
	public void PauseStopsTheBoutAndResumesIt()
	{
		Play p = Bout(OnePlayer(0));
		p.Do("hold Pause 1");
		Assert.True(G.pausef && GameObject.Find("Pause").GetComponent<UnityEngine.UI.Text>().enabled);
		float x = Fighter(1).plx;
		// While paused, 30 frames of input leave the CPU's x unchanged and the human at its
		// starting x of -40.
		p.Do("hold Arrow_X=1 30");
		Assert.Equal(x, Fighter(1).plx);
		Assert.Equal(-40f, Fighter(0).plx);
		p.Do("hold Pause 1", "hold Arrow_X=1 30");
		Assert.False(G.pausef || GameObject.Find("Pause").GetComponent<UnityEngine.UI.Text>().enabled);
		Assert.True(Fighter(0).plx > -40f);
	}

	[Fact]
	public void PauseInABoutOfCpusOnlyDecidesIt()
	{
		// This tournament route picks only Icon_0 and ends in two bare clicks; both fighters get
		// plpf 4, the CPU value.
		Play p = Bout("Button_Tournament Button_Kachinuki Button_1Player " + Pick(0) + " Area_0 - -", seed: 2);
		Assert.Equal((4, 4), (G.fpfluglist[0], G.fpfluglist[1]));

		// With no human in the bout, pause is refused, and within 300 frames a winner is named
		// with exactly one of the two marked dead.
		p.Do("hold Pause 1");
		Assert.False(G.pausef);
		Assert.EndsWith("勝利！", Winner(p, 300));
		Assert.Equal(1, G.fpdeadlist[0] + G.fpdeadlist[1]);
	}

	[Fact]
	public void TrainingKeepsTheGaugesFullAndPauseEndsIt()
	{
		Play p = Bout("Button_Practice Button_Group " + Pick(0) + " " + Pick(1) + " Area_0 -");
		Game_PlayerCtrl me = Fighter(0), dummy = Fighter(1);
		// Keeps the status text after its first line, so the gauge lines can be compared once the
		// hits are done.
		string gauges = p.Show("Status").Split('\n', 2)[1];
		while (dummy.plx - me.plx > 30) p.Do("hold Arrow_X=1 1");
		int hits = 0;
		for (int i = 0; i < 5; i++)
		{
			p.Do("hold Small 1");
			// Counts the frames on which the dummy shows action 8 during the 20 frames after each
			// Small, so hits counts frames, not blows.
			for (int f = 0; f < 20; f++, hits += dummy.plactn == 8 ? 1 : 0) p.Do("run 1");
		}
		p.Do("hold Arrow_Y=-1 1", "hold Arrow_X=1 1", "hold Small 1", "run 60");
		Assert.True(hits > 0);
		// Training keeps the dummy's life and the human's magic at 224 and the dummy's cpuactn at
		// 0, and the status lines match their earlier text.
		Assert.Equal((224, 224, 0), (dummy.pllife, me.plmagic, dummy.cpuactn));
		Assert.Equal(gauges, p.Show("Status").Split('\n', 2)[1]);
		// In training, pause leaves the bout and pracsel loads 46 frames later.
		p.Do("hold Pause 1", "run 46");
		Assert.Equal("pracsel", p.Scene);
	}

	[Fact]
	public void FreeForAllOfFourEndsWithOneWinner()
	{
		// Practice, Kachinuki, 1Player and 3Com give gamem 1 and four fighters: one human and
		// three CPUs.
		Play p = Bout("Button_Practice Button_Kachinuki Button_1Player Button_3Com " + Pick(0) + " Area_0 -");
		Assert.Equal((1, 4), (G.gamem, G.gamehucmc));
		Assert.Equal(new[] { 0, 4, 4, 4 }, Enumerable.Range(0, 4).Select(i => Fighter(i).plpf));
		Assert.EndsWith("勝利！", Winner(p, 30000));
		// When the winner is named, three of the four are marked dead, and 480 frames later the
		// scene is pracsel.
		Assert.Equal(3, G.fpdeadlist.Sum());
		p.Do("run 480");
		Assert.Equal("pracsel", p.Scene);
	}

	[Fact]
	public void TwoTeamsFightInTwoLanesAndTeammatesDontHitEachOther()
	{
		Play p = Bout("Button_Practice Button_Practice Button_2Player Button_1T Button_1T " + Pick(0) + " " + Pick(0) + " Area_0 -");
		Game_PlayerCtrl me = Fighter(0), mate = Fighter(2), rival = Fighter(1);
		// Lanes are set by plz: slots 0 and 1 stand on 0 and slots 2 and 3 on 1, and slot 2 is the
		// human's partner with plpf 1.
		Assert.Equal(new[] { 0f, 0f, 1f, 1f }, new[] { me.plz, rival.plz, mate.plz, Fighter(3).plz });
		Assert.Equal((0, 1, 4), (me.plpf, mate.plpf, rival.plpf));
		// The partner is moved into the human's lane 20 units ahead, and the attack must leave its
		// life and plcmbc unchanged; the rival is then put in the same spot and must take damage.
		mate.plz = 0f;
		mate.plx = me.plx + 20f;
		p.Do("hold 1P_Small 1", "run 8");
		Assert.Equal((224, 0), (mate.pllife, mate.plcmbc));
		mate.plz = 1f;
		rival.plx = me.plx + 20f;
		p.Do("hold 1P_Small 1", "run 8");
		Assert.True(rival.pllife < 224);
		Assert.Equal("Ｂチーム　勝利！", Winner(p, 30000));
	}

	[Fact]
	public void TouchDevicePlaysWithTheOnScreenPad()
	{
		// Without touch, no Pad_ sprite is listed; with touch, the Large pad shows the gpad_4
		// sprite.
		Assert.DoesNotContain("sprite Pad_", Bout(OnePlayer(0)).Show("Pad_"));
		Play p = Bout(OnePlayer(0), touch: true);
		Assert.Contains("sprite Pad_Large: gpad_4", p.Show("Pad_"));
		Game_PlayerCtrl me = Fighter(0);
		p.Do("touch Pad_Right 10");
		Assert.True(me.plx > -40f && me.plactn == 2);
		p.Do("run 10", "touch Pad_Small 1");
		Assert.Equal(15, me.plactn);
		// Guard held with Pad_Left guards and sets plh to -1.
		p.Do("run 30", "touch Pad_Guard Pad_Left 3");
		Assert.True(me.plgua && me.plh == -1);
		p.Do("run 1", "touch Pad_Pause 1");
		Assert.True(G.pausef);
	}

	/// <summary>Each fighter as the human (slot 0) and as the CPU partner (slot 2) of a team bout.</summary>
	[Theory]
	[InlineData(0)][InlineData(1)][InlineData(2)][InlineData(3)][InlineData(4)][InlineData(5)]
	[InlineData(6)][InlineData(7)][InlineData(8)][InlineData(9)][InlineData(10)]
	public void EveryFighterFightsAsHumanAndAsCpu(int c)
	{
		// Using the fighter number as the seed gives each case its own random run.
		Play p = Bout(Teams(c), seed: c);
		Game_PlayerCtrl me = Fighter(0), cpu = Fighter(2);
		Assert.Equal((c, c, 0, 4), (me.plcn, cpu.plcn, me.plpf, cpu.plpf));
		p.Do("hold Arrow_X=1 20");
		// Effects are counted before the attack, so the next frame can show at least one was
		// added.
		int effects = GameObject.Find("EffectParent").transform.childCount;
		p.Do("hold Small 1");
		Assert.Equal(15, me.plactn);
		p.Do("run 1");
		Assert.True(GameObject.Find("EffectParent").transform.childCount > effects);
		bool attacked = false;
		// Waits up to 2400 frames for the CPU partner to enter an action from 15 to 38, the range
		// this test counts as an attack; the loop also ends once gamef leaves 1.
		for (int i = 0; i < 2400 && !attacked && G.gamef == 1; i++, attacked |= cpu.plactn >= 15 && cpu.plactn < 39) p.Do("run 1");
		Assert.True(attacked);
	}
}
