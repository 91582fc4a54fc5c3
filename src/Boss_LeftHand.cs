/*
 * Counts bullet hits on the boss left hand and sets a hit flag; Boss_MainBody adds the count into
 * body damage and clears the flag after its 40-frame flinch.
 */
using UnityEngine;

public class Boss_LeftHand : MonoBehaviour {


	public GameObject blood_blast;
	public GameObject RgmBlast;
	public int BossLeftHandHit_count;
	private Vector3 BossHitPos;
	public bool golihit_leftHand;


	void Start () {
		golihit_leftHand = false;
		BossLeftHandHit_count = 0;
	}


	void Update () {
		
	}

	/// <summary>
	/// The two branches are the same except for the effect prefab, which is spawned at the bullet's
	/// last position before it is removed.
	/// </summary>
	public void OnCollisionEnter(Collision col){

		if(col.gameObject.name == "Bullet(Clone)"){
			golihit_leftHand = true;
			BossLeftHandHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate(blood_blast,BossHitPos,Quaternion.identity);

		}
		if (col.gameObject.name == "RgmBullet(Clone)") {
			golihit_leftHand = true;
			BossLeftHandHit_count++;
			Destroy (col.gameObject);
			BossHitPos = col.gameObject.transform.position;
			Instantiate (RgmBlast, BossHitPos, Quaternion.identity);
		}
	}
}
