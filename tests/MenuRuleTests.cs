/*
 * Checks the menu rules at their edges: the exit panel's links and quit, which level buttons the
 * level page unlocks, when retry and home raise LevelLocked or restore time, and buying guns
 * without enough coins. Each test sets the saved values it needs, clicks through the console host
 * and reads back PlayerPrefs, the active scene and the panels' tweens.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of the menus, the level page, the level panels and the shop.</summary>
public class MenuRuleTests : GameTest {

	[Fact]
	public void MainMenu_YesQuitsAndTheLinksOpenTheirAddresses () {
		Do ("click Onclick_Exit");
		// Each link click prints the address it opens and also closes the exit panel; the store
		// link ends with Application.bundleIdentifier.
		string log = Do ("click Onclick_Rateit", "click Onclick_PPolicy", "click Onclick_MoreApp");
		Assert.False (Newest<TweenPosition> ("ExitPage").enabled);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier, log);
		Assert.Contains ("open https://privacy.example/policy", log);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en", log);
		// Yes only sets the quit request, which the host reads.
		Do ("click Onclick_Exit", "click Onclick_Exit_Yes");
		Assert.True (Application.quitRequested);
	}

	[Theory]
	[InlineData (10, 0.381796f)]
	[InlineData (20, 0.7072957f)]
	[InlineData (31, 1f)]
	public void LevelPage_UnlocksLevelLockedLevelsAndScrollsToThem (int locked, float band) {
		// Levels 1 to LevelLocked get touch buttons and the rest show locks; a value of 31 unlocks
		// all 30 levels and scrolls the bar to its end at 1.
		PlayerPrefs.SetInt ("LevelLocked", locked);
		Assert.Contains ("label TCoinss: 0", Do ("click OnClick_Play", "show"));
		Assert.Equal (band, Newest<UIScrollBar> ("ScrollChange").value);
		for (int level = 1; level <= 30; level++) {
			Assert.Equal (level <= locked, Newest ("Touch" + level).activeSelf);
			Assert.Equal (level > locked, Newest ("Lock" + level).activeSelf);
		}
	}

	[Fact]
	public void LevelPanels_RetryRaisesLevelLockedOnlyFromTheFurthestLevel () {
		PlayerPrefs.SetInt ("LevelLocked", 2);
		EnterLevel (1);
		// Retry from level 1 reloads it but leaves LevelLocked at 2, since level 2 has already
		// been reached.
		Do ("click Onclick_retry");
		Assert.Equal ("Level1", Scene);
		Assert.Equal (2, Pref ("LevelLocked"));
		Do ("click Onclick_home", "click OnClick_Play", "click OnClick_Level2", "frames 62");
		coatman_mainbody.ForRedFullEffect = 500;
		Time.timeScale = 0;
		// From level 2, the furthest level, retry raises LevelLocked to 3, and it also resets the
		// red overlay value and timeScale after they were set to 500 and 0.
		Do ("click Onclick_retry");
		Assert.Equal ("Level2", Scene);
		Assert.Equal (3, Pref ("LevelLocked"));
		Assert.Equal (0f, coatman_mainbody.ForRedFullEffect);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LevelPanels_NextLevelOpensTheLevelPageAtNormalSpeed () {
		EnterLevel (1);
		Time.timeScale = 0;
		// Next level goes to the level page, not straight into a level, and restores timeScale to
		// 1.
		Do ("click Onclick_nextlevel");
		Assert.Equal ("LevelPage", Scene);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LevelPanels_HomeAfterALossLetsTheNextLevelStart () {
		EnterLevel (1);
		// After the fail panel has stopped time, going home and starting again runs level 1
		// normally: 70 frames pass and the zombie spawns.
		Do ("move Coatman1(Clone) 15", "move Coatman2(Clone) 15", "move Coatman3(Clone) 15", "move Coatman4(Clone) 15", "frames 1200");
		Assert.Equal (0f, Time.timeScale);
		Do ("click Onclick_home", "click OnClick_Play", "click OnClick_Level1", "frames 70");
		Assert.Equal ("Level1", Scene);
		Assert.Equal (1, Count ("Coatman1(Clone)"));
	}

	[Theory]
	[InlineData ("Onclick_ShortGun", 3, 10000)]
	[InlineData ("Onclick_vector", 4, 15000)]
	[InlineData ("Onclick_i150", 5, 25000)]
	[InlineData ("Onclick_Rgm", 6, 40000)]
	public void Shop_AGunNotOwnedOpensTheBuyPanelAndOnceBoughtIsEquipped (string button, int gun, int price) {
		Do ("click Onclick_shop", "click " + button);
		Assert.True (Newest<TweenPosition> ("BuyGuns").enabled);
		// The buy panel opens while GunNumber is still unset and reads 0.
		Assert.Equal (0, Pref ("GunNumber"));
		// The purchase goes through even with 0 coins, leaving TotalCoin at minus the price.
		Do ("click Onclick_purchase");
		Assert.False (Newest<TweenPosition> ("BuyGuns").enabled);
		Assert.Equal (1, Pref ("Gun" + gun + "Buy"));
		Assert.Equal (-price, Pref ("TotalCoin"));
		// A second click on the now-owned gun equips it without opening the panel.
		Do ("click " + button);
		Assert.Equal (gun, Pref ("GunNumber"));
		Assert.False (Newest<TweenPosition> ("BuyGuns").enabled);
	}
}
