using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new();

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		NativeServices.StorePaid = false;
		Console.SetOut(output);
		Game.Start();
	}

	string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var command in commands) Game.Run(command);
		return output.ToString().Substring(from);
	}

	void StartRace(string mode) => Run("wait 1", "tap " + mode + "ModePlayBtn", "wait 1", "tap PlayBtn", "wait 4");

	[Fact]
	public void StartShowsSplashThenMenuWithAdsAndTune()
	{
		Assert.Contains("DefaultScreen/Splash", Run("look"));
		string shown = Run("wait 1", "look");
		Assert.Contains("phone: Show_FullScreen_Ads\nplays Horse simulator game tune\nphone: Show_Banner_Top_Ads", shown);
		Assert.Contains("MainMenuScreen/ArcadeModePlayBtn", shown);
		Assert.DoesNotContain("DefaultScreen", shown);
	}

	[Fact]
	public void ArcadeRaceEndsOnAStrideWithTheLegUnpressed()
	{
		Run("wait 1", "tap ArcadeModePlayBtn", "wait 1");
		Assert.Contains("InstructionScreen/InstructionImg ArcadeInstructions", Run("look"));
		Assert.Contains("sfx-go", Run("tap PlayBtn", "wait 4"));
		Assert.Contains("GamePlayScreen/LeftFrontLegBtn LegHighlighted", Run("look"));
		Assert.Contains("GamePlayScreen/RightBackLegBtn LegHighlighted", Run("tap LeftFrontLegBtn", "wait 1.25", "look"));
		string stride = Run("tap RightFrontLegBtn", "tap RightBackLegBtn", "tap RightBackLegBtn", "wait 1", "look");
		Assert.Contains("GamePlayScreen/DistanceText \"2.5\"", stride);
		Assert.Contains("GamePlayScreen/RightFrontLegBtn LegHighlighted", stride);
		Assert.Contains("GameOverScreen/DistanceText \"2.5\"", Run("wait 2", "look"));
	}

	[Fact]
	public void ClassicRaceTakesTheLegsInOrderForSixtySeconds()
	{
		StartRace("Classic");
		Assert.Contains("DistanceText \"\"", Run("tap RightBackLegBtn", "look"));
		string strides = Run("tap LeftFrontLegBtn", "tap RightBackLegBtn", "tap RightFrontLegBtn", "look");
		Assert.Contains("GamePlayScreen/DistanceText \"7.5\"", strides);
		Assert.Contains("GamePlayScreen/LeftBackLegBtn LegHighlighted", strides);
		Assert.Contains("LeftFrontLegBtn LegHighlighted", Run("tap LeftBackLegBtn", "look"));
		string early = Run("wait 48", "look");
		Assert.DoesNotContain("time count", early);
		Assert.Contains("GamePlayScreen/TimerText \"11\"", early);
		string end = Run("wait 12", "look");
		Assert.Contains("time count", end);
		Assert.Contains("GameOverScreen/DistanceText \"10.0\"", end);
	}

	[Fact]
	public void PauseStopsClockAndLegsThenResumesRestartsAndGoesHome()
	{
		StartRace("Classic");
		string paused = Run("tap PauseBtn", "wait 1", "tap LeftFrontLegBtn", "wait 3", "look");
		Assert.Contains("GamePauseScreen/ResumeBtn", paused);
		Assert.Contains("TimerText \"60\"", paused);
		Assert.Contains("DistanceText \"\"", paused);
		Assert.Contains("TimerText \"59\"", Run("tap ResumeBtn", "wait 1", "look"));
		Assert.Contains("TimerText \"59\"", Run("back", "wait 2", "look"));
		Assert.Contains("TimerText \"58\"", Run("back", "wait 1", "look"));
		string restarted = Run("tap PauseBtn", "wait 1", "tap RestartBtn", "wait 1", "look");
		Assert.Contains("GamePlayScreen/CountDownImg Count3", restarted);
		Assert.DoesNotContain("InstructionScreen", restarted);
		Assert.Contains("MainMenuScreen/", Run("wait 4", "tap PauseBtn", "wait 1", "tap HomeBtn", "wait 1", "look"));
	}

	[Fact]
	public void LeavingArcadeGoesHome()
	{
		StartRace("Arcade");
		Assert.Contains("GamePlayScreen/PauseBtn Home", Run("look"));
		Assert.Contains("MainMenuScreen/", Run("tap PauseBtn", "wait 1", "look"));
		StartRace("Arcade");
		Assert.Contains("MainMenuScreen/", Run("back", "wait 1", "look"));
	}

	[Fact]
	public void GameOverShowsScoreAndBestAndSendsThem()
	{
		StartRace("Classic");
		for (int i = 0; i < 10; i++) Run("tap LeftFrontLegBtn", "tap RightBackLegBtn", "tap RightFrontLegBtn", "tap LeftBackLegBtn");
		string over = Run("wait 60", "look");
		Assert.Contains("phone: Send_Score 2_100", over);
		Assert.Contains("phone: Send_Achievement 1\nphone: Send_Achievement 2\n", over);
		Assert.Contains("GameOverScreen/BestImg NewBest", over);
		Assert.Contains("GameOverScreen/BestText \"100.0\"", over);
		Assert.Contains("phone: Show_FullScreen_Ads", over);
		string again = Run("tap RestartBtn", "wait 1", "look");
		Assert.DoesNotContain("InstructionScreen", again);
		Assert.Contains("GamePlayScreen/CountDownImg Count3", again);
		string later = Run("wait 65");
		for (int i = 0; i < 3; i++) later += Run("tap RestartBtn", "wait 66");
		Assert.Contains("GameOverScreen/BestImg BestImg", Run("look"));
		Assert.Single(Regex.Matches(over + later, "RateApplication"));
		Assert.DoesNotContain("Send_Achievement", later);
		Assert.Equal(5, PlayerPrefs.GetInt("TotalPlayCountClassicMode"));
		Assert.Contains("MainMenuScreen/", Run("tap HomeBtn", "wait 1", "look"));
	}

	[Fact]
	public void SoundAndMusicTogglesAreStoredAndRestored()
	{
		Run("wait 1", "tap SfxBtn");
		string muted = Run("tap MusicBtn", "tap AchievementBtn", "look");
		Assert.DoesNotContain("plays", muted);
		Assert.Contains("MainMenuScreen/SfxBtn SfxOff", muted);
		Assert.Contains("MainMenuScreen/MusicBtn MusicOff", muted);
		Game.Start();
		string restored = Run("wait 1", "tap AchievementBtn", "look");
		Assert.DoesNotContain("button clik", restored);
		Assert.Contains("MainMenuScreen/MusicBtn MusicOff", restored);
		StartRace("Classic");
		string pause = Run("tap PauseBtn", "wait 1", "look");
		Assert.Contains("GamePauseScreen/SfxBtn SfxOff", pause);
		Assert.Contains("GamePauseScreen/MusicBtn MusicOff", pause);
		Assert.Contains("GamePauseScreen/SfxBtn SfxOn", Run("tap SfxBtn", "look"));
		Assert.Contains("plays button clik", Run("tap MusicBtn"));
		Assert.Equal(0, PlayerPrefs.GetInt("SfxOn"));
	}

	[Fact]
	public void AchievementAndLeaderBoardButtonsAskThePhone()
	{
		string shown = Run("wait 1", "tap AchievementBtn", "tap LeaderBoardBtn");
		Assert.Contains("phone: Show_Achievement\nplays button clik\nphone: Show_Score", shown);
	}

	[Fact]
	public void RemoveAdsUnpaidChangesNothing()
	{
		Assert.Contains("phone: InAppNonConsumable 1", Run("wait 1", "tap RemoveAdsBtn"));
		Assert.Contains("MainMenuScreen/RemoveAdsBtn", Run("look"));
		Assert.Equal(0, DataHandler.GetAdsDisplayStatus());
	}

	[Fact]
	public void RemoveAdsPaidHidesTheButtonAndMovesGameButtonsUp()
	{
		NativeServices.StorePaid = true;
		Assert.DoesNotContain("RemoveAdsBtn", Run("wait 1", "tap RemoveAdsBtn", "look"));
		Assert.Equal(1, DataHandler.GetAdsDisplayStatus());
		Game.Start();
		Assert.DoesNotContain("RemoveAdsBtn", Run("wait 1", "look"));
		Run("tap ClassicModePlayBtn", "wait 1");
		Assert.Equal(0.898, Engine.Objects.Find(o => o.name == "PauseBtn").transform.position.y, 3);
	}

	[Fact]
	public void BackOnTheMenuQuits()
	{
		Console.SetIn(new StringReader("back\nwait 1\nback\nlook\n"));
		Game.Main();
		string quit = output.ToString();
		Assert.Single(Regex.Matches(quit, "ApplicationQuit"));
		Assert.DoesNotContain("MainMenuScreen/", quit);
	}
}
