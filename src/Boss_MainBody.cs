using UnityEngine;
using UnityEngine.UI;

using System;

/// <summary>
/// Drives the boss. Once its local z is 20 or less, it picks one of two attacks every 5 seconds,
/// and it plays a flinch while any body part's hit flag is set. It also turns the part scripts' hit
/// counts into a health bar, using damage values and kill thresholds chosen by the GunNumber in
/// PlayerPrefs. On death it pays one coin reward, raises a kill counter once, repeats a death
/// effect and destroys itself.
/// </summary>
public class Boss_MainBody : MonoBehaviour {


	/// <summary>
	/// Makes sure only one coin reward is paid, even though the death branch runs again every frame
	/// until the object is gone.
	/// </summary>
	bool Coin_once_boss;
	public GameObject HealthBar;
	public GameObject Boss_Aistop;
	public GameObject ChemicalFire;
	public GameObject ChemicalFirePos;
	public GameObject EarthFire;
	public GameObject EarthFirePos;
	public GameObject Aatamaposn;
	public bool zombies_health;
	public float zombiesHealth;
	int countgolihit;

	int TotalHit;

	float Boss_FireCount;
	float Boss5count;
	int count_boss;
	int BossPosCond;
	bool Count_bossBoss;
	bool _once;
	public GameObject Aatama_boss;
	int DeathAnimcount_boss;

	/// <summary>
	/// Bosscall values for the two attacks; Random.Range(0,2) on ints never returns 2, so index 0
	/// or 1 is picked.
	/// </summary>
	int[] BossHitCond = new int[2];

	public Boss_Head Head_Boss;
	public Boss_Chest chest_Boss;
	public Boss_LeftHand Lefthand_Boss;
	public Boss_RightHand Righthand_Boss;
	public Boss_LU_Leg LU_Leg_Boss;

	public Boss_LD_Leg LD_Leg_Boss;

	public Boss_RU_Leg RU_Leg_Boss;

	public Boss_RD_Leg RD_Leg_Boss;


	bool BosszombiesDeath;


	void Start () {

		Count_bossBoss = false;
		BosszombiesDeath = false;
		_once = false;
		zombies_health = false;
		zombiesHealth = 1f;


		BossHitCond[0] = 4;
		BossHitCond[1] = 5;
		Coin_once_boss = false;
	}


