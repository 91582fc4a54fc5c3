/*
 * Tracks bullet hits on the boss chest: each hit raises a flag that Boss_MainBody uses to start a
 * flinch, and adds to a count that it sums into boss health.
 */
using UnityEngine;

public class Boss_Chest : MonoBehaviour {



	public GameObject blood_blast;
	public GameObject RgmBlast;
	public int BosschestHit_count;
	private Vector3 BossHitPos;
	public bool golihit_chest;



	void Start () {
		golihit_chest = false;
		BosschestHit_count = 0;
	}


	void Update () {
		
	}


	public void OnCollisionEnter(Collision col){

		
		if(col.gameObject.name == "Bullet(Clone)"){
			golihit_chest = true;
			BosschestHit_count++;
			Destroy (col.gameObject);
			// Destroy takes effect at the end of the frame, so the bullet's position can still be
			// read here to place the blast.
			BossHitPos = col.gameObject.transform.position;
			Instantiate(blood_blast,BossHitPos,Quaternion.identity);

		}
		if (col.gameObject.name == "RgmBullet(Clone)") {
			golihit_chest = true;
			BosschestHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate (RgmBlast, BossHitPos, Quaternion.identity);
		}
	}


}
