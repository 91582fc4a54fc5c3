/*
 * Drives each part of the game once through typed commands and checks the outcome in saved values,
 * scene names, object counts and component state. Objects are found by name, so a clone's
 * "(Clone)" suffix is part of every count. GameTest clears PlayerPrefs and reloads MainPage before
 * each test, and the assembly runs tests one at a time because PlayerPrefs and Time are static and
 * shared.
 */
using UnityEngine;
using Xunit;

/// <summary>One short test for each job of the game, played through the console host.</summary>
public class JobTests : GameTest {

	[Fact]
	public void MainMenu_ExitPanelBlocksPlayAndShopUntilNo () {
		// While the exit panel is open, both the Play and the shop clicks are ignored, so the
		// scene stays MainPage.
		Do ("click Onclick_Exit", "click OnClick_Play", "click Onclick_shop");
		Assert.Equal ("MainPage", Scene);
		Assert.True (Newest<TweenPosition> ("ExitPage").enabled);
		Do ("click Onclick_Exit_No");
		Assert.False (Newest<TweenPosition> ("ExitPage").enabled);
		// Once No has closed the panel, the same shop click loads the Shop scene, which the host
		// prints.
		Assert.Contains ("scene Shop", Do ("click Onclick_shop"));
	}

	[Fact]
	public void LevelPage_FirstRunUnlocksLevelOneAndItsButtonOpensTheIntro () {
		PlayerPrefs.SetInt ("TotalCoin", 120);
		// Opening the level page on a first run writes LevelLocked 1, so only level one shows its
		// touch button and level two its lock.
		Assert.Contains ("label TCoinss: 120", Do ("click OnClick_Play", "show"));
		Assert.Equal (1, Pref ("LevelLocked"));
		Assert.False (Newest ("Lock1").activeSelf);
		Assert.True (Newest ("Touch1").activeSelf);
		Assert.True (Newest ("Lock2").activeSelf);
		Assert.False (Newest ("Touch2").activeSelf);
		Assert.Equal (0.0001753771f, Newest<UIScrollBar> ("ScrollChange").value);
		// The handler runs although level three is still locked: it saves the scene name under
		// "levename" and opens the intro scene MainChar1, not the level itself.
		Do ("click OnClick_Level3");
		Assert.Equal ("Level3", PlayerPrefs.GetString ("levename"));
		Assert.Equal ("MainChar1", Scene);
	}

	[Fact]
	public void Intro_OpensTheSavedLevelOnceItsAnimationHasPlayed () {
		// The intro is still showing after 55 frames; with EnterLevel finding the level ready
		// after 62, this puts the load between frames 56 and 62.
		Do ("click OnClick_Play", "click OnClick_Level2", "frames 55");
		Assert.Equal ("MainChar1", Scene);
		Assert.Contains ("scene Level2", Do ("frames 10"));
	}

	[Fact]
	public void Level_CompletePanelFourSecondsAfterTheLastKillWithOneAd () {
		EnterLevel (1);
		// A product of four non-negative counts is 1 only when each count is exactly 1, so one
		// zombie of each type is alive at the start.
		Assert.Equal (1, Count ("Coatman1(Clone)") * Count ("Coatman2(Clone)") * Count ("Coatman3(Clone)") * Count ("Coatman4(Clone)"));
		// With the Beretta each zombie takes two head shots, so eight shots kill all four.
		for (int shot = 0; shot < 8; shot++) {
			Shoot ("coatman_head");
		}
		Assert.Equal (4, Pref ("noOfzombiesDeath"));
		// Nothing prints in the 180 frames that follow the last shot's 45, so the complete panel
		// waits more than 225 frames after the last kill; it shows within the next 120.
		Assert.Equal ("", Do ("frames 180"));
		string log = Do ("frames 20", "frames 100", "show");
		Assert.Contains ("panel tweenposLevelComplete", log);
		// The interstitial is requested once, though frames keep passing after the panel has
		// opened.
		Assert.Equal (1, Times (log, "interstitial requested"));
		// Four kills at 20 coins each give 80.
		Assert.Contains ("label Coins: 80", log);
	}