	void Update () {

		if (gameObject.transform.localPosition.z <= 20) {
			Boss_FireCount += Time.deltaTime;

			// An attack is chosen after each 5 seconds of accumulated time; _once allows one
			// effect spawn until the 60-frame window below resets it.
			if (Boss_FireCount >= 5f) {

				BossPosCond= BossHitCond[UnityEngine.Random.Range(0,2)];
				GetComponent<Animator> ().SetInteger ("Bosscall", BossPosCond);

				if (!_once) {
					if (BossPosCond == 4) {
						GameObject Effect;
						Quaternion Rota = Quaternion.Euler (10f, 180f,0f);
						transform.rotation = Rota; 
						Effect = Instantiate (ChemicalFire,ChemicalFirePos.transform.position,Rota);
						Destroy (Effect, 2.0f);
						// Both attacks add 100 to coatman_mainbody.ForRedFullEffect.
						coatman_mainbody.ForRedFullEffect += 100f;
						_once = true;
					} 

					if (BossPosCond == 5) {
						GameObject EarthEffect = Instantiate (EarthFire, EarthFirePos.transform.position, Quaternion.identity);
						EarthEffect.transform.rotation = Quaternion.Euler (new Vector3 (90f, 0f, 0f));
						Destroy (EarthEffect, 2.5f);
						coatman_mainbody.ForRedFullEffect += 100f;
						_once = true;
					}
				}

			


				Boss_FireCount = 0;
				Count_bossBoss = true;
			}

			// count_boss counts frames, not seconds, so the 60-frame attack window changes length
			// with the frame rate.
			if (Count_bossBoss) {
				count_boss++;
			}

			if (Boss_FireCount < 5f && count_boss > 60) {
				_once = false;
				count_boss = 0;
				Count_bossBoss = false;

				GetComponent<Animator> ().SetInteger ("Bosscall", 0);


			}

		}

		// The head sets no flag, so only the other seven parts start the flinch: Bosscall 3 with
		// Boss_Aistop off for 40 frames, after which all seven flags are cleared together.
		if (chest_Boss.golihit_chest || Lefthand_Boss.golihit_leftHand || Righthand_Boss.golihit_righthand || LU_Leg_Boss.golihit_LU_Legs || LD_Leg_Boss.golihit_LD_Legs || RU_Leg_Boss.golihit_RU_Legs || RD_Leg_Boss.golihit_RD_Legs) {

			GetComponent<Animator> ().SetInteger ("Bosscall",3);
			Boss_Aistop.SetActive (false); 
			countgolihit++;
			if (countgolihit >=40) {

				GetComponent<Animator> ().SetInteger ("Bosscall",0);
				Boss_Aistop.SetActive (true); 
				countgolihit = 0;


				chest_Boss.golihit_chest = false;
				Lefthand_Boss.golihit_leftHand = false;
				Righthand_Boss.golihit_righthand = false;
				LU_Leg_Boss.golihit_LU_Legs = false;
				LD_Leg_Boss.golihit_LD_Legs = false;
				RU_Leg_Boss.golihit_RU_Legs = false;
				RD_Leg_Boss.golihit_RD_Legs = false;
			}
		}



		// GunNumber is read from PlayerPrefs every frame; a value outside 1 to 6 leaves health
		// untouched.
		if (PlayerPrefs.GetInt ("GunNumber") == 1 || PlayerPrefs.GetInt ("GunNumber") == 2 || PlayerPrefs.GetInt ("GunNumber") == 3 || PlayerPrefs.GetInt ("GunNumber") == 4) {
			TotalHit = chest_Boss.BosschestHit_count + Lefthand_Boss.BossLeftHandHit_count +
				Righthand_Boss.BossRightHandHit_count + LU_Leg_Boss.Boss_LU_legsHit_count +
				LD_Leg_Boss.Boss_LD_legsHit_count + RU_Leg_Boss.Boss_RU_legsHit_count + RD_Leg_Boss.Boss_RD_legsHit_count;


			// Each body hit costs 0.025, so 20 body hits give 1 - 0.5 = 0.5; past 40 hits this
			// line stops recomputing.
			if (TotalHit <= 40) {
				zombiesHealth = 1f - (0.025f * TotalHit);
				HealthBar.transform.localScale = new Vector3 (zombiesHealth, HealthBar.transform.localScale.y, HealthBar.transform.localScale.z);
			}

			// Head hits come off the body result at 0.1 each: 20 body hits and 3 head hits give
			// 0.5 - 0.3 = 0.2, which is clamped at 0.
			if (Head_Boss.BossHeadHit_count <= 10) {
				zombiesHealth = zombiesHealth - 0.1f * Head_Boss.BossHeadHit_count;
				if (zombiesHealth <= 0f)
					zombiesHealth = 0f;
				HealthBar.transform.localScale = new Vector3 (zombiesHealth, HealthBar.transform.localScale.y, HealthBar.transform.localScale.z);
			}

		


			// Health alone can also end the fight: 30 body and 3 head hits give 0.25 - 0.3,
			// clamped to 0, which meets neither hit threshold and pays the 20-coin mixed reward
			// below.
			if (TotalHit >= 40 || Head_Boss.BossHeadHit_count >= 10 || zombiesHealth <= 0f) {

				// Rewards are checked in the order head 100, body 50, mixed 20; the first that
				// matches sets Coin_once_boss and blocks the rest.
				if (Head_Boss.BossHeadHit_count >= 10 && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+100);
					Coin_once_boss = true;
				}
				if (TotalHit >= 40  && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+50);
					Coin_once_boss = true;
				}		
				if (TotalHit >= 2 && Head_Boss.BossHeadHit_count >= 1  && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+20);
					Coin_once_boss = true;
				}




				zombiesHealth = 0f;

