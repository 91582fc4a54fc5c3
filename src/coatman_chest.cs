/*
 * Records projectile hits on the chest collider. Each hit sets golihit_chest, adds to
 * chestHit_count and spawns effects at the projectile's position, which can still be read after
 * Destroy because Unity removes objects at frame end.
 */
using UnityEngine;

public class coatman_chest : MonoBehaviour {
	
	public GameObject blood_blast;
	public GameObject BlastRgm;
	public int chestHit_count;
	Vector3 CoatmanHitPos;
	public bool golihit_chest;
	
	void Start () {
	
		golihit_chest = false;
		chestHit_count=0;
	}
	
	
	
	void Update () {
	}
	
		
	public void OnCollisionEnter (Collision col) 
	{	
		// An RgmBullet(Clone) matches both this check and the one below, so it counts twice and
		// spawns both blood_blast and BlastRgm.
		if (col.gameObject.name == "Bullet(Clone)" || col.gameObject.name=="RgmBullet(Clone)") 
		{
			golihit_chest = true;	
			chestHit_count++;
			Destroy (col.gameObject);
			
						
			CoatmanHitPos =col.gameObject.transform.position;
			Instantiate(blood_blast, CoatmanHitPos, Quaternion.identity);
			
		}
		
	

		if (col.gameObject.name == "RgmBullet(Clone)") 
		{
			golihit_chest = true;	
			chestHit_count++;
			Destroy (col.gameObject);
			
						
			CoatmanHitPos =col.gameObject.transform.position;
			Instantiate(BlastRgm, CoatmanHitPos, Quaternion.identity);
			
		}
	}
	
}
