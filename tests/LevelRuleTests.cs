/*
 * Checks the level rules at their edges: how many zombies spawn, when the boss and the hulk
 * appear, when the complete and fail panels open, each gun's magazine, speed and reload, and how
 * hits turn into kills and coins. Each case sets a value in PlayerPrefs or moves a zombie to a set
 * distance, runs a counted number of frames and then reads back counts, animator integers and
 * saved values. Most numbers here are frame or shot counts at a boundary.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of a level: spawning, winning and losing, the guns, the hits and the bodies.</summary>
public class LevelRuleTests : GameTest {

	/// <summary>
	/// The Beretta needs two head shots per zombie, so killing count zombies takes twice that many
	/// shots, each followed by 45 frames.
	/// </summary>
	void KillTheZombies (int count) {
		for (int shot = 0; shot < 2 * count; shot++) {
			Shoot ("coatman_head");
		}
	}

	[Fact]
	public void Level_EachTypeSpawnsItsTargetPlusOne () {
		EnterLevel (4);
		// After 1320 frames eight zombies are alive across the four types; 1400 frames later the
		// second type has two alive and zombiesCount4 reads 2.
		Do ("frames 1320");
		Assert.Equal (8, Count ("Coatman1(Clone)") + Count ("Coatman2(Clone)") + Count ("Coatman3(Clone)") + Count ("Coatman4(Clone)"));
		Do ("frames 1400");
		Assert.Equal (2, Count ("Coatman2(Clone)"));
		Assert.Equal (2, Pref ("zombiesCount4"));
	}

	[Theory]
	[InlineData (4, 13, false, false)]
	[InlineData (10, 9, true, false)]
	[InlineData (10, 13, true, true)]
	public void Level_BossAndHulkComeAfterEnoughKillsWhereTheLevelHasThem (int level, int kills, bool boss, bool hulk) {
		EnterLevel (level);
		PlayerPrefs.SetInt ("noOfzombiesDeath", kills);
		Do ("frames 2");
		Assert.Equal (boss, Count ("Boss(Clone)") == 1);
		Assert.Equal (hulk, Count ("Hulk(Clone)") == 1);
	}

	[Fact]
	public void Level_ASecondLevelIsNotWonOnTheFirstLevelsKills () {
		EnterLevel (1);
		KillTheZombies (4);
		Do ("frames 300", "click Onclick_levelcompHome");
		EnterLevel (2);
		KillTheZombies (4);
		// Level two counts its own kills from zero: four more kills raise the coins to 160 (80 +
		// 80) but open no complete panel.
		Assert.Contains ("label Coins: 160", Do ("frames 300", "show"));
		Assert.False (Newest<TweenPosition> ("tweenposLevelComplete").enabled);
		Do ("frames 900");
		KillTheZombies (2);
		// After 900 frames, two more kills make 6, not 10, and only now does the panel open.
		Assert.Equal (6, Pref ("noOfzombiesDeath"));
		Assert.Contains ("panel tweenposLevelComplete", Do ("frames 300", "show"));
	}

	[Fact]
	public void Level_OverAThousandDamageShowsTheFailPanelOnceStopsTimeAndBlocksPauseAndFire () {
		EnterLevel (1);
		// All four zombies are brought within reach; after 182 frames the red overlay shows at
		// 0.2.
		Do ("move Coatman1(Clone) 15", "move Coatman2(Clone) 15", "move Coatman3(Clone) 15", "move Coatman4(Clone) 15");
		Assert.Contains ("sprite RedFullEffect: 0.2 on", Do ("frames 182", "show"));
		// Four zombies at 50 a hit make 200 a round, so 1000 is reached after five rounds and
		// passed on the sixth; nothing prints through frame 901, and the fail panel is up by frame
		// 1141.
		Assert.Equal ("", Do ("frames 719"));
		string log = Do ("frames 240", "click Onclick_pause", "click OnPress_fire", "show");
		Assert.Contains ("panel tweenposlevelFailed", log);
		// Once the level has failed, pause opens no panel, fire leaves the 7 rounds, time stays at
		// 0 and the interstitial is requested once.
		Assert.DoesNotContain ("panel PausePanel", log);
		Assert.Equal (1, Times (log, "interstitial requested"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (7, Pref ("BarettaBulletNo"));
	}

	[Fact]
	public void Level_ClawOverlayShowsAfterSixTenthsOfASecondThenFades () {
		EnterLevel (1);
		// The claw flag is on 182 frames after a zombie comes near; the left overlay then reads
		// 0.7 and off, then 0.26 and on 22 frames later, and back at 1 and off, with the flag
		// cleared, 15 frames after that.
		Do ("move Coatman1(Clone) 15", "frames 182");
		Assert.True (coatman_mainbody.nailon);
		Assert.Contains ("sprite NailEffect_Left: 0.7 off", Do ("frames 14", "show"));
		Assert.Contains ("sprite NailEffect_Left: 0.26 on", Do ("frames 22", "show"));
		Assert.Contains ("sprite NailEffect_Left: 1 off", Do ("frames 15", "show"));
		Assert.False (coatman_mainbody.nailon);
	}

	[Theory]
	[InlineData (1, "BarettaBulletNo", 7, "Bullet(Clone)", 120, false, "first3Guns", "BarettaCall", 2, 40)]
	[InlineData (2, "AK12BulletNo", 30, "Bullet(Clone)", 150, true, "first3Guns", "BarettaCall", 5, 50)]
	[InlineData (3, "ShotGunBulletNo", 6, "Bullet(Clone)", 120, false, "first3Guns", "BarettaCall", 8, 50)]
	[InlineData (4, "VectorGunBulletNo", 25, "Bullet(Clone)", 120, true, "Second3Guns", "vectorcall", 2, 40)]
	[InlineData (5, "SniperGunBulletNo", 5, "Bullet(Clone)", 80, false, "Second3Guns", "vectorcall", 5, 40)]
	[InlineData (6, "RgmGunBulletNo", 2, "RgmBullet(Clone)", 30, false, "Second3Guns", "vectorcall", 8, 40)]
	public void Guns_EachFiresItsBulletAndReloadsAfterItsFrames (int gun, string rounds, int magazine, string bullet, float speed, bool automatic, string guns, string state, int reloading, int frames) {
		EnterLevel (1, gun);
		// Each gun starts with its full magazine under its own key.
		Assert.Equal (magazine, Pref (rounds));
		// With fire held for 59 frames, automatic guns spend more than one round and the others
		// spend one; every round is still a bullet in flight, so the bullet count equals the
		// rounds spent.
		Do ("click OnPress_fire", "frames 59");
		Assert.Equal (speed, Newest<Rigidbody> (bullet).velocity.z);
		Assert.Equal (automatic, magazine - Pref (rounds) > 1);
		Assert.Equal (magazine - Pref (rounds), Count (bullet));
		Do ("click OnRelease_fire", "frames 30");
		// With one round left, the first press fires it; the second press finds the magazine
		// empty, fires nothing and sets the reload state on the group animator: first3Guns for
		// guns 1 to 3, Second3Guns for 4 to 6.
		PlayerPrefs.SetInt (rounds, 1);
		int fired = Count (bullet);
		Do ("click OnPress_fire", "click OnRelease_fire", "click OnPress_fire", "click OnRelease_fire");
		Assert.Equal (fired + 1, Count (bullet));
		Assert.Equal (reloading, Newest<Animator> (guns).GetInteger (state));
		// The refill lands on one exact frame: the magazine is still 0 after frames - 4 and full
		// one frame later, which for the Beretta's 40 is frame 36 and then 37.
		Do ("frames " + (frames - 4));
		Assert.Equal (0, Pref (rounds));
		Do ("frames 1");
		Assert.Equal (magazine, Pref (rounds));
	}

	[Fact]
	public void Hits_AnRgmRoundCountsTwiceOnAZombieWithBloodAndBlast () {
		EnterLevel (1, 6);
		// An RGM round adds 2 to the leg counter and spawns blood and its own blast; on a wall it
		// makes a heavy blast, and in both cases the round is gone afterwards.
		Shoot ("coatman_LU_Leg");
		Assert.Equal (2, Newest<coatman_LU_Leg> ("coatman_LU_Leg").LU_legsHit_count);
		Assert.Equal (1, Count ("blood_blast(Clone)"));
		Assert.Equal (1, Count ("BlastRgm(Clone)"));
		Shoot ("Wall");
		Assert.Equal (1, Count ("Heavy_Blast(Clone)"));
		Assert.Equal (0, Count ("RgmBullet(Clone)"));
	}

	[Fact]
	public void Zombie_TenBodyShotsKillForTenCoins () {
		EnterLevel (1);
		for (int shot = 0; shot < 9; shot++) {
			// Body hits on different limbs add up: nine shots alternating chest and leg leave the
			// zombie alive, and the tenth, on a hand, kills it for 10 coins, half what a head-shot
			// kill pays.
			Shoot (shot % 2 == 0 ? "coatman_chest" : "coatman_RD_Leg");
		}
		Assert.Equal (0, Pref ("noOfzombiesDeath"));
		Shoot ("coatman_leftHand");
		Assert.Equal (1, Pref ("noOfzombiesDeath"));
		Assert.Equal (10, Pref ("TotalCoin"));
	}

	[Fact]
	public void Zombie_WithTheSniperOneHeadShotOrTwoBodyShotsKill () {
		EnterLevel (1, 5);
		// With the sniper, one head shot kills for 20; body shots need two and pay 10, so the
		// total becomes 30.
		Shoot ("coatman_head");
		Assert.Equal (1, Pref ("noOfzombiesDeath"));
		Assert.Equal (20, Pref ("TotalCoin"));
		Shoot ("coatman_LD_Leg");
		Assert.Equal (1, Pref ("noOfzombiesDeath"));
		Shoot ("coatman_RU_Leg");
		Assert.Equal (2, Pref ("noOfzombiesDeath"));
		Assert.Equal (30, Pref ("TotalCoin"));
	}

	[Fact]
	public void Zombie_AttacksEveryThreeSecondsOnlyWhenNearScratchingLeftThenRight () {
		EnterLevel (1);
		// At distance 21 no damage comes in 200 frames; at 20 the first attack lands within 181
		// frames and adds 50 with the left claw, and the next, 181 frames later, adds 50 more with
		// the right.
		Do ("move Coatman1(Clone) 21", "frames 200");
		Assert.Equal (0f, coatman_mainbody.ForRedFullEffect);
		Do ("move Coatman1(Clone) 20", "frames 181");
		Assert.Equal (50f, coatman_mainbody.ForRedFullEffect);
		Assert.Equal (1, Newest<Animator> ("Coatman1(Clone)").GetInteger ("Zombiecall"));
		Assert.True (coatman_mainbody.nailon);
		Assert.False (coatman_mainbody.nailon_right);
		Do ("frames 181");
		Assert.Equal (100f, coatman_mainbody.ForRedFullEffect);
		Assert.True (coatman_mainbody.nailon_right);
	}

	[Fact]
	public void Zombie_ALimbHitFlinchesItForFortyFrames () {
		EnterLevel (1);
		coatman_mainbody zombie = Newest<coatman_mainbody> ("Coatman4(Clone)");
		// A limb hit sets animator state 3 and hides coatman_Aistop for 38 frames after the hit;
		// on the next frame the state is back at 0, the child shows again and the leg's hit flag
		// is cleared.
		Shoot ("coatman_RU_Leg", 38);
		Assert.Equal (3, zombie.GetComponent<Animator> ().GetInteger ("Zombiecall"));
		Assert.False (zombie.coatman_Aistop.activeSelf);
		Do ("frames 1");
		Assert.Equal (0, zombie.GetComponent<Animator> ().GetInteger ("Zombiecall"));
		Assert.True (zombie.coatman_Aistop.activeSelf);
		Assert.False (zombie.RU_Leg_coatman.golihit_RU_Legs);
	}

	[Theory]
	[InlineData (1, 0, 10, 100)]
	[InlineData (5, 0, 2, 100)]
	[InlineData (5, 4, 0, 50)]
	[InlineData (6, 2, 1, 20)]
	public void Boss_HealthAndCoinsFollowTheGunGroup (int gun, int bodyShots, int headShots, int coins) {
		EnterLevel (5, gun);
		// Nine kills bring the boss; the RGM is given 60 frames between shots and the other guns
		// 45.
		PlayerPrefs.SetInt ("noOfzombiesDeath", 9);
		Do ("frames 2");
		GameObject boss = Newest ("Boss(Clone)");
		// Body shots come first, then head shots, and the boss-and-hulk count stays 0 until the
		// last shot.
		for (int shot = 1; shot <= bodyShots + headShots; shot++) {
			Assert.Equal (0, Pref ("noOfBossHulk"));
			Shoot (shot <= bodyShots ? "Boss_LD_Leg" : "Boss_Head", gun == 6 ? 60 : 45);
		}
		Assert.Equal (1, Pref ("noOfBossHulk"));
		// The pay depends on the gun and the killing shot: 100 for Beretta or sniper head shots,
		// 50 for sniper leg shots, 20 for RGM leg shots; the sniper needs 2 head or 4 leg shots,
		// and the RGM 2 leg shots.
		Assert.Equal (coins, Pref ("TotalCoin"));
		Assert.Equal (0f, Newest ("HealthBar").transform.localScale.x);
		Assert.Equal (2, boss.GetComponent<Animator> ().GetInteger ("Bosscall"));
		// The dead boss is gone within 150 frames.
		Do ("frames 150");
		Assert.Equal (0, Count ("Boss(Clone)"));
	}
}