				GetComponent<Animator> ().SetInteger ("Bosscall", 2);
				DeathAnimcount_boss++;

				// After every 80 frames of the death state, another death effect is spawned,
				// turned -90 degrees on x and removed after 2.5 seconds.
				if (DeathAnimcount_boss >= 80) {
					GameObject DeathEffect = Instantiate (Aatama_boss, Aatamaposn.transform.position, Quaternion.identity);
					DeathEffect.transform.rotation = Quaternion.Euler (new Vector3 (-90f, 0f, 0f));
					Destroy (DeathEffect, 2.5f);
					DeathAnimcount_boss = 0;
				}


				// BosszombiesDeath keeps the noOfBossHulk kill counter from rising more than once
				// per boss.
				if (BosszombiesDeath == false) {
					PlayerPrefs.SetInt ("noOfBossHulk", PlayerPrefs.GetInt ("noOfBossHulk") + 1);
					print ("noOfBossHulk" + PlayerPrefs.GetInt ("noOfBossHulk"));
					BosszombiesDeath = true;
				}

				Boss_Aistop.SetActive (false);
				Destroy (gameObject, 2.5f);

			}
		
		}


		// Same flow as guns 1 to 4 but with heavier hits: 0.25 per body hit and 0.5 per head hit,
		// so 1 body and 1 head hit leave 1 - 0.25 - 0.5 = 0.25. Death comes at 4 body hits or 2
		// head hits.
		if (PlayerPrefs.GetInt ("GunNumber") == 5 || PlayerPrefs.GetInt ("GunNumber") == 6) {
			TotalHit = chest_Boss.BosschestHit_count + Lefthand_Boss.BossLeftHandHit_count +
				Righthand_Boss.BossRightHandHit_count + LU_Leg_Boss.Boss_LU_legsHit_count +
				LD_Leg_Boss.Boss_LD_legsHit_count + RU_Leg_Boss.Boss_RU_legsHit_count + RD_Leg_Boss.Boss_RD_legsHit_count;


			if (TotalHit <= 4) {
				zombiesHealth = 1f - (0.25f * TotalHit);
				HealthBar.transform.localScale = new Vector3 (zombiesHealth, HealthBar.transform.localScale.y, HealthBar.transform.localScale.z);
			}

			if (Head_Boss.BossHeadHit_count <= 2) {
				zombiesHealth = zombiesHealth - 0.5f * Head_Boss.BossHeadHit_count;
				if (zombiesHealth <= 0f)
					zombiesHealth = 0f;
				HealthBar.transform.localScale = new Vector3 (zombiesHealth, HealthBar.transform.localScale.y, HealthBar.transform.localScale.z);
			}




			if (TotalHit >= 4 || Head_Boss.BossHeadHit_count >= 2 || zombiesHealth <= 0f) {



				if (Head_Boss.BossHeadHit_count >= 2 && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+100);
					Coin_once_boss = true;
				}
				if (TotalHit >= 4 && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+50);
					Coin_once_boss = true;
				}	
				if (TotalHit >= 2 && Head_Boss.BossHeadHit_count >= 1 && !Coin_once_boss) {
					PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+20);
					Coin_once_boss = true;
				}




				zombiesHealth = 0f;

				GetComponent<Animator> ().SetInteger ("Bosscall", 2);
				DeathAnimcount_boss++;

				if (DeathAnimcount_boss >= 80) {
					GameObject DeathEffect = Instantiate (Aatama_boss, Aatamaposn.transform.position, Quaternion.identity);
					DeathEffect.transform.rotation = Quaternion.Euler (new Vector3 (-90f, 0f, 0f));
					Destroy (DeathEffect, 2.5f);
					DeathAnimcount_boss = 0;
				}




				if (BosszombiesDeath == false) {
					PlayerPrefs.SetInt ("noOfBossHulk", PlayerPrefs.GetInt ("noOfBossHulk") + 1);
					BosszombiesDeath = true;
				}

				Boss_Aistop.SetActive (false);
				Destroy (gameObject, 2.5f);

			}

		}



	}
}
