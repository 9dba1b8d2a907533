using System;
using System.Linq;
using UnityEngine;
using Xunit;
using G = Game_FinishJudge;

/// <summary>What follows a bout in each mode, played from the logo to the mode's last screen.</summary>
public class AfterBoutTests
{
	/// <summary>
	/// The game keeps its state in statics. Each test gets a new instance, so this clears what
	/// earlier tests left behind.
	/// </summary>
	public AfterBoutTests() => Array.Clear(G.plchn);

	/// <summary>After the countdown, knocks out the fighters of the given slots, as the game does on a lethal hit.</summary>
	static void Decide(Play p, params int[] slots)
	{
		while (G.gamef == 0) p.Do("run 1");
		foreach (int s in slots) GameObject.Find("PlayerParent").GetComponent<Game_PlayerBorn>().HPMinDead(s);
	}

	/// <summary>Decides the bout and waits for the next scene.</summary>
	static Play KnockOut(Play p, params int[] slots)
	{
		Decide(p, slots);
		// The loop is capped at 2000 frames so a bout that never ends cannot hang the run. One
		// more frame is then run in the new scene.
		for (int i = 0; i < 2000 && p.Scene == "game"; i++) p.Do("run 1");
		return p.Do("run 1");
	}

	[Fact]
	public void OnePlayerRunGoesOnAfterAWinAndContinuesAfterALoss()
	{
		Play p = Play.ModeSel(seed: 5).Route(GameTests.OnePlayer(0));
		int[] opponents = G.charalist.Take(11).ToArray();
		Assert.Equal(opponents[0], G.fcharalist[1]);
		KnockOut(p, 1).Route("-");
		// The rivals come in charalist order, so winning stage 0 leads to the second one on stage
		// 1.
		Assert.Equal(("game", 1, opponents[1]), (p.Scene, G.stage, G.fcharalist[1]));
		Assert.Equal("２回戦", Play.Text("Round"));
		KnockOut(p, 0);
		Assert.Equal("continue", p.Scene);
		p.Route("Yes -");
		// Continuing replays the lost stage against the same rival.
		Assert.Equal(("game", 1, opponents[1]), (p.Scene, G.stage, G.fcharalist[1]));
		KnockOut(p, 0).Route("No");
		Assert.Equal(("continue", "ゲームオーバー", "00"), (p.Scene, Play.Text("Continue"), Play.Text("Count")));
		// After game over, 346 frames bring the game back to the title.
		p.Do("run 346");
		Assert.Equal("title", p.Scene);
	}

	[Fact]
	public void ADrawReplaysTheSameBout()
	{
		Play p = Play.ModeSel(seed: 5).Route(GameTests.OnePlayer(0));
		int rival = G.fcharalist[1];
		KnockOut(p, 0, 1);
		Assert.Equal(("game", 0, rival), (p.Scene, G.stage, G.fcharalist[1]));
		// The game scene has loaded twice, once for the bout and once for its replay.
		Assert.Equal(2, p.Out.ToString().Split("scene: game").Length - 1);
	}

	[Fact]
	public void ContinueCountRunningOutIsGameOver()
	{
		Play p = KnockOut(Play.ModeSel(seed: 5).Route(GameTests.OnePlayer(0)), 0);
		p.Do("run 1700");
		Assert.Equal(("02", "コンティニュー？"), (Play.Text("Count"), Play.Text("Continue")));
		p.Do("run 100");
		Assert.Equal("ゲームオーバー", Play.Text("Continue"));
		p.Do("run 346");
		Assert.Equal("title", p.Scene);
	}

	[Theory]
	[InlineData(0, "title")]
	[InlineData(1, "staffri")]
	[InlineData(2, "staffrii")]
	[InlineData(3, "staffriii")]
	public void WinningTheLastStagePlaysTheEndingOfTheCpuLevel(int cpulevel, string ending)
	{
		Play p = Play.ModeSel(prefs: GameTests.Prefs("CPULevel=" + cpulevel), seed: 5).Route("Button_Kachinuki " + GameTests.Pick(0));
		// Jumping straight to stage 10 makes the next bout the last one.
		G.stage = 10;
		p.Route("-");
		Assert.Equal("最終戦", Play.Text("Round"));
		Decide(p, 1);
		for (int i = 0; i < 1000 && G.gamef != 4; i++) p.Do("run 1");
		Assert.Equal("勝ち抜き達成！", Play.Text("Referee"));
		Assert.Equal(cpulevel, Title_ButtonCtrl.cpulevel);
		for (int i = 0; i < 500 && p.Scene == "game"; i++) p.Do("run 1");
		Assert.Equal(ending, p.Scene);
		// At CPU level 0 the game goes straight back to the title, with no ending to click
		// through.
		if (ending == "title") return;
		p.Do("run 10949", "click", "run 46");
		Assert.Equal(ending, p.Scene);
		p.Do("run 1");
		Assert.Equal("プレイしてくれてありがとう！！\n製作・著作　ＴＪ－００１９５１", Play.Text("StaffRText"));
		p.Route("-");
		Assert.Equal("title", p.Scene);
	}

