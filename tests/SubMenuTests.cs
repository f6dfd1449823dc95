/*
 * Drives the sub menu and the purchase scene InAppMenu: locked and free icons, pointer drags
 * across icons, the back dialog, restore and buy with and without an owned product, the launcher
 * path and a MessageBox. Ownership comes from AndroidInAppPurchaseManager.OwnedProducts, which
 * GameRun empties. A test that needs a product adds it after constructing the run and before
 * Start.
 */
using UnityEngine;
using Xunit;

public class SubMenuTests
{
	[Fact]
	public void LockedIconsOpenThePurchaseScreenForTheirGameAndFreeOnesLoadTheGame()
	{
		using (GameRun run = new GameRun().Start("SubMenu"))
		{
			// Without premium, icon_0 is locked: it loads InAppMenu and sets PROMOSCENE to its
			// game.
			run.Do("wait 3", "click icon_0", "wait 3");
			run.InOrder("[audio] audioSourceKomentar: commentListIndo[0]", "[anim] icon_0: anim", "[scene] loading", "[scene] InAppMenu");
			Assert.Equal("GAquarium", GlobalDefines.Instance.PROMOSCENE);
			// That game's promo is instantiated in the current language.
			Assert.NotNull(GameObject.Find("GAquarium Indo(Clone)"));
			// buttExit returns to SubMenu, and the free icon_2 then loads GAbjad directly.
			run.Do("click buttExit", "wait 3", "click icon_2", "wait 3");
			run.InOrder("[scene] InAppMenu", "[scene] SubMenu", "[anim] icon_2: anim", "[scene] loading", "[scene] GAbjad");
		}
	}

	[Fact]
	public void WithPremiumSavedThereAreNoPadlocksAndEveryIconLoadsItsGame()
	{
		using (GameRun run = new GameRun())
		{
			PlayerPrefs.SetInt("UnlockPremium", 1);
			run.Start("SubMenu").Do("wait 3");
			// With premium saved, no Kumpulan Gembok object exists.
			Assert.Null(GameObject.Find("Kumpulan Gembok"));
			run.Do("click icon_11", "wait 3");
			run.InOrder("[scene] loading", "[scene] GMusik");
		}
	}

	[Fact]
	public void DraggingTheHeldPointerAcrossIconsAnimatesAndSoundsEachAndAHoveredIconStopsWhenLeft()
	{
		using (GameRun run = new GameRun().Start("SubMenu"))
		{
			// Holding the pointer at y 584 and moving from x 20 to 392 plays each icon in turn,
			// and releasing loads no game.
			run.Do("wait 3", "press 20 584", "move 152 584", "move 270 584", "move 392 584", "release");
			run.InOrder("[anim] icon_0: anim", "[audio] sfxList[0]: sfxList[0]", "[anim] icon_1: anim", "[audio] sfxList[1]: sfxList[1]");
			Assert.DoesNotContain("[scene] loading", run.Lines);
			// Moving off the hovered icon stops it, and icon_4 is animated only once.
			run.Do("move 152 384", "move 500 720", "wait 3");
			Assert.Single(run.Lines, l => l == "[anim] icon_4: anim");
		}
	}

	[Fact]
	public void BackAsksInTheGamesLanguageNoStaysAndYesGoesToTheMenu()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			// In English the dialog shows userInterface[5], not [0].
			run.Start("SubMenu").Do("wait 3", "click UIBawah", "wait 1");
			Assert.Contains("[show] userInterface[5]", run.Lines);
			Assert.DoesNotContain("[show] userInterface[0]", run.Lines);
			// userInterface[5] hides the overlay, and no scene loads.
			run.Do("click userInterface[5]", "wait 1");
			Assert.Contains("[hide] UIKotakTransparan", run.Lines);
			Assert.DoesNotContain("[scene] loading", run.Lines);
			// userInterface[6] goes through loading to AutoRun.
			run.Do("click UIBawah", "wait 1", "click userInterface[6]", "wait 2");
			run.InOrder("[scene] loading", "[scene] AutoRun");
		}
	}

	[Fact]
	public void RestoreAndBuyWithBillingUnpaidUnlockNothing()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.PROMOSCENE = "GMiniatur";
			run.Start("InAppMenu").Do("click buttRestore", "wait 2");
			// With nothing owned, restore shows this message and unlocks nothing.
			Assert.Contains("[message] Informasi: Tidak ada data yang perlu direstore", run.Lines);
			run.Do("click buttBeli", "wait 2", "click buttGP", "wait 2");
			Assert.False(PlayerPrefs.HasKey("UnlockPremium"));
			Assert.False(GlobalDefines.Instance.lockAds);
		}
	}

	[Fact]
	public void RestoreAndBuyWithBillingPaidUnlockPremiumAndLockAds()
	{
		using (GameRun run = new GameRun())
		{
			AndroidInAppPurchaseManager.OwnedProducts.Add("batita_full_premium");
			run.Start("InAppMenu").Do("click buttRestore", "wait 2");
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockPremium"));
			Assert.True(GlobalDefines.Instance.lockAds);
		}
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			AndroidInAppPurchaseManager.OwnedProducts.Add("batita_full_premium");
			// The English screen uses buttBuy where the Indo one uses buttBeli, followed by
			// buttGP.
			run.Start("InAppMenu").Do("click buttBuy", "wait 2", "click buttGP", "wait 2");
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockPremium"));
			Assert.True(GlobalDefines.Instance.lockAds);
		}
	}

	[Fact]
	public void TheLauncherWithoutTheEduGamesKeyAsksToInstallItAndLinksToTheStore()
	{
		using (GameRun run = new GameRun().Start("InAppMenu"))
		{
			run.Do("click buttBeli", "wait 1", "click buttHelp", "wait 1", "click KeluarExit", "wait 1");
			// exsKeterangan replaces exsBeli, and KeluarExit brings exsBeli back.
			run.InOrder("[show] exsBeli", "[show] exsKeterangan", "[hide] exsBeli", "[show] exsBeli", "[hide] exsKeterangan");
			run.Do("click buttLauncher", "wait 2");
			// Without the EduGames key, lblInfo asks for the app to be installed.
			Assert.Contains(run.Lines, l => l.StartsWith("[text] lblInfo: Perangkat anda harus terinstall EduGames Center"));
			run.Do("click buttLink", "wait 1");
			Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.Maximize.EduGames", run.Lines);
			// buttLink opens the store page, and no Launcher clone is made.
			Assert.Null(GameObject.Find("Launcher(Clone)"));
		}
	}

	[Fact]
	public void AMessageBoxShowsItsStatusAndMessageAndOkClosesIt()
	{
		using (GameRun run = new GameRun().Start("InAppMenu"))
		{
			// A MessageBox prefab is loaded from Resources and shown outside any game flow.
			MessageBox box = ((GameObject)Object.Instantiate(Resources.Load("Launcher/MessageBox"))).GetComponent<MessageBox>();
			box.ShowPesan("ERROR", "Network Request Time Out", false);
			// tblOk plays AudioSFX and destroys the box along with its button.
			run.Do("wait 0.1", "click tblOk", "wait 0.1");
			run.InOrder("[text] txtStatus: ERROR", "[text] txtPesan: Network Request Time Out", "[audio] AudioSFX: AudioSFX");
			Assert.Null(GameObject.Find("MessageBox(Clone)"));
			Assert.Null(GameObject.Find("tblOk"));
		}
	}
}
