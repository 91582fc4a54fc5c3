/*
 * Counts bullet hits on the boss head for Boss_MainBody, which charges head hits separately from
 * body hits; unlike the other parts, it sets no flinch flag.
 */
using UnityEngine;

public class Boss_Head : MonoBehaviour {


	public GameObject blood_blast;
	public GameObject RgmBlast;
	public int BossHeadHit_count;
	private Vector3 BossHitPos;



	void Start () {
		BossHeadHit_count= 0;
	}


	void Update () {
		
	}


	public void OnCollisionEnter(Collision col){

		
		if(col.gameObject.name == "Bullet(Clone)"){
			BossHeadHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			// Plain bullets spawn blood_blast; the RgmBullet branch below spawns RgmBlast instead.
			Instantiate(blood_blast,BossHitPos,Quaternion.identity);

		}
		if (col.gameObject.name == "RgmBullet(Clone)") {
			BossHeadHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate (RgmBlast, BossHitPos, Quaternion.identity);
		}
	}

}