	[Fact]
	public void LivesModeFightsUntilOneSideHasNoneLeft()
	{
		Play p = Play.ModeSel(seed: 6).Route("Button_Group Button_1Player Button_Kachinuki Area_0 -");
		Assert.Equal(new[] { 3, 3 }, G.plznk);
		// Each side starts with 3 lives, and side 1 fields charalist 9, 8 and 7 in turn.
		int[] rivals = { G.charalist[9], G.charalist[8], G.charalist[7] };
		for (int bout = 0; bout < 3; bout++)
		{
			Assert.Equal(("game", rivals[bout]), (p.Scene, G.fcharalist[1]));
			KnockOut(p, 1);
			if (bout < 2) p.Route("-");
		}
		Assert.Equal(new[] { 3, 0 }, G.plznk);
		Assert.Equal("modesel", p.Scene);
	}

	/// <summary>Plays every bout of a tournament, the slots of side 1 losing each time; returns the bracket's last show.</summary>
	static string PlayTournament(Play p, params int[] losers)
	{
		string bracket = "";
		// Twelve bouts are played. After each one the stage goes up by one, and the bracket is
		// shown again.
		for (int stage = 0; stage < 12; stage++)
		{
			Assert.Equal(("tournament", stage), (p.Scene, G.stage));
			bracket = p.Show("Bar_");
			p.Route("- -");
			Assert.Equal("game", p.Scene);
			KnockOut(p, losers);
			Assert.Equal(stage + 1, G.stage);
		}
		return bracket;
	}

	[Fact]
	public void TournamentOfEightIsPlayedToItsRanking()
	{
		Play p = Play.ModeSel(seed: 7).Route("Button_Tournament Button_Kachinuki Button_1Player " + GameTests.Pick(3) + " Area_0");
		int[] order = G.toursort.ToArray();
		PlayTournament(p, 1);
		Assert.Contains("sprite Bar_0: bar color (0.88, 0.88, 0.5", p.Show("Bar_0"));
		Assert.Equal(new[] { 0, 4, 2, 6, 1, 5, 3, 7 }, order.Select(t => G.tourrank[t]));
		p.Route("-");
		Assert.Equal("tourres", p.Scene);
		string[] ranking = Play.Text("Result").Split('\n');
		Assert.StartsWith("優勝", ranking[0]);
		Assert.EndsWith(CharaSel_ButtonCtrl.b_cname[G.charalist[order[0]]] + "</color>", ranking[0]);
		p.Route("-");
		Assert.Equal("modesel", p.Scene);
	}

	[Fact]
	public void TagTournamentIsPlayedToItsRanking()
	{
		Play p = Play.ModeSel(seed: 8).Route("Button_Tournament Button_Practice Button_1Player Button_1T " + GameTests.Pick(2) + " " + GameTests.Pick(4) + " Area_0");
		int[] order = G.toursort.ToArray();
		PlayTournament(p, 1, 3);
		p.Route("-");
		Assert.Equal("tourres", p.Scene);
		Assert.Contains("チーム", Play.Text("Result").Split('\n')[0]);
		Assert.Equal(0, G.tourrank[order[0]]);
		p.Route("-");
		Assert.Equal("modesel", p.Scene);
	}

	[Theory]
	[InlineData("Button_Practice Button_Kachinuki Button_2Player Button_0Com Icon_1 Icon_1 Icon_2 Icon_2 Area_0 -")]
	[InlineData("Button_Practice Button_Practice Button_2Player Button_1T Button_2T Button_2T Icon_1 Icon_1 Icon_2 Icon_2 Icon_3 Icon_3 Icon_4 Icon_4 Area_0 -")]
	public void VSRecordCountsHumanAgainstHumanBouts(string route)
	{
		Array.Clear(VSRes_ButtonCtrl.vsres);
		Play p = Play.ModeSel(seed: 9).Route(route);
		bool teams = G.gamem == 2;
		// In team mode (gamem 2), slots 0 and 2 are both knocked out.
		KnockOut(p, teams ? new[] { 0, 2 } : new[] { 0 });
		Assert.Equal("pracsel", p.Scene);
		p.Route("Button_Tournament");
		Assert.Equal(("01", "01", "01"), (Play.Text("2VS1"), Play.Text("2Win"), Play.Text("1Lose")));
		Assert.Equal(1, VSRes_ButtonCtrl.vsres.Sum());
	}
}
