/*
 * Walks the title, lobby, settings and tips scenes through the player, checking scene changes,
 * lobby labels and buttons, and the saved keys they read or write.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J1..J3, J8, J9 through the player's own scenes.</summary>
public class MenuTests : PlayerTest
{
	/// <summary>
	/// 0.6 s covers the half-second delay between the title tap and the lobby.
	/// </summary>
	void ToLobby() { Run("tap 0.5 0.5", "wait 0.6"); }

	[Fact]
	public void J1_TapOnTitleOpensLobbyAfterHalfASecondWithGameServices()
	{
		// At 0.3 s the title is still up but the Play Games platform is already active.
		Run("tap 0.5 0.5", "wait 0.3");
		Assert.Equal("title", Engine.SceneName);
		Assert.IsType<GooglePlayGames.PlayGamesPlatform>(Social.Active);
		Run("wait 0.3");
		Assert.Equal("lobby", Engine.SceneName);
	}

	[Fact]
	public void J2_LobbyShowsScoresTotalCarAndFirstRunCoins()
	{
		// The total is 499 + 700 = 1199; stage 2 stays dimmed because 499 is below 500, while
		// Score3 of 700 opens stage 4.
		PlayerPrefs.SetInt("Score1", 499);
		PlayerPrefs.SetInt("Score3", 700);
		PlayerPrefs.SetInt("playerCarNo", 5);
		ToLobby();
		var screen = Show();
		Assert.Contains("text lv1Score: 499", screen);
		Assert.Contains("text lv2Score: ", screen);
		Assert.Contains("text totalScore: 1199", screen);
		Assert.Contains("text CarName: Spear", screen);
		Assert.Contains(screen, l => l.StartsWith("car car05(Clone)"));
		Assert.Contains("button lv2Btt at (0.34, 0.53) dimmed", screen);
		Assert.Contains("button lv4Btt at (0.66, 0.53)", screen);
		Assert.Equal(10, PlayerPrefs.GetInt("MyCoin"));
		// Tapping the dimmed button must leave the lobby in place.
		Run("tap 0.338 0.53");
		Assert.Equal("lobby", Engine.SceneName);
	}

	[Fact]
	public void J2_StageOpensAt500OnTheOneBeforeAndTappingStartsIt()
	{
		PlayerPrefs.SetInt("Score1", 500);
		ToLobby();
		Assert.Contains("button lv2Btt at (0.34, 0.53)", Show());
		Run("tap 0.338 0.53");
		Assert.Equal("st02", Engine.SceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("StageNo"));
	}

	[Fact]
	public void J2_BonusMarkerSitsOverTheWeakestStageOnceStage9IsPast500()
	{
		// With stage 9 at exactly 500 the marker stays hidden; at 501 it sits over stage 7, whose
		// 501 is the lowest score.
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("Score" + i, 600);
		PlayerPrefs.SetInt("Score7", 501);
		PlayerPrefs.SetInt("Score9", 500);
		ToLobby();
		Assert.Contains("button bonusStg at (0.00, 0.00) hidden", Show());
		PlayerPrefs.SetInt("Score9", 501);
		// Leaving and reopening the lobby through the back window makes it read the changed score
		// again.
		Run("back", "wait 0.6", "press exit");
		Assert.Contains("button bonusStg at (0.34, 0.23)", Show());
		Assert.Equal(7, BttLink.bonusStageNo);
	}

	[Fact]
	public void J3_TotalIsReportedAndTheLeaderboardShowsIt()
	{
		// The reported total is 300 + 450 = 750.
		PlayerPrefs.SetInt("Score1", 300);
		PlayerPrefs.SetInt("Score2", 450);
		ToLobby();
		Run("wait 0.5", "tap 0.3 0.85");
		Assert.Contains("report_score", screen);
		Assert.Contains("leaderboard LEADERBOARD_ID: 750", screen);
	}

	[Fact]
	public void J8_SliderSetsMusicVolumeLiveExitSavesItAndTiltToggles()
	{
		ToLobby();
		Run("tap 0.9 0.85");
		Assert.Equal("setting", Engine.SceneName);
		// Holding the slider at x 0.73 sets volume to about 0.5 and at 0.9 to about 0.94; nothing
		// is saved until exit.
		Run("hold 0.2 0.73 0.53");
		var bgm = GameObject.Find("bgm").GetComponent<AudioSource>();
		Assert.Equal(0.5f, bgm.volume, 1);
		Run("hold 0.2 0.9 0.53");
		Assert.Equal(0.94f, bgm.volume, 2);
		Assert.False(PlayerPrefs.HasKey("bgmVol"));
		Run("tap 0.3 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
		// Each tap flips tilt, so after three taps it ends at 1.
		Run("tap 0.3 0.3");
		Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
		Run("tap 0.3 0.3", "tap 0.95 0.1");
		Assert.Equal("lobby", Engine.SceneName);
		Assert.Equal(0.94f, PlayerPrefs.GetFloat("bgmVol"), 2);
		Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
	}

	[Fact]
	public void J9_TipsCloseReturnsToLobby()
	{
		ToLobby();
		// The tips button opens its own scene, and its close button leads back.
		Run("tap 0.7 0.85");
		Assert.Equal("tips", Engine.SceneName);
		Run("press close");
		Assert.Equal("lobby", Engine.SceneName);
	}
}
