/*
 * Drives two fighters through scripted one-player bouts against the CPU using host commands, and
 * checks their action codes, magic costs, effect objects and final knockout. Each test builds a
 * bout with a fixed seed and runs the shared CommonMoves sequence. It then performs one special
 * move and lets the bout run until the referee names the rival. CommonMoves relies on Ready to
 * return the fighter to an idle, grounded state between inputs. The constructor clears the static
 * G.plchn, so picks left by an earlier test do not carry over.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using G = Game_FinishJudge;

/// <summary>Characters 7 (ヤロン) and 8 (コノエ), picked on the character select and played against the CPU.</summary>
public class FighterTests
{
	public FighterTests() => Array.Clear(G.plchn);

	/// <summary>Walks, jumps, dodges, attacks and throws, as every fighter does.</summary>
	static void CommonMoves(Play p, Game_PlayerCtrl me, Game_PlayerCtrl rival)
	{
		// Each one-frame input is followed by Ready, so the next input starts from action 0 on the
		// ground; from that state the inputs give actions 5, 15, 3 and 2.
		p.Do("hold BStep 1");
		Assert.Equal(5, me.plactn);
		Ready(p, me);
		p.Do("hold Small 1");
		Assert.Equal(15, me.plactn);
		Ready(p, me);
		p.Do("hold Arrow_Y=1 1", "run 8");
		Assert.Equal(3, me.plactn);
		Ready(p, me);
		p.Do("hold Arrow_X=1 5");
		Assert.Equal(2, me.plactn);
		// Closes in on the rival for up to 600 frames and stops once action 24 starts. Large is
		// added only while walking (action 2) and closer than 24 units; otherwise the fighter just
		// holds the direction toward the rival.
		for (int i = 0; i < 600 && me.plactn != 24; i++)
		{
			// Math.Sign yields -1, 0 or 1: with the rival at plx 30 and this fighter at -40 it
			// holds Arrow_X=1, and if both stand at the same x it holds Arrow_X=0.
			string toward = "Arrow_X=" + Math.Sign(rival.plx - me.plx);
			p.Do(Math.Abs(rival.plx - me.plx) < 24 && me.plactn == 2 ? "hold " + toward + " Large 1" : "hold " + toward + " 1");
		}
		Assert.Equal(24, me.plactn);
		// The 90 frames let the move play out; 224 is taken as the rival's starting life, the same
		// full value the training test asserts.
		p.Do("run 90");
		Assert.True(rival.pllife < 224);
		Ready(p, me);
	}

	/// <summary>Waits until the fighter stands on the ground doing nothing.</summary>
	static void Ready(Play p, Game_PlayerCtrl me)
	{
		// Polls for up to 300 frames. Ready means action 0 with ply at most 1.5 times pllandh, the
		// same bound GameTests uses to tell airborne from grounded. If the fighter never settles,
		// the loop just ends and the next assertion shows the state.
		for (int i = 0; i < 300 && !(me.plactn == 0 && me.ply <= me.pllandh * 1.5f); i++) p.Do("run 1");
	}

	/// <summary>
	/// Runs the bout for up to 20000 frames and requires that the tested fighter is the one marked
	/// dead, then returns the referee text for the caller to compare.
	/// </summary>
	static string KnockedOut(Play p, Game_PlayerCtrl me)
	{
		string winner = GameTests.Winner(p, 20000);
		Assert.True(me.pldead);
		return winner;
	}

	[Fact]
	public void YalonFightsWithHisSniperShotAndIsKnockedOut()
	{
		Play p = GameTests.Bout(GameTests.OnePlayer(7), seed: 3);
		Game_PlayerCtrl me = GameTests.Fighter(0), rival = GameTests.Fighter(1);
		Assert.Equal(7, me.plcn);
		CommonMoves(p, me, rival);
		int magic = me.plmagic;
		// Small, then Small with Large on the next frame, starts action 25 at a cost of 16 magic;
		// 30 frames on, plactt is 18 and three kind-25 effects with efid 0 exist.
		p.Do("hold Small 1", "hold Small Large 1");
		Assert.Equal((25, magic - 16), (me.plactn, me.plmagic));
		p.Do("run 30");
		Assert.Equal((18, 3), (me.plactt, Shots(25)));
		Assert.Equal(CharaSel_ButtonCtrl.b_cname[rival.plcn] + "　勝利！", KnockedOut(p, me));
	}

	[Fact]
	public void KonoeChargesAndFiresHerWaveAndIsKnockedOut()
	{
		Play p = GameTests.Bout(GameTests.OnePlayer(8), seed: 4);
		Game_PlayerCtrl me = GameTests.Fighter(0), rival = GameTests.Fighter(1);
		Assert.Equal(8, me.plcn);
		CommonMoves(p, me, rival);
		// Down, forward and Guard on three consecutive frames start action 26. After 40 more
		// frames, Small costs 5 magic and starts action 27, and 13 frames later one kind-8 effect
		// exists.
		p.Do("hold Arrow_Y=-1 1", "hold Arrow_X=1 1", "hold Guard 1");
		Assert.Equal(26, me.plactn);
		p.Do("run 40");
		int magic = me.plmagic;
		p.Do("hold Small 1");
		Assert.Equal((27, magic - 5), (me.plactn, me.plmagic));
		p.Do("run 13");
		Assert.Equal(1, Shots(8));
		Assert.Equal(CharaSel_ButtonCtrl.b_cname[rival.plcn] + "　勝利！", KnockedOut(p, me));
	}

	static int Shots(int kind)
	{
		Transform parent = GameObject.Find("EffectParent").transform;
		// Counts the children of EffectParent whose Game_EffectCtrl has the given efcn and efid 0.
		return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject.GetComponent<Game_EffectCtrl>()).Count(e => e.efcn == kind && e.efid == 0);
	}
}
