/*
 * Tests drive the game's scripts through a scripted engine. Each test loads objects with
 * Scene.Load or Engine.Create and Engine.Load, then moves time forward with Engine.Frame or
 * Engine.Wait. It checks what was drawn, logged or loaded, along with transforms and PlayerPrefs.
 * Static state such as GameManager.score, GameManager.boatOut, UserData.uName and Time.timeScale
 * is set before loading, which is workable because the tests run one at a time. Board writes a
 * three-entry top list into PlayerPrefs, and Names and Scores read it back as comma lists.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The round, its score board and questionnaire, and the scripts that move things in play.</summary>
public class PlayTests
{
	class ResetReceiver : MonoBehaviour
	{
		public int resets;
		/// <summary>
		/// Counts Reset messages reaching the round's object; the round test expects exactly one
		/// after the reset click.
		/// </summary>
		void Reset() => resets++;
	}

	[Fact]
	public void RoundCountsDownScoresHitsEndsAfterAMinuteAndResets()
	{
		var round = Load(typeof(GameManager), typeof(ResetReceiver));
		// The timer 60 is drawn as the digits 6 and 0, and the score 0 as a single digit.
		Assert.Equal(new[] { "texture brickText 0,0 64x64", "texture timerTextures[6] 928,23 32x32", "texture timerTextures[0] 955,23 32x32",
			"texture scoreTextures[0] 88,23 32x32" }, Engine.Drawn);
		round.SendMessage("UpdateScore");
		round.SendMessage("UpdateScore");
		// After two hits, 61 seconds outlasts the minute, so the over screen replaces the timer
		// and the score reads 2,0,0, which is 100 per hit.
		Engine.Wait(61);
		Assert.Equal(new[] { "texture brickText 0,0 64x64", "texture overText 62,134 900x500", "button 62,134 900x500",
			"texture scoreTextures[2] 88,23 32x32", "texture scoreTextures[0] 115,23 32x32", "texture scoreTextures[0] 142,23 32x32" }, Engine.Drawn);
		// Raising boatOut makes the next frame draw the reset button; the click at 100,700 lies
		// inside its 0,600 300x150 box.
		GameManager.boatOut = true;
		Engine.Frame();
		Shows("button [ResetTexture] 0,600 300x150");
		Engine.Click(100, 700);
		Assert.Equal(0, GameManager.score);
		Assert.Equal(1, round.Of<ResetReceiver>().resets);
		// Clearing the log first lets the check below show that the frame after the reset logs
		// nothing.
		Engine.Logged.Clear();
		Engine.Frame();
		Assert.Equal("60", round.Of<GameManager>().timertext);
		Shows("texture timerTextures[6] 928,23 32x32");
		Assert.Empty(Engine.Logged);
	}

	[Fact]
	public void BallMovesForwardAndSidewaysAndItsScaleStaysWithinMinAndMax()
	{
		Engine.SetAxis("Horizontal", 1);
		Engine.SetAxis("Vertical", 1);
		var ball = Load(typeof(BasicMovement));
		// With both axes held at 1 for 0.98 s, the ball has moved 2 on z and 1 on x.
		Engine.Wait(0.98f);
		Assert.Equal(2, ball.transform.position.z, 3);
		Assert.Equal(1, ball.transform.position.x, 3);
		Engine.Wait(1);
		// The scale grows to 4 and holds there; reversing Vertical shrinks it back down to 1 and
		// no lower.
		Assert.Equal(4, ball.transform.localScale.y);
		Engine.SetAxis("Vertical", -1);
		Engine.Wait(2);
		Assert.Equal(1, ball.transform.localScale.y);
	}

	[Fact]
	public void ShipHoversWithinThreeUnitsOfGroundAndFallsAboveThem()
	{
		var ground = Engine.Create("Ground", typeof(Collider));
		ground.transform.localScale = new Vector3(10, 1, 10);
		var ship = Engine.Create("Ship", typeof(antiGravity), typeof(Rigidbody));
		// At height 2 the ship is within three units of the 10x1x10 ground, so gravity stays off.
		ship.transform.position = new Vector3(0, 2, 0);
		ship.Of<antiGravity>().forwardSpeed = 0.1;
		Engine.Load(ground, ship);
		Engine.Frame();
		var body = ship.Of<Rigidbody>();
		Assert.False(body.useGravity);
		Assert.Equal(0.1f, body.velocity.z, 4);
		Assert.Equal(-0.02f, body.velocity.y, 4);
		ship.transform.position = new Vector3(0, 10, 0);
		Engine.Frame();
		Assert.True(body.useGravity);
		// The earlier -0.02 gains one 0.02 s step of gravity at 9.81, and z rises from 0.1 to 0.2
		// as forwardSpeed is added again.
		Assert.Equal(-0.02f - 9.81f * 0.02f, body.velocity.y, 4);
		Assert.Equal(0.2f, body.velocity.z, 4);
	}

	[Fact]
	public void CameraTurnsToItsTargetAboutTheVerticalAxisOnly()
	{
		var camera = Engine.Create("Camera", typeof(LookAt));
		camera.transform.position = new Vector3(0, 1, 0);
		var target = Engine.Create("Target");
		target.transform.position = new Vector3(3, 5, 4);
		camera.Of<LookAt>().target = target.transform;
		Engine.Load(camera, target);
		Engine.Frame();
		// The offset to the target is (3,4,4); dropping its height leaves (3,0,4), which
		// normalises to (0.6,0,0.8).
		Assert.Equal((0.6f, 0f, 0.8f), (camera.transform.forward.x, camera.transform.forward.y, camera.transform.forward.z));
		Assert.Equal((0f, 1f, 0f), (camera.transform.up.x, camera.transform.up.y, camera.transform.up.z));
	}

	[Fact]
	public void OnlyAnArrowHidesTheFruit()
	{
		var fruit = Engine.Create("Fruit", typeof(DestroyFruits), typeof(Renderer));
		var stick = Engine.Create("Stick", typeof(Collider));
		var arrow = Engine.Create("Arrow", typeof(Collider));
		arrow.tag = "Arrow";
		Engine.Load(fruit, stick, arrow);
		// The stick has no Arrow tag, so the fruit stays visible even after the wait.
		fruit.Of<DestroyFruits>().OnTriggerEnter(stick.Of<Collider>());
		Engine.Wait(0.1f);
		Assert.True(fruit.renderer.active);
		fruit.Of<DestroyFruits>().OnTriggerEnter(arrow.Of<Collider>());
		Engine.Wait(0.1f);
		Assert.False(fruit.renderer.active);
	}

	[Fact]
	public void TitleShowsTapToPlayAndATapLoadsTheGame()
	{
		var title = Engine.Create("StartScreen", typeof(StartScreen));
		var tap = Engine.Create("tap2play", typeof(Renderer));
		tap.renderer.active = false;
		// The title must reset a zero timeScale to 1 and show the tap prompt on its first frame.
		Time.timeScale = 0;
		Engine.Load(title, tap);
		Engine.Frame();
		Assert.True(tap.renderer.active);
		Assert.Equal(1, Time.timeScale);
		Engine.Click(500, 300);
		Assert.Equal(new[] { "PLAY" }, Engine.Logged);
		Shows("texture loading 885,544 123x22");
		Assert.False(tap.renderer.active);
		Assert.Equal("SoccerRoll", Engine.Level);
	}

	static void Board(string names, string scores)
	{
		for (int i = 0; i < 3; i++)
		{
			// Entries are split on commas and stored under Player1..3 and Score1..3, so each list
			// needs at least three entries.
			PlayerPrefs.SetString("Player" + (i + 1), names.Split(',')[i]);
			PlayerPrefs.SetInt("Score" + (i + 1), int.Parse(scores.Split(',')[i]));
		}
	}

	static string Names() => string.Join(",", Enumerable.Range(1, 3).Select(i => PlayerPrefs.GetString("Player" + i)));
	static string Scores() => string.Join(",", Enumerable.Range(1, 3).Select(i => PlayerPrefs.GetInt("Score" + i)));

	[Fact]
	public void ScoreBoardPutsTheRoundInTheTopThreeAndContinueOpensTheQuestionnaire()
	{
		Board("Ann,Bob,Cy", "500,300,100");
		UserData.uName = "Asha";
		GameManager.score = 400;
		var board = Load(typeof(ScoreSubmit), typeof(UserExperiance));
		// A score of 400 falls between 500 and 300, so Asha becomes second and Cy drops off.
		Assert.Equal(("Ann,Asha,Bob", "500,400,300"), (Names(), Scores()));
		Shows("label \"Asha\" 390,481 238x44");
		Shows("label \"400\" 630,577 100x40");
		// Continue at 900,700 turns the board off and the questionnaire on.
		Engine.Click(900, 700);
		Assert.True(board.Of<UserExperiance>().enabled);
		Assert.False(board.Of<ScoreSubmit>().enabled);
	}

	[Theory]
	[InlineData(400, "Ann,Asha,Bob", "500,400,400")]
	[InlineData(50, "Ann,Bob,Cy", "500,400,100")]
	public void ScoreBoardRanksATieAboveAndIgnoresALowerScore(int score, string names, string scores)
	{
		Board("Ann,Bob,Cy", "500,400,100");
		UserData.uName = "Asha";
		GameManager.score = score;
		Load(typeof(ScoreSubmit), typeof(UserExperiance));
		Assert.Equal((names, scores), (Names(), Scores()));
	}

	[Fact]
	public void QuestionnaireStaysUntilAnsweredThenAsksForTheStartScene()
	{
		Load(typeof(UserExperiance));
		// These answers and the submit click at 600,715 leave the questionnaire unfinished, so no
		// level loads even after 2.5 s.
		foreach (var (x, y) in new[] { (140, 250), (140, 300), (140, 315), (140, 360), (139, 383), (600, 715) })
			Engine.Click(x, y);
		Engine.Wait(2.5f);
		Assert.Null(Engine.Level);
		// The two further answers complete it, so the same submit click now loads StartScene.
		Engine.Click(139, 554);
		Engine.Click(457, 690);
		Engine.Click(600, 715);
		Engine.Wait(2.5f);
		Assert.Equal("StartScene", Engine.Level);
	}
}
