/*
 * Plays a stage to its end through the player and checks what follows. It covers how the game
 * ends, the result windows, the coin and record keys in PlayerPrefs, pause and resume, and the
 * back key's window. Coins and records are read from PlayerPrefs after each step, so each assert
 * shows what was saved at that moment.
 */
using UnityEngine;
using Xunit;

/// <summary>J17..J19: game over and the result window, pause, and the back key's window.</summary>
public class EndTests : StageTest
{
	static string Label(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }

	[Fact]
	public void J17_TimeUpPaysCoinsShowsTheBestWindowAndSavesTheRecord()
	{
		ToStage(1);
		// Fourteen right answers, each followed by 0.1 s, build a score of 665; the stage-coin
		// label later reads 14, one per answer here.
		for (int i = 0; i < 14; i++) { Drive(Right.transform.position); Run("wait 0.1"); }
		Assert.Equal(665, Score);
		// The long wait runs the clock out; the game-over object appears and the pause button is
		// removed.
		Run("wait 118");
		Assert.NotNull(GameObject.Find("gameOver(Clone)"));
		// The 10 are the coins every first lobby visit grants, as the lobby test shows.
		Assert.Equal(10 + 5 + 3 + 6, PlayerPrefs.GetInt("MyCoin"));
		Assert.Equal(665, PlayerPrefs.GetInt("Score1"));
		Assert.Null(GameObject.Find("pauseBtt"));
		Run("wait 2");
		Assert.NotNull(GameObject.Find("bestScoreWin(Clone)"));
		Assert.Equal("665", Label("yourScore"));
		Assert.Equal("665", Label("bestScore"));
		Assert.Equal("14", Label("stageCoin"));
		Assert.False(GameObject.Find("myCamera").GetComponent<AudioSource>().isPlaying);
		// Leaving the result window returns to the lobby, where 665 now shows for stage 1 and
		// unlocks the stage 2 button, since 665 is at least 500.
		Run("tap 0.35 0.3");
		Assert.Equal("lobby", Engine.SceneName);
		var screen = Show();
		Assert.Contains("text lv1Score: 665", screen);
		Assert.Contains("button lv2Btt at (0.34, 0.53)", screen);
	}

	[Fact]
	public void J17_FallPlaneEndsTheGameAndATieSavesNothing()
	{
		// The stored record equals the score this run reaches, so nothing is saved and the plain
		// score window opens instead of the best-score one.
		PlayerPrefs.SetInt("Score1", 15);
		ToStage(1);
		Drive(Right.transform.position);
		Drive(new Vector3(0, -55, 0));
		Assert.NotNull(GameObject.Find("gameOver(Clone)"));
		Run("wait 2.1");
		Assert.NotNull(GameObject.Find("yourScoreWin(Clone)"));
		Assert.Equal("15", Label("yourScore"));
		Assert.Equal(15, PlayerPrefs.GetInt("Score1"));
		Assert.Equal(10 + 5, PlayerPrefs.GetInt("MyCoin"));
	}

	[Fact]
	public void J17_BonusStageAdds300AndTwiceTheCoinsShowsTheAd()
	{
		// With every stage at 600 and stage 2 at 200, stage 2 is the weakest and becomes the bonus
		// stage.
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("Score" + i, 600);
		PlayerPrefs.SetInt("Score2", 200);
		ToStage(2);
		Assert.Equal(2, BttLink.bonusStageNo);
		Drive(new Vector3(0, -55, 0));
		Run("wait 2.1");
		Assert.Equal("300", Label("yourScore"));
		Assert.Equal(300, PlayerPrefs.GetInt("Score2"));
		Assert.Equal(10 + 7, PlayerPrefs.GetInt("MyCoin"));
		// Watching the ad from the result window adds 10 more coins, taking 17 to 27 on the way
		// back to the lobby.
		Run("tap 0.65 0.3");
		Assert.Contains("ad shown: rewarded2x", screen);
		Assert.Equal("lobby", Engine.SceneName);
		Assert.Equal(27, PlayerPrefs.GetInt("MyCoin"));
	}

	[Fact]
	public void J18_PauseStopsTheClockResumeStartsItMenuGoesToLobby()
	{
		ToStage(1);
		// The pause button freezes Time.time and the clock label across a 3 s wait; after resume,
		// 2 s of waiting lowers the clock by exactly 2.
		Run("tap 0.95 0.6");
		float time = Time.time;
		string clock = Label("TimeText");
		Run("wait 3");
		Assert.Equal(time, Time.time);
		Assert.Equal(clock, Label("TimeText"));
		Assert.NotNull(GameObject.Find("pauseWin(Clone)"));
		Run("tap 0.5 0.7", "wait 2");
		Assert.Null(GameObject.Find("pauseWin(Clone)"));
		Assert.Equal(int.Parse(clock) - 2, int.Parse(Label("TimeText")));
		Run("tap 0.95 0.6", "tap 0.5 0.3");
		Assert.Equal("lobby", Engine.SceneName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void J19_BackKeyHeldOpensOneBackWindowInLobbyGarageAndStageAndExitGoesToLobby()
	{
		ToStage(1);
		// Exiting the stage lands in the lobby, the garage is then opened from there, and its exit
		// leads back to the lobby for the last pass.
		foreach (string from in new[] { "st01", "garage", "lobby" })
		{
			if (from == "garage") Run("tap 0.1 0.85");
			Assert.Equal(from, Engine.SceneName);
			// Three back presses must open a single window, and only after the key is held longer
			// than 0.4 s.
			Run("back", "back", "back", "wait 0.4");
			Assert.Null(GameObject.Find("backWin(Clone)"));
			Run("wait 0.2");
			Assert.Single(Named("backWin(Clone)"));
			Run("press exit");
			Assert.Equal("lobby", Engine.SceneName);
		}
	}
}
