/*
 * Drives the garage scene through the player: browsing cars, buying, repairing and the coin ad.
 * Each test sets PlayerPrefs first, enters the garage from the lobby and reads the screen listing
 * that Show returns. Results are checked against both the printed screen and the saved
 * car-strength and coin keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J4..J7 through the player's garage scene.</summary>
public class GarageTests : PlayerTest
{
	/// <summary>
	/// Sets both coin keys to the same count before the garage opens; the ad test relies on MyCoin
	/// later moving ahead of it.
	/// </summary>
	void ToGarage(int coins)
	{
		PlayerPrefs.SetInt("MyCoin", coins);
		PlayerPrefs.SetInt("GarageCoin", coins);
		Run("tap 0.5 0.5", "wait 0.6", "tap 0.1 0.85");
		Assert.Equal("garage", Engine.SceneName);
	}

	[Fact]
	public void J4_BrowseShowsNamePriceLockAndStatBarsAndExitKeepsTheCar()
	{
		// The bar widths printed for car 1 and car 2 differ because of this preset strength for
		// car 2.
		PlayerPrefs.SetInt("car2strength", 65);
		ToGarage(10);
		var screen = Show();
		Assert.Contains("text CarName: ADP", screen);
		Assert.Contains("button preBtt at (0.10, 0.50) hidden", screen);
		Assert.Contains("gui texture stBar (x:297, y:915, width:109, height:15)", screen);
		// Two taps on the next arrow reach a locked car priced 80, whose lock hides the exit
		// button.
		Run("tap 0.9 0.5", "tap 0.9 0.5");
		screen = Show();
		Assert.Contains("text CarName: Eclipse", screen);
		Assert.Contains("text price: 80", screen);
		Assert.Contains("button carBlock at (0.50, 0.50)", screen);
		Assert.Contains("button exitBtt at (0.95, 0.10) hidden", screen);
		Assert.Contains("gui texture stBar (x:297, y:967, width:99, height:15)", screen);
		for (int i = 0; i < 15; i++) Run("tap 0.9 0.5");
		screen = Show();
		Assert.Contains("text CarName: Super Defrom", screen);
		Assert.Contains("button nextBtt at (0.90, 0.50) hidden", screen);
		// Browsing must replace the shown car, never add a second Player-tagged object.
		Assert.Single(Engine.SceneObjects, g => g.tag == "Player");
		for (int i = 0; i < 14; i++) Run("tap 0.1 0.5");
		Assert.Contains("text CarName: Petitexs", Show());
		// Exiting from the unlocked car saves it as the player's car, which the lobby then shows.
		Run("tap 0.95 0.1");
		Assert.Equal("lobby", Engine.SceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("playerCarNo"));
		Assert.Contains("text CarName: Petitexs", Show());
	}

	[Fact]
	public void J5_BuyingACarTakesItsPriceAndOwnsItAndBrowsingDamagesNoCar()
	{
		// With 100 coins the second car costs 40; buying leaves 60 and saves that car's strength
		// as 65.
		ToGarage(100);
		Run("tap 0.9 0.5");
		var screen = Show();
		Assert.Contains("text priceBuy: 40", screen);
		Assert.Contains("button carBuy at (0.50, 0.25)", screen);
		Run("tap 0.5 0.25");
		Assert.Equal(60, PlayerPrefs.GetInt("MyCoin"));
		Assert.Equal(65, PlayerPrefs.GetInt("car2strength"));
		screen = Show();
		Assert.Contains("button carBuy at (0.50, 0.25) hidden", screen);
		Assert.Contains("button exitBtt at (0.95, 0.10)", screen);
		// Browsing and leaving must not create a strength key for a car that was only viewed.
		Run("tap 0.9 0.5", "tap 0.1 0.5", "tap 0.95 0.1");
		Assert.Equal(100, PlayerPrefs.GetInt("car1strength"));
		Assert.Equal(65, PlayerPrefs.GetInt("car2strength"));
		Assert.False(PlayerPrefs.HasKey("car3strength"));
	}

	[Fact]
	public void J6_RepairRestoresStrengthForItsCostAndSmallDamageShowsNone()
	{
		// At 95 strength the repair button stays hidden and tapping it changes nothing.
		PlayerPrefs.SetInt("car1strength", 95);
		ToGarage(10);
		Assert.Contains("button repairBtt at (0.80, 0.25) hidden", Show());
		Run("tap 0.8 0.25");
		Assert.Equal(95, PlayerPrefs.GetInt("car1strength"));
		// Dropping to 40 shows the button within 0.1 s at a cost of 10; with exactly 10 coins
		// repair spends them all and restores 100.
		PlayerPrefs.SetInt("car1strength", 40);
		Run("wait 0.1");
		var screen = Show();
		Assert.Contains("button repairBtt at (0.80, 0.25)", screen);
		Assert.Contains("text repairCoinTxt: 10", screen);
		Run("tap 0.8 0.25");
		Assert.Equal(100, PlayerPrefs.GetInt("car1strength"));
		Assert.Equal(0, PlayerPrefs.GetInt("MyCoin"));
		Assert.Contains("car car01(Clone): strength 100/100, torque 0 0, brake 0, steer 0.0", Show());
	}

	[Fact]
	public void J7_MoreCoinsShowsTheAdAndTheCountCatchesUpWithABounce()
	{
		ToGarage(10);
		// The ad adds 5 coins and returns to the lobby; reopening the garage shows the old 10,
		// then the new 15 after 1.1 s, with one particle burst and an enlarged font.
		Run("tap 0.1 0.9");
		Assert.Contains("ad shown: rewardedVideo", screen);
		Assert.Equal("lobby", Engine.SceneName);
		Assert.Equal(15, PlayerPrefs.GetInt("MyCoin"));
		Run("tap 0.1 0.85");
		Assert.Contains("text MyCoin: 10", Show());
		Run("wait 1.1");
		Assert.Contains("text MyCoin: 15", Show());
		Assert.Equal(1, GameObject.Find("coinParticle").GetComponent<ParticleSystem>().plays);
		Assert.True(GameObject.Find("MyCoin").GetComponent<GUIText>().fontSize > 96);
	}
}
