/*
 * Checks the first scenes of a fresh Play by reading the scene name and the lines the host prints.
 * It covers the logo's timing, the title's prompt, saved settings, click and link, and where each
 * mode select button leads.
 */
using System;
using Xunit;

/// <summary>The logo, the title and the mode select, run through the host's scenes.</summary>
public class StartTests
{
	[Fact]
	public void LogoLoadsTitleAfter240Frames()
	{
		// The logo lasts 240 frames: after 239 it is still shown, and the 240th loads the title,
		// printing the two scene lines in that order.
		Play p = new Play().Do("run 239");
		Assert.Equal("logo", p.Scene);
		p.Do("run 1");
		Assert.Equal("title", p.Scene);
		// Carriage returns are removed so the check holds whichever line ending the writer uses.
		Assert.Contains("scene: logo\nscene: title\n", p.Out.ToString().Replace("\r", ""));
	}

	[Theory]
	[InlineData(false, "画面をクリックだ！")]
	[InlineData(true, "画面をタップだ！")]
	public void TitleShowsPromptAndThisYear(bool touch, string prompt)
	{
		string shown = Play.Title(touch).Show();
		Assert.Contains("text TapScreen: " + prompt, shown);
		Assert.Contains("text Copyright: (C) TJ-001951 2019-" + DateTime.Now.Year, shown);
	}

	[Fact]
	public void ClickOnNoColliderLoadsModeSelAfterTheFade()
	{
		// A click on no collider plays se_1 and reaches fade 1 after 30 frames. The title is still
		// shown after 45 frames and modesel after 46.
		Play p = Play.Title().Do("click");
		Assert.Contains("se_1@0.75", p.Show("SoundManager"));
		p.Do("run 30");
		Assert.Contains("fade: 1", p.Show());
		p.Do("run 15");
		Assert.Equal("title", p.Scene);
		p.Do("run 1");
		Assert.Equal("modesel", p.Scene);
	}

	[Fact]
	public void PrivacyLinkOpensItsPageAndStartsNothing()
	{
		// The link only prints the page it opens; 100 frames later the title is still shown.
		Play p = Play.Title().Do("click PrivacyLink", "run 100");
		Assert.Contains("open url: https://gamestudio.example/unity/privacy", p.Out.ToString());
		Assert.Equal("title", p.Scene);
	}

	[Theory]
	[InlineData("Button_Kachinuki", "charasel", 0, 1, 2)]
	[InlineData("Button_Practice", "pracsel", -1, -1, -1)]
	[InlineData("Button_Group", "plcnsel", 4, -1, 2)]
	[InlineData("Button_Tournament", "toursel", -1, -1, -1)]
	[InlineData("Button_Option", "option", -1, -1, -1)]
	[InlineData("Button_OK", "title", -1, -1, -1)]
	public void ModeSelButtonsReachTheirScenes(string button, string scene, int gamem, int gamehuc, int gamehucmc)
	{
		// The fields start at -1 and tagpalf[1] at true, so a -1 row means the button leaves that
		// field alone, and only Kachinuki clears tagpalf[1].
		Game_FinishJudge.gamem = Game_FinishJudge.gamehuc = Game_FinishJudge.gamehucmc = -1;
		CharaSel_ButtonCtrl.tagpalf[1] = true;
		Play p = Play.ModeSel();
		Assert.Contains("bgm: bgm_0 volume 0.5 loop", p.Show("SoundManager"));
		// Every button leaves the mode select shown for 45 frames; its scene loads on the 46th.
		p.Do("click " + button, "run 45");
		Assert.Equal("modesel", p.Scene);
		p.Do("run 1");
		Assert.Equal(scene, p.Scene);
		Assert.Equal(gamem, Game_FinishJudge.gamem);
		Assert.Equal(gamehuc, Game_FinishJudge.gamehuc);
		Assert.Equal(gamehucmc, Game_FinishJudge.gamehucmc);
		Assert.Equal(button != "Button_Kachinuki", CharaSel_ButtonCtrl.tagpalf[1]);
		// Going back to the title with OK stops the music.
		if (scene == "title") Assert.Contains("bgm: silent", p.Show("SoundManager"));
	}

	[Fact]
	public void TitleReadsTheLevelsSavedInPlayerPrefs()
	{
		// The title reads the levels from the prefs file; effects level 3 plays its effects at
		// 1.125.
		Play p = Play.Title(prefs: GameTests.Prefs("CPULevel=3", "HPLevel=0", "BGMVolume=1", "SEVolume=3"));
		Assert.Equal(3, Title_ButtonCtrl.cpulevel);
		Assert.Equal(0, Title_ButtonCtrl.hplevel);
		Assert.Equal(1, Title_ButtonCtrl.bgmvol);
		Assert.Equal(3, Title_ButtonCtrl.sevol);
		Assert.Contains("se_25@1.125 se_26@1.125", p.Show("SoundManager"));
	}
}
