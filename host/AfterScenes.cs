// The start program's scenes after a bout: continue, the tournament bracket and result, the staff rolls.
using UnityEngine;
using UnityEngine.UI;

public partial class GameHost
{
	void Continue()
	{
		Controller<Continue_ButtonCtrl>();
		Label("Continue", 0f, 0.6f, "コンティニュー？");
		Label("Count", 0f, 0.2f, "30");
		// The Yes and No buttons carry the slot tags Button_Kachinuki and Button_Practice that the
		// menu scripts read. They show はい and いいえ through an added Text.
		Button("Button_Kachinuki", -0.6f, -0.5f, "Yes").AddComponent<Text>().text = "はい";
		Button("Button_Practice", 0.6f, -0.5f, "No").AddComponent<Text>().text = "いいえ";
	}

	void Tournament()
	{
		// icChr gets 24 blank sprites even when only 16 icons are drawn.
		Controller<Tournament_ButtonCtrl>().icChr = Blanks("icChr", 24);
		// There are 16 icons when gamem is 5 and 24 otherwise, eight to a row, so icon 10 sits at
		// x -0.6, y 0.45.
		int icons = Game_FinishJudge.gamem == 5 ? 16 : 24;
		for (int i = 0; i < icons; i++)
			Picture(Make("Icon_" + i, -1.4f + i % 8 * 0.4f, 0.7f - i / 8 * 0.25f), "icon").color = new Color(0.5f, 0.5f, 0.5f);
		for (int i = 0; i < 15; i++)
			Picture(Make("Bar_" + i, -1.4f + i * 0.2f, -0.3f), "bar").color = new Color(0.5f, 0.5f, 0.5f);
	}

	void TourRes()
	{
		Controller<TourRes_ButtonCtrl>();
		Label("Result", 0f, 0f);
	}

	void StaffRoll(string name)
	{
		StaffR_FieldScrl roll = Controller<StaffR_FieldScrl>();
		roll.gameObject.name = "Field";
		roll.icChr = Blanks("icChr", 12);
		roll.myChr = Blanks("myChr", 12);
		roll.bgChr = Blanks("bgChr", 3);
		Picture(Make("Icon", -1.0f, 0.2f), "icChr_0");
		Label("StaffRText", 0.5f, 0.2f);
		// staffri stops at the icon and text. staffrii adds background bgChr_1 and two fighters,
		// while staffriii adds bgChr_2 and a balloon.
		if (name == "staffri") return;
		Picture(Make("backg", 0f, 0.16f), name == "staffrii" ? "bgChr_1" : "bgChr_2");
		if (name == "staffrii")
		{
			Picture(Make("Hitoshi", -1.0f, -0.4f), "myChr_0");
			Picture(Make("Miharu", -0.2f, -0.4f), "myChr_6");
		}
		else Picture(Make("Balloon", -1.0f, 0.4f), "myChr_0");
	}
}
