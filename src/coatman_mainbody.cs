using UnityEngine;

/// <summary>
/// Drives a regular zombie, built like Boss_MainBody: an attack every 3 s once near, a flinch while
/// any limb flag is set, and health taken from the part hit counts under the equipped gun.
/// </summary>
public class coatman_mainbody : MonoBehaviour {

	/// <summary>
	/// Damage to the player; game_controller shows value/1000 as the red overlay's alpha and loses
	/// the level above 1000. Zombie attacks add 50, boss attacks 100.
	/// </summary>
	public static float ForRedFullEffect;
	/// <summary>
	/// A claw scratch on the left or right of the screen; game_controller fades it by
	/// ForNailEffect/1000 a frame and clears these.
	/// </summary>
	public static bool nailon,nailon_right;
	public static float ForNailEffect,ForNailEffectRight;

	public GameObject coatman_Aistop;
	public float zombiesHealth;
	int countgolihit;
	int TotalHit;
	float Zombie_FireCount;
	bool NailLeft;
	bool ZombiesDeath;

	public coatman_head Head_coatman;
	public coatman_chest chest_coatman;
	public coatman_leftHand Lefthand_coatman;
	public coatman_LU_Leg LU_Leg_coatman;
	public coatman_LD_Leg LD_Leg_coatman;
	public coatman_RU_Leg RU_Leg_coatman;
	public coatman_RD_Leg RD_Leg_coatman;


	void Start () {

		ZombiesDeath = false;
		NailLeft = true;
		Zombie_FireCount = 0;
		countgolihit = 0;
		zombiesHealth = 1f;
	}


	void Update () {

		// A dead zombie neither attacks nor flinches; it waits to be destroyed.
		if (ZombiesDeath) {
			return;
		}

		// Attacks run only once the zombie is at local z 20 or nearer: 50 damage and a scratch,
		// alternately left and right, every 3 s.
		if (gameObject.transform.localPosition.z <= 20) {
			Zombie_FireCount += Time.deltaTime;

			if (Zombie_FireCount >= 3f) {
				GetComponent<Animator> ().SetInteger ("Zombiecall", 1);
				ForRedFullEffect += 50f;
				if (NailLeft) {
					nailon = true;
					ForNailEffect = 20;
				} else {
					nailon_right = true;
					ForNailEffectRight = 20;
				}
				NailLeft = !NailLeft;
				Zombie_FireCount = 0;
			}
		}

		// The head sets no flag, so head hits never cause this flinch. A flinch lasts 40 frames
		// with coatman_Aistop off, then every flag clears.
		if (chest_coatman.golihit_chest || Lefthand_coatman.golihit_leftHand || LU_Leg_coatman.golihit_LU_Legs || LD_Leg_coatman.golihit_LD_Legs || RU_Leg_coatman.golihit_RU_Legs || RD_Leg_coatman.golihit_RD_Legs) {

			GetComponent<Animator> ().SetInteger ("Zombiecall",3);
			coatman_Aistop.SetActive (false);
			countgolihit++;
			if (countgolihit >=40) {

				GetComponent<Animator> ().SetInteger ("Zombiecall",0);
				coatman_Aistop.SetActive (true);
				countgolihit = 0;

				chest_coatman.golihit_chest = false;
				Lefthand_coatman.golihit_leftHand = false;
				LU_Leg_coatman.golihit_LU_Legs = false;
				LD_Leg_coatman.golihit_LD_Legs = false;
				RU_Leg_coatman.golihit_RU_Legs = false;
				RD_Leg_coatman.golihit_RD_Legs = false;
			}
		}

		TotalHit = chest_coatman.chestHit_count + Lefthand_coatman.LeftHandHit_count +
			LU_Leg_coatman.LU_legsHit_count + LD_Leg_coatman.LD_legsHit_count +
			RU_Leg_coatman.RU_legsHit_count + RD_Leg_coatman.RD_legsHit_count;

		// With guns 1–4, 10 body hits or 2 head hits kill; with guns 5 and 6, 2 body hits or 1
		// head hit. Any other GunNumber leaves health untouched.
		int HeadKill = 0;
		if (PlayerPrefs.GetInt ("GunNumber") >= 1 && PlayerPrefs.GetInt ("GunNumber") <= 4) {
			zombiesHealth = 1f - 0.1f * TotalHit - 0.5f * Head_coatman.HeadHit_count;
			HeadKill = 2;
		}
		if (PlayerPrefs.GetInt ("GunNumber") == 5 || PlayerPrefs.GetInt ("GunNumber") == 6) {
			zombiesHealth = 1f - 0.5f * TotalHit - 1f * Head_coatman.HeadHit_count;
			HeadKill = 1;
		}

		if (zombiesHealth <= 0f) {
			zombiesHealth = 0f;
			ZombiesDeath = true;
			PlayerPrefs.SetInt ("noOfzombiesDeath", PlayerPrefs.GetInt ("noOfzombiesDeath") + 1);

			// 20 coins when the head hits alone kill, else 10.
			if (Head_coatman.HeadHit_count >= HeadKill) {
				PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+20);
			} else {
				PlayerPrefs.SetInt ("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+10);
			}

			GetComponent<Animator> ().SetInteger ("Zombiecall", 2);
			coatman_Aistop.SetActive (false);
			Destroy (gameObject, 2.5f);
		}
	}
}
