/*
 * Counts projectile hits on the head collider in HeadHit_count and spawns effects at the
 * projectile's position. Unlike the other body parts, it keeps no hit flag.
 */
using UnityEngine;

public class coatman_head : MonoBehaviour {
	
	public GameObject blood_blast;
	public GameObject BlastRgm;
	public int HeadHit_count;
	Vector3 CoatmanHitPos;
	
	
	void Start () {
		
		HeadHit_count=0;
	}
	
	
	
	void Update () {
	}
	
		
	public void OnCollisionEnter (Collision col) 
	{	
		// An RgmBullet(Clone) matches both this check and the one below, so it adds 2 and spawns
		// both blood_blast and BlastRgm.
		if (col.gameObject.name == "Bullet(Clone)" || col.gameObject.name=="RgmBullet(Clone)") 
		{
			HeadHit_count++;
			Destroy (col.gameObject);
			
						
			CoatmanHitPos =col.gameObject.transform.position;
			Instantiate(blood_blast, CoatmanHitPos, Quaternion.identity);
			
		}
		
	

		if (col.gameObject.name == "RgmBullet(Clone)") 
		{
			
			HeadHit_count++;
			Destroy (col.gameObject);
			
						
			CoatmanHitPos =col.gameObject.transform.position;
			Instantiate(BlastRgm, CoatmanHitPos, Quaternion.identity);
			
		}
	}
	
}