	[Fact]
	public void Guns_BerettaFiresOncePerPressWithAFlash () {
		EnterLevel (1);
		// A single press fires one round: one muzzle spark and one bullet moving at 120 along z.
		Do ("click OnPress_fire");
		Assert.Equal (1, Count ("BerettaSpark(Clone)"));
		Assert.Equal (120f, Newest<Rigidbody> ("Bullet(Clone)").velocity.z);
		// Holding fire for 30 frames fires nothing more, so the magazine of 7 reads 6.
		Assert.Contains ("label BulletNumbers: 6", Do ("frames 30", "show"));
		Do ("click OnRelease_fire", "click OnPress_fire");
		// A second press after the release fires again and leaves 5; the first bullet is still in
		// flight, so two bullets exist.
		Assert.Equal (5, Pref ("BarettaBulletNo"));
		Assert.Equal (2, Count ("Bullet(Clone)"));
	}

	[Fact]
	public void Hits_LimbsCountBulletsWithBloodAndScenerySparks () {
		EnterLevel (1);
		Shoot ("coatman_chest");
		// A chest hit adds one to that limb's counter, spawns blood and removes the bullet.
		Assert.Equal (1, Newest<coatman_chest> ("coatman_chest").chestHit_count);
		Assert.Equal (1, Count ("blood_blast(Clone)"));
		Assert.Equal (0, Count ("Bullet(Clone)"));
		// A hit on scenery spawns a spark instead of blood.
		Shoot ("Wall");
		Assert.Equal (1, Count ("spark_hit(Clone)"));
	}

	[Fact]
	public void Zombie_TwoHeadShotsKillForTwentyCoinsAndItGoesAfterTwoAndAHalfSeconds () {
		EnterLevel (1);
		// The zombie is kept by reference so its components can still be read after the kill.
		GameObject zombie = Newest ("Coatman4(Clone)");
		Shoot ("coatman_head");
		// One Beretta head shot does not kill; the second does, for 20 coins.
		Assert.Equal (0, Pref ("noOfzombiesDeath"));
		Shoot ("coatman_head", 1);
		Assert.Equal (1, Pref ("noOfzombiesDeath"));
		Assert.Equal (20, Pref ("TotalCoin"));
		// The dead zombie sits in animator state 2 with its coatman_Aistop child hidden.
		Assert.Equal (2, zombie.GetComponent<Animator> ().GetInteger ("Zombiecall"));
		Assert.False (zombie.GetComponent<coatman_mainbody> ().coatman_Aistop.activeSelf);
		// The body stays for 141 frames after the kill (one frame from the shot plus 140) and is
		// gone by 151; its removal does not count as a second death.
		Do ("frames 140");
		Assert.Equal (1, Count ("Coatman4(Clone)"));
		Do ("frames 10");
		Assert.Equal (0, Count ("Coatman4(Clone)"));
		Assert.Equal (1, Pref ("noOfzombiesDeath"));
	}

	[Fact]
	public void Boss_SpawnsAfterEightKillsAttacksAndFlinches () {
		EnterLevel (5);
		// Eight kills do not bring the boss; nine do, checked one frame later.
		PlayerPrefs.SetInt ("noOfzombiesDeath", 8);
		Do ("frames 1");
		Assert.Equal (0, Count ("Boss(Clone)"));
		PlayerPrefs.SetInt ("noOfzombiesDeath", 9);
		// At distance 15 the boss attacks within 305 frames, in either state 4 or state 5, and its
		// hits have raised the red overlay value to 100.
		Do ("frames 1", "move Boss(Clone) 15", "frames 305");
		Animator animator = Newest<Animator> ("Boss(Clone)");
		Assert.Contains (animator.GetInteger ("Bosscall"), new[] { 4, 5 });
		Assert.Equal (100f, coatman_mainbody.ForRedFullEffect);
		Do ("frames 61");
		// Sixty-one frames later the attack has ended and the animator is back at 0.
		Assert.Equal (0, animator.GetInteger ("Bosscall"));
		Shoot ("Boss_Chest", 1);
		Assert.Equal (3, animator.GetInteger ("Bosscall"));
		Assert.False (Newest ("Boss_Aistop").activeSelf);
		// One Beretta chest shot takes 0.025 off the bar's x scale: 1 - 0.025 = 0.975.
		Assert.Equal (0.975f, Newest ("HealthBar").transform.localScale.x);
	}

