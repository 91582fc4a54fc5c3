/*
 * Counts bullet hits on one boss leg and sets a hit flag; Boss_MainBody adds the count into body
 * damage and clears the flag once its 40-frame flinch ends.
 */
using UnityEngine;

public class Boss_LD_Leg : MonoBehaviour {
	
	public GameObject blood_blast;
	public GameObject RgmBlast;
	public int Boss_LD_legsHit_count;
	private Vector3 BossHitPos;
	public bool golihit_LD_Legs;



	void Start () {

		golihit_LD_Legs = false;
		Boss_LD_legsHit_count = 0;

	}


	void Update () {
		
	}

	/// <summary>
	/// Bullets are matched by exact clone name, so only objects named Bullet(Clone) or
	/// RgmBullet(Clone) count, and any other collision is ignored.
	/// </summary>
	public void OnCollisionEnter(Collision col){

		if(col.gameObject.name == "Bullet(Clone)"){
			golihit_LD_Legs = true;
			Boss_LD_legsHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate(blood_blast,BossHitPos,Quaternion.identity);

		}
		if (col.gameObject.name == "RgmBullet(Clone)") {
			golihit_LD_Legs = true;
			Boss_LD_legsHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate (RgmBlast, BossHitPos, Quaternion.identity);
		}
	}

}
