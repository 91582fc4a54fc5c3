/*
 * Runs one level. It spawns four regular zombie types on timers until per-level quotas are used
 * up, then a boss and a hulk once enough zombies have died. It mirrors damage values from
 * coatman_mainbody statics into a red overlay and two nail overlays. It decides win or loss by
 * enabling the complete or failed tween. Spawn totals live both in local fields and in PlayerPrefs
 * keys. The win check compares those totals with the death counts read from PlayerPrefs, so Start
 * must zero them before Update runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class game_controller : MonoBehaviour {
	public UILabel Coins;
	public GameObject zombiesMain,zombiesMain1,zombiesMain2,zombiesMain3,ZombBoss,zombHulk;
	/// <summary>
	/// Each flag is set when its type spawns. For types 1 to 4 it blocks that type until its timer
	/// clears it; for the boss and hulk nothing clears it, so each spawns at most once per load.
	/// </summary>
	bool _once1,_once2,_once3,_once4,_once5,_once6;
	/// <summary>
	/// Start overwrites these four points. Spawns after the first of each regular type pick one at
	/// random.
	/// </summary>
	public Vector3[] Zombies_pos=new Vector3[4];
	float count1_re_gen,count2_re_gen,count3_re_gen,count4_re_gen,levelFinishcount;
	/// <summary>
	/// zomb1 to zomb4, BossZomb and HulkZomb are quotas set from the scene name on every frame; the
	/// Noofzombies fields count spawns so far.
	/// </summary>
	int zomb1,zomb2,zomb3,zomb4,Noofzombies1,Noofzombies2,Noofzombies3,Noofzombies4,BossZomb,NoofBosszombies,HulkZomb,NoofHulkzombies;
	public TweenPosition tweenposLevelComplete,tweenposlevelFailed;
	public UISprite RedFullEffect,NailEffect_Left,NailEffect_Right;
	float Deadcolor,nailcolor,nailcolor_right;
	/// <summary>
	/// Static copy of the red overlay alpha, readable by other classes.
	/// </summary>
	public static float DeadColors;
	bool Deadeffect;
	float nailwait,nailwait_right;
	public static bool pausebuttoncont,SceneRotation,_onceonce;

	void Start () {


		_onceonce = false;
		SceneRotation = false;
		pausebuttoncont = false;
		nailcolor = 1;
		nailcolor_right = 1;
		Deadeffect = false;
		// The spawn totals and kill counts restart at zero because the win check in Update
		// compares them, and the boss and hulk gates read the kills.
		PlayerPrefs.SetInt("zombiesCount1", 0);
		PlayerPrefs.SetInt("zombiesCount2", 0);
		PlayerPrefs.SetInt("zombiesCount3", 0);
		PlayerPrefs.SetInt("zombiesCount4", 0);
		PlayerPrefs.SetInt("BosszombiesCount", 0);
		PlayerPrefs.SetInt("HulkzombiesCount", 0);
		PlayerPrefs.SetInt("noOfzombiesDeath", 0);
		PlayerPrefs.SetInt("noOfBossHulk", 0);
		zomb1 = 0;
		zomb2 = 0;
		zomb3 = 0;
		zomb4 = 0;
		BossZomb = 0;
		HulkZomb = 0;
		Noofzombies1=0;
		Noofzombies2=0;
		Noofzombies3=0;
		Noofzombies4=0;
		NoofBosszombies=0;
		NoofHulkzombies=0;
		 count1_re_gen = 0;
		 count2_re_gen = 0;
		 count3_re_gen = 0;
		 count4_re_gen = 0;
		levelFinishcount = 0;
		 _once1 = false;
		 _once2 = false;
		 _once3 = false;
		 _once4 = false;
		 _once5 = false;
		 _once6 = false;
		Zombies_pos[0] = new Vector3 (-5.0f, 14.7f, 46.0f);
		Zombies_pos[1] = new Vector3 (8.0f, 14.7f, 56.0f);
		Zombies_pos[2] = new Vector3 (26.0f, 14.7f, 53.0f);
		Zombies_pos[3] = new Vector3 (13.0f, 14.7f, 65.0f);
	}
	

	void Update () {

		// Once either result tween is enabled, pausebuttoncont stays true for the rest of the
		// level.
		if (tweenposlevelFailed.enabled == true || tweenposLevelComplete.enabled == true) {
			pausebuttoncont = true;
		}
		Coins.text = PlayerPrefs.GetInt("TotalCoin").ToString() ;
		// Win needs two things: the stored spawn total must equal the stored deaths, and the local
		// spawn total must equal the quota sum plus 4. The +4 appears because each regular type
		// spawns while its count is at or below its quota, so it spawns once more than the quota.
		// With Level1 quotas of 0, each type spawns once, giving a total of 4.
		if ((PlayerPrefs.GetInt("zombiesCount1")
			+PlayerPrefs.GetInt("zombiesCount2")
			+PlayerPrefs.GetInt("zombiesCount3")
			+PlayerPrefs.GetInt("zombiesCount4")
			+PlayerPrefs.GetInt("BosszombiesCount")
			+PlayerPrefs.GetInt("HulkzombiesCount")==PlayerPrefs.GetInt("noOfzombiesDeath")+PlayerPrefs.GetInt("noOfBossHulk")) &&
			(Noofzombies1
			+Noofzombies2
			+Noofzombies3
			+Noofzombies4
			+NoofBosszombies
			+NoofHulkzombies==zomb1
			+zomb2
			+zomb3
			+zomb4
			+BossZomb
			+HulkZomb+4)) {
	
			// The complete panel appears after 4 seconds of this condition, and only if the failed
			// panel has not appeared.
			levelFinishcount += Time.deltaTime;
			if (levelFinishcount>=4.0f && tweenposlevelFailed.enabled==false)
			{
				// _onceonce keeps the interstitial from being shown again on every later frame.
				if(_onceonce==false)
				{
					_onceonce=true;
					AdMobManager._AdMobInstance.showInterstitial();
				}
				tweenposLevelComplete.enabled=true;
				SceneRotation=true;

			}

		}
		// Deadeffect stops this mirroring once the level has failed.
		if (Deadeffect==false) 
		{
			Deadcolor=coatman_mainbody.ForRedFullEffect/1000;
			RedFullEffect.color=new Color(1,1,1,Deadcolor);
			DeadColors=Deadcolor;
		}
		
		// An alpha above 1 fails the level, unless the complete panel is already showing.
		if (Deadcolor>1.0f) {
			if (tweenposLevelComplete.enabled==false) 
			{
				tweenposlevelFailed.enabled=true;
				pausebuttoncont=true;
				SceneRotation=true;
				AdMobManager._AdMobInstance.showInterstitial();
				print("levelfailed");

			}

			coatman_mainbody.ForRedFullEffect=0; 
			Deadeffect=true;
			Deadcolor=0;
			// With timeScale at 0, Time.deltaTime is zero, so the spawn timers and the finish
			// counter stop advancing.
			Time.timeScale=0;
			print("Deadcolor"+Deadcolor);
		}

		if (coatman_mainbody.nailon == true) {

			// The left nail overlay turns on only after nailon has held for 0.6 seconds.
			nailwait+=Time.deltaTime;
				if (nailwait>=0.6f) {
					NailEffect_Left.enabled=true;
				}
		}


		// The fade runs every frame whether or not nailon is set. Once alpha reaches 0, the
		// overlay is reset to full alpha and hidden.
		nailcolor -= coatman_mainbody.ForNailEffect/1000;
		NailEffect_Left.color=new Color(1,1,1,nailcolor);
		if (nailcolor<=0) {
			coatman_mainbody.nailon=false;
			coatman_mainbody.ForNailEffect=0;
			nailwait=0;
			nailcolor=1;
			NailEffect_Left.enabled=false;
		}

		if (coatman_mainbody.nailon_right == true) {

			// Mirrors the left overlay, using the right-side statics.
			nailwait_right+=Time.deltaTime;
				if (nailwait_right>=0.6f) {
					NailEffect_Right.enabled=true;
				}
		}


		nailcolor_right -= coatman_mainbody.ForNailEffectRight/1000;
		NailEffect_Right.color=new Color(1,1,1,nailcolor_right);
		if (nailcolor_right<=0) {
			coatman_mainbody.nailon_right=false;
			coatman_mainbody.ForNailEffectRight=0;
			nailwait_right=0;
			nailcolor_right=1;
			NailEffect_Right.enabled=false;
		}


		// A type spawns when its timer is idle and its count has not passed its quota. The very
		// first spawn of each type uses a fixed point; Random.Range with ints excludes the upper
		// bound, giving indices 0 to 3.
		if (!_once1 && (zomb1>=Noofzombies1 )) {

			count1_re_gen = 0;

			if (Noofzombies1 <= 0) {
				Instantiate (zombiesMain, new Vector3 (-5.0f, 14.40f, 46.0f), Quaternion.identity);
			} else {
				Instantiate (zombiesMain, Zombies_pos[Random.Range(0, Zombies_pos.Length)], Quaternion.identity);
			}

			// The stored and local counts are both raised, because the win check reads both.
			PlayerPrefs.SetInt ("zombiesCount1", PlayerPrefs.GetInt ("zombiesCount1") + 1);
			Noofzombies1 += 1;
			
			_once1 = true;

			
			 
		}

		if (_once1) {
			count1_re_gen += Time.deltaTime;
			// Types 1 and 3 can respawn every 20 seconds; types 2 and 4 wait 22.
			if (count1_re_gen >= 20) {
				_once1 = false;
			}
		}




		if (!_once2 && (zomb2>=Noofzombies2)) {
			count2_re_gen = 0;
			if (Noofzombies2 <= 0) {
				Instantiate (zombiesMain1, new Vector3 (8.0f, 14.70f, 56.0f), Quaternion.identity);
			} else {
				Instantiate (zombiesMain1, Zombies_pos [Random.Range (0, Zombies_pos.Length)], Quaternion.identity);
			}
			PlayerPrefs.SetInt ("zombiesCount2", PlayerPrefs.GetInt ("zombiesCount2") + 1);
			Noofzombies2 += 1;

			_once2 = true;
		}
		if (_once2) {
			count2_re_gen += Time.deltaTime;
			if (count2_re_gen >= 22) {
				_once2 = false;
			}
		}




		if (!_once3 && (zomb3>=Noofzombies3)) {
			count3_re_gen = 0;

			if (Noofzombies3 <= 0) {
				Instantiate (zombiesMain2, new Vector3 (26.0f, 14.7f, 53.0f), Quaternion.identity);
			} else {
				Instantiate (zombiesMain2, Zombies_pos[Random.Range(0, Zombies_pos.Length)], Quaternion.identity);
			}

			PlayerPrefs.SetInt ("zombiesCount3", PlayerPrefs.GetInt ("zombiesCount3") + 1);
			Noofzombies3+=1;
			_once3 = true;
		}

		if (_once3) {
			count3_re_gen += Time.deltaTime;
			if (count3_re_gen >= 20) {
				_once3 = false;
			}
		}


		if (!_once4 && (zomb4>=Noofzombies4)) {
			count4_re_gen = 0;
			if (Noofzombies4 <= 0) {
				Instantiate (zombiesMain3, new Vector3 (13.0f, 14.7f, 65.0f), Quaternion.identity);
			} else {
				Instantiate (zombiesMain3, Zombies_pos[Random.Range(0, Zombies_pos.Length)], Quaternion.identity);
			}

			PlayerPrefs.SetInt ("zombiesCount4", PlayerPrefs.GetInt ("zombiesCount4") + 1);
			Noofzombies4+=1;

			_once4 = true;
		}

		if (_once4) {
			count4_re_gen += Time.deltaTime;
			if (count4_re_gen >= 22) {
				_once4 = false;
			}
		}



		// The boss needs an unfilled boss quota and more than 8 deaths; the hulk below needs more
		// than 12.
		if (!_once5 && BossZomb>NoofBosszombies && PlayerPrefs.GetInt("noOfzombiesDeath")>8) {
			Instantiate (ZombBoss, new Vector3 (10.3f, 14.7f, 57.0f), Quaternion.identity);
			PlayerPrefs.SetInt ("BosszombiesCount", PlayerPrefs.GetInt ("BosszombiesCount") + 1);
			NoofBosszombies+=1;
			_once5 = true;
		}
		if (!_once6 && HulkZomb>NoofHulkzombies && PlayerPrefs.GetInt("noOfzombiesDeath")>12) {
			Instantiate (zombHulk, new Vector3 (13.0f, 14.7f, 57.0f), Quaternion.identity);
			PlayerPrefs.SetInt ("HulkzombiesCount", PlayerPrefs.GetInt ("HulkzombiesCount") + 1);
			NoofHulkzombies+=1;
			_once6 = true;
		}



		// Quotas are assigned after the spawn checks. On the first frame, every type therefore
		// spawns against the zero quotas from Start. A scene matching none of these names keeps
		// all quotas at zero.
		if (SceneManager.GetActiveScene().name == "Level1") {
			zomb1=0;
			zomb2=0;
			zomb3=0;
			zomb4=0;
				}
		if (SceneManager.GetActiveScene().name == "Level2") {
			zomb1=1;
			zomb2=0;
			zomb3=0;
			zomb4=1;
				}
		if (SceneManager.GetActiveScene().name == "Level3") {
			zomb1=0;
			zomb2=1;
			zomb3=1;
			zomb4=0;
				}
		if (SceneManager.GetActiveScene().name == "Level4") {
			zomb1=1;
			zomb2=1;
			zomb3=1;
			zomb4=1;
				}
		if (SceneManager.GetActiveScene().name == "Level5") {
			zomb1=1;
			zomb2=2;
			zomb3=1;
			zomb4=1;
			// BossZomb and HulkZomb are only ever set to 1 here, so levels that omit them keep the
			// zero from Start.
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level6") {
			zomb1=1;
			zomb2=2;
			zomb3=2;
			zomb4=1;
		}
		if (SceneManager.GetActiveScene().name == "Level7") {
			zomb1=1;
			zomb2=2;
			zomb3=1;
			zomb4=2;
		}
		if (SceneManager.GetActiveScene().name == "Level8") {
			zomb1=2;
			zomb2=1;
			zomb3=2;
			zomb4=1;
		}
		if (SceneManager.GetActiveScene().name == "Level9") {
			zomb1=1;
			zomb2=2;
			zomb3=1;
			zomb4=2;
		}
		if (SceneManager.GetActiveScene().name == "Level10") {
			zomb1=2;
			zomb2=2;
			zomb3=3;
			zomb4=2;
			BossZomb=1;
			HulkZomb=1;
		}



		if (SceneManager.GetActiveScene().name == "Level11") {
			zomb1=3;
			zomb2=4;
			zomb3=3;
			zomb4=4;
		}
		if (SceneManager.GetActiveScene().name == "Level12") {
			zomb1=3;
			zomb2=4;
			zomb3=2;
			zomb4=4;
		}
		if (SceneManager.GetActiveScene().name == "Level13") {
			zomb1=4;
			zomb2=4;
			zomb3=3;
			zomb4=4;
		}
		if (SceneManager.GetActiveScene().name == "Level14") {
			zomb1=4;
			zomb2=3;
			zomb3=4;
			zomb4=4;
		}
		if (SceneManager.GetActiveScene().name == "Level15") {
			zomb1=4;
			zomb2=3;
			zomb3=4;
			zomb4=4;
			BossZomb=1;
		}



		if (SceneManager.GetActiveScene().name == "Level16") {
			zomb1=4;
			zomb2=4;
			zomb3=4;
			zomb4=3;
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level17") {
			zomb1=4;
			zomb2=4;
			zomb3=4;
			zomb4=5;
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level18") {
			zomb1=4;
			zomb2=5;
			zomb3=4;
			zomb4=4;
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level19") {
			zomb1=4;
			zomb2=5;
			zomb3=4;
			zomb4=5;
		}
		if (SceneManager.GetActiveScene().name == "Level20") {
			zomb1=5;
			zomb2=5;
			zomb3=4;
			zomb4=5;
			BossZomb=1;
			HulkZomb=1;
		}




		if (SceneManager.GetActiveScene().name == "Level21") {
			zomb1=5;
			zomb2=5;
			zomb3=5;
			zomb4=5;
		}
		if (SceneManager.GetActiveScene().name == "Level22") {
			zomb1=5;
			zomb2=5;
			zomb3=6;
			zomb4=5;
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level23") {
			zomb1=6;
			zomb2=5;
			zomb3=6;
			zomb4=5;
			HulkZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level24") {
			zomb1=6;
			zomb2=5;
			zomb3=6;
			zomb4=5;
			BossZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level25") {
			zomb1=6;
			zomb2=5;
			zomb3=6;
			zomb4=5;
			BossZomb=1;
		}





		if (SceneManager.GetActiveScene().name == "Level26") {
			zomb1=6;
			zomb2=6;
			zomb3=6;
			zomb4=6;
			HulkZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level27") {
			zomb1=6;
			zomb2=7;
			zomb3=6;
			zomb4=7;
		}
		if (SceneManager.GetActiveScene().name == "Level28") {
			zomb1=6;
			zomb2=7;
			zomb3=6;
			zomb4=7;
			HulkZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level29") {
			zomb1=7;
			zomb2=7;
			zomb3=6;
			zomb4=7;
			HulkZomb=1;
		}
		if (SceneManager.GetActiveScene().name == "Level30") {
			zomb1=8;
			zomb2=7;
			zomb3=8;
			zomb4=7;
			BossZomb=1;
			HulkZomb=1;
		}
		
	}
}
