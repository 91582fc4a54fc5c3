/*
 * Counts bullet hits on one boss leg and sets a hit flag; Boss_MainBody adds the count into body
 * damage and clears the flag after its 40-frame flinch.
 */
using UnityEngine;

public class Boss_RD_Leg : MonoBehaviour {
	
	
	public GameObject blood_blast;
	public GameObject RgmBlast;
	public int Boss_RD_legsHit_count;
	private Vector3 BossHitPos;
	public bool golihit_RD_Legs;


	void Start () {

		golihit_RD_Legs = false;
		Boss_RD_legsHit_count = 0;
	}


	void Update () {
		
	}

	public void OnCollisionEnter(Collision col){
		
		
		if(col.gameObject.name == "Bullet(Clone)"){
			golihit_RD_Legs = true;
			Boss_RD_legsHit_count++;
			Destroy (col.gameObject);
			// The bullet is only marked for destruction, so its position is still valid here for
			// placing the blood effect.
			BossHitPos = col.gameObject.transform.position;
			Instantiate(blood_blast,BossHitPos,Quaternion.identity);

		}
		if (col.gameObject.name == "RgmBullet(Clone)") {
			golihit_RD_Legs = true;
			Boss_RD_legsHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate (RgmBlast, BossHitPos, Quaternion.identity);
		}
	}
}
