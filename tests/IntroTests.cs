/*
 * Drives the game from its first scene through the intro and checks the trace and the saved
 * PlayerPrefs afterwards. Each GameRun gets its own empty PlayerPrefs folder, so a second run in
 * one test starts with nothing saved. Tests therefore seed PlayerPrefs or owned products between
 * constructing the run and calling Start, because the intro reads them as it runs.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
	[Fact]
	public void IntroPlaysLogoThenJingleInTheSavedLanguageThenAutoRun()
	{
		// With nothing saved, the intro plays the Indo jingle and saves Indo, so the Language key
		// can be read back after the 30 seconds.
		using (GameRun run = new GameRun().Start())
		{
			run.Do("wait 30");
			run.InOrder("[scene] Logo", "[movie] Movie/Logo.ogv", "[movie] Movie/Jingle-Indo.ogv", "[scene] AutoRun");
			Assert.Equal("Indo", PlayerPrefs.GetString("Language"));
		}
		using (GameRun run = new GameRun())
		{
			// This is set after the constructor and before Start, so the intro finds Eng already
			// saved.
			PlayerPrefs.SetString("Language", "Eng");
			run.Start().Do("wait 30");
			run.InOrder("[movie] Movie/Logo.ogv", "[movie] Movie/Jingle-Eng.ogv", "[scene] AutoRun");
		}
	}

	[Fact]
	public void PremiumBoughtOnGooglePlayLocksAds()
	{
		using (GameRun run = new GameRun())
		{
			PlayerPrefs.SetInt("UnlockPremium", 1);
			run.Start().Do("wait 30");
			Assert.True(GlobalDefines.Instance.lockAds);
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockPremium"));
		}
	}

	[Fact]
	public void PremiumFromTheLauncherWithoutItsKeyIsForgotten()
	{
		using (GameRun run = new GameRun())
		{
			// A saved 2 is removed, and unlike the 1 in the test above it does not lock ads.
			PlayerPrefs.SetInt("UnlockPremium", 2);
			run.Start().Do("wait 30");
			Assert.False(PlayerPrefs.HasKey("UnlockPremium"));
			Assert.False(GlobalDefines.Instance.lockAds);
		}
	}

	[Fact]
	public void PremiumOwnedOnGooglePlayIsFoundWhenNothingIsSaved()
	{
		using (GameRun run = new GameRun())
		{
			run.Start().Do("wait 30");
			Assert.False(PlayerPrefs.HasKey("UnlockPremium"));
		}
		using (GameRun run = new GameRun())
		{
			// The GameRun constructor clears owned products, so a product added after it is seen
			// by this run only.
			AndroidInAppPurchaseManager.OwnedProducts.Add("batita_full_premium");
			run.Start().Do("wait 30");
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockPremium"));
			Assert.True(GlobalDefines.Instance.lockAds);
		}
	}
}