	[Fact]
	public void LevelPanels_HomeFromACompleteLevelUnlocksTheNext () {
		EnterLevel (1);
		// Home raises LevelLocked from 1 to 2 even though no zombie was killed in this level.
		Assert.Contains ("scene MainPage", Do ("click Onclick_levelcompHome"));
		Assert.Equal (2, Pref ("LevelLocked"));
	}

	[Fact]
	public void Shop_BuysTheAk12OnceThenEquipsIt () {
		PlayerPrefs.SetInt ("TotalCoin", 3000);
		Do ("click Onclick_shop", "click Onclick_Ak12");
		TweenPosition buy = Newest<TweenPosition> ("BuyGuns");
		Assert.True (buy.enabled);
		Do ("click Onclick_cancel");
		Assert.False (buy.enabled);
		// The second purchase click does nothing more: the price of 2500 (3000 - 500) is charged
		// once.
		Do ("click Onclick_Ak12", "click Onclick_purchase", "click Onclick_purchase");
		Assert.Equal (1, Pref ("Gun2Buy"));
		Assert.Equal (500, Pref ("TotalCoin"));
		Assert.False (buy.enabled);
		// Once the Ak12 is owned, its button equips gun 2 without opening the buy panel, and the
		// Beretta button switches back to gun 1.
		Do ("click Onclick_Ak12");
		Assert.Equal (2, Pref ("GunNumber"));
		Assert.False (buy.enabled);
		Do ("click Onclick_Beretta");
		Assert.Equal (1, Pref ("GunNumber"));
	}

	[Fact]
	public void ShareAndInvite_PayFiftyCoinsEachWithTheCoinDialog () {
		// Share and invite each add 50 coins to the starting 0, and each raises the coin dialog's
		// UpTrigger.
		Do ("click onShareClick", "frames 1");
		Assert.Equal (50, Pref ("TotalCoin"));
		Assert.True (Newest<Animator> ("coinWonDailogObj").GetBool ("UpTrigger"));
		Do ("click onInviteClick", "frames 5");
		Assert.Equal (100, Pref ("TotalCoin"));
	}

	[Fact]
	public void Pause_StopsTimeAndFireUntilResume () {
		EnterLevel (1);
		// Pause opens its panel and sets timeScale to 0, and a press of fire while paused leaves
		// the Beretta's 7 rounds untouched.
		Do ("click Onclick_pause", "click OnPress_fire");
		Assert.True (Newest<TweenPosition> ("PausePanel").enabled);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (7, Pref ("BarettaBulletNo"));
		// After resume, time runs at 1 again and the next press spends one round.
		Do ("click OnRelease_fire", "click Onclick_resume", "click OnPress_fire");
		Assert.False (Newest<TweenPosition> ("PausePanel").enabled);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (6, Pref ("BarettaBulletNo"));
	}

	[Fact]
	public void Music_FollowsMainSound () {
		AudioSource music = Newest<AudioSource> ("sound_support");
		// MainSound 1 turns the music off and 0 turns it back on; the source follows the value on
		// the next frame.
		PlayerPrefs.SetInt ("MainSound", 1);
		Do ("frames 1");
		Assert.False (music.enabled);
		PlayerPrefs.SetInt ("MainSound", 0);
		Do ("frames 1");
		Assert.True (music.enabled);
	}

	[Fact]
	public void Helicopter_FliesAcrossAndTurnsItsWings () {
		Do ("frames 99");
		// After 99 frames the helicopter is at x 13, to three decimals.
		Assert.Equal (13f, Newest ("helicopterMovement").transform.position.x, 3);
		// Rotating the unit x axis and taking its x part gives the cosine of the turn away from x,
		// so the wings have turned 160 degrees, or the mirror angle of 200.
		Vector3 side = Newest ("HelicopterWings").transform.rotation * new Vector3 (1f, 0f, 0f);
		Assert.Equal (System.Math.Cos (160 * System.Math.PI / 180), side.x, 3);
	}
}
