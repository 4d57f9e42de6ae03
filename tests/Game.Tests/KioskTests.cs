/*
 * Drives the kiosk's screens through Engine the way a visitor would. Each test starts from one
 * script's screen, then clicks, types, scrolls or runs frames at screen pixels. It then checks
 * what the last repaint drew (Engine.Drawn, whose placeholder textures are named after their
 * fields), the lines logged since the scene was loaded (Engine.Logged), the level asked for
 * (Engine.Level), or which scripts are enabled.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The kiosk's screens, driven by clicks, typing and frames as a visitor would.</summary>
public class KioskTests
{
	[Fact]
	public void AgreeStepsThroughTheNoticesAndDisagreeOpensTheStaffForm()
	{
		var kiosk = Kiosk(typeof(Splash_Agree));
		Shows("texture AgreementZero 0,0 1024x768");
		Engine.Click(200, 465);
		Shows("texture AgreementOne 0,0 1024x768");
		Engine.Click(500, 465);
		Assert.True(kiosk.Of<AdminPanel>().enabled);
		Assert.False(kiosk.Of<Splash_Agree>().enabled);
		Engine.Click(880, 95);
		Engine.Click(200, 465);
		Shows("texture AgreementTwo 0,0 1024x768");
		Engine.Click(230, 365);
		Assert.True(kiosk.Of<UserData>().enabled);
		Shows("texture FormTexture 0,0 1024x768");
	}

	[Fact]
	public void StaffFormLogsTheFirstEmptyFieldThenOpensTheHomeMenuWhenFull()
	{
		var kiosk = Kiosk(typeof(AdminPanel));
		var admin = kiosk.Of<AdminPanel>();
		Assert.Equal(DateTime.Today.ToString("d/M/yyyy", CultureInfo.InvariantCulture), admin.dateText);
		Assert.Equal(DateTime.Now.ToString("h tt"), admin.InTimeHH + " " + admin.InTimeTT);
		Engine.Click(770, 670);
		// Wait(2.5f) runs MathF.Round(2.5 / 0.02) = 125 frames, stopping early only if a level is
		// asked for, so coroutines waiting up to about 2.5 s resume before the checks.
		Engine.Wait(2.5f);
		Assert.Equal(new[] { "cityText" }, Engine.Logged);
		Assert.True(admin.enabled);
		foreach (var (y, text) in new[] { (283, "Pune"), (318, "Ravi"), (354, "Corner"), (388, "MG Road"), (424, "12 Main St"), (460, "Mona"), (494, "0201234567"), (248, "K7") })
			Fill(600, y, text);
		Engine.Click(770, 670);
		Engine.Wait(2.5f);
		// Logged is not cleared between submits, so the unchanged list shows the filled form
		// logged nothing more.
		Assert.Equal(new[] { "cityText" }, Engine.Logged);
		Assert.True(kiosk.Of<GameStart>().enabled);
		Shows("texture homeScreen 0,0 1024x768");
	}

	[Fact]
	public void StaffFormListsScrollToTheLastCityAndPickWithoutGuiErrors()
	{
		var admin = Kiosk(typeof(AdminPanel)).Of<AdminPanel>();
		Engine.Click(500, 210);
		// A dy of 500 overshoots; BeginScrollView clamps scrollPosition.y to between 0 and the
		// content's height less the view's, so the list rests at its end.
		Engine.Scroll(500, 300, 500);
		Shows("button \"Surat\" 444,349 268x30");
		Engine.Click(500, 370);
		Assert.Equal("Surat", admin.cityComboText);
		Engine.Click(640, 565);
		Engine.Click(620, 590);
		Engine.Click(640, 600);
		Engine.Click(620, 660);
		Assert.Equal(("AM", "PM"), (admin.InTimeTT, admin.OutTimeTT));
		// GUI.End logs a GUI Error line when an OnGUI leaves a group or scroll view open, so an
		// empty log shows the lists' begins and ends balanced.
		Assert.Empty(Engine.Logged);
	}

	[Fact]
	public void UserFormTakesNameAndTenDigitMobileThenOpensThePlayMenu()
	{
		var kiosk = Kiosk(typeof(UserData));
		var user = kiosk.Of<UserData>();
		Fill(200, 280, "Asha");
		Fill(240, 330, "98765432101234");
		// The trailing * marks the focused field, and TextField cuts typed text to its maxLength,
		// so only the first ten of the fourteen digits remain.
		Shows("field \"9876543210\" 228,321 266x19 *");
		Engine.Click(200, 305);
		Engine.Click(200, 370);
		Assert.Equal("Above 30", user.age);
		Engine.Click(125, 433);
		Shows("button [mark] 116,425 20x18");
		Engine.Click(125, 433);
		Shows("button [unmark] 116,425 20x18");
		Engine.Click(560, 510);
		Engine.Wait(2.5f);
		Assert.Equal("Asha", UserData.uName);
		Assert.True(kiosk.Of<MainMenu>().enabled);
		Shows("texture MenuTexture 0,0 1024x768");
	}

	[Theory]
	[InlineData("", "", "uName")]
	[InlineData("Asha", "", "mobile")]
	public void UserFormChecksTheNameBeforeTheMobile(string name, string mobile, string logged)
	{
		var user = Kiosk(typeof(UserData)).Of<UserData>();
		Fill(200, 280, name);
		Fill(240, 330, mobile);
		Engine.Click(560, 510);
		Engine.Wait(2.5f);
		Assert.Equal(new[] { logged }, Engine.Logged);
		Assert.True(user.enabled);
	}

	[Fact]
	public void TypedBrandSelectsOtherAndAPickedBrandClearsIt()
	{
		var user = Kiosk(typeof(UserData)).Of<UserData>();
		user.brand = new[] { "Select", "Gold", "Other" };
		user.brandText = "Acme";
		// The fields are set directly, so a frame is run for OnGUI to see them before any click.
		Engine.Frame();
		Assert.Equal("Other", user.brandComboText);
		Engine.Click(400, 255);
		Engine.Click(500, 310);
		Assert.Equal("Gold", user.brandComboText);
		Assert.Equal("", user.brandText);
	}

	[Fact]
	public void PlayMenuShowsLoadingAndAsksForTheGame()
	{
		Kiosk(typeof(MainMenu));
		Engine.Click(530, 460);
		Shows("texture loadingText 772,634 160x100");
		Assert.Equal("GamePlay", Engine.Level);
	}

	[Fact]
	public void HomeMenuHotspotsOpenTheirScreensAndPlayAsksForTheRound()
	{
		var kiosk = Kiosk(typeof(GameStart));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		foreach (var (x, screen) in new (float, MonoBehaviour)[] { (100, kiosk.Of<Shop>()), (400, kiosk.Of<LeaderBoard>()), (680, kiosk.Of<Stats>()), (900, kiosk.Of<Setting>()) })
		{
			Engine.Click(x, 700);
			Assert.True(screen.enabled);
			Assert.False(kiosk.Of<GameStart>().enabled);
			// The point (100, 700) lies inside the Back rect 30,672 199x68 that LeaderBoard and
			// Setting use: 30 ≤ 100 < 229 and 672 ≤ 700 < 740.
			Engine.Click(100, 700);
		}
		Engine.Click(500, 430);
		Assert.Equal("BalanceRoll_GamePlay", Engine.Level);
	}

	[Fact]
	public void BottomBarMovesBetweenShopWorldAndBoostsAndBackReturnsHome()
	{
		var kiosk = Kiosk(typeof(GameStart));
		foreach (var (x, texture) in new[] { (100, "shopScreen"), (560, "worldScreen"), (800, "boostsScreen"), (350, "shopScreen"),
			(800, "boostsScreen"), (560, "worldScreen"), (350, "shopScreen"), (100, "homeScreen") })
		{
			Engine.Click(x, 700);
			Engine.Frame();
			Assert.Equal("texture " + texture + " 0,0 1024x768", Engine.Drawn[0]);
			Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		}
		Assert.True(kiosk.Of<GameStart>().enabled);
	}

	[Theory]
	[InlineData(400, "leaderBoardScreen")]
	[InlineData(680, "statsScreen")]
	[InlineData(900, "settingScreen")]
	public void PlaceholderScreensShowTheirImageAndBackReturnsHome(float x, string texture)
	{
		var kiosk = Kiosk(typeof(GameStart));
		Engine.Click(x, 700);
		// Engine calls Start only at the top of a frame, so a screen enabled during a click's
		// OnGUI starts in this extra frame; LeaderBoard's and Setting's Start set the sleepTimeout
		// checked below.
		Engine.Frame();
		// The screen's matrix scales by 1024/1024 and 768/768, so rects are drawn as written, and
		// a Button given GUIContent.none draws as a bare "button".
		Assert.Equal(new[] { "texture " + texture + " 0,0 1024x768", "button 30,672 199x68" }, Engine.Drawn);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Engine.Click(100, 700);
		Assert.True(kiosk.Of<GameStart>().enabled);
		Shows("texture homeScreen 0,0 1024x768");
	}
}
