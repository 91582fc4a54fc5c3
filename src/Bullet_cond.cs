/*
 * Turns projectile hits into effects by instance name: Bullet(Clone) spawns spark_hit and
 * RgmBullet(Clone) spawns Heavy_Blast, at the projectile's position.
 */
using UnityEngine;

public class Bullet_cond : MonoBehaviour {

	public Vector3 OtherHitpos;
	public GameObject spark_hit;
	public GameObject Heavy_Blast;
	
	void Start () {
	
	
	
	}
	
	
	void Update () {
	
	
	
	}
	
	
	
	void OnCollisionEnter(Collision col)
	{	
		
		if(col.gameObject.name=="Bullet(Clone)")
		{	
			Destroy(col.gameObject);	
			// The position is still readable here because Unity removes a destroyed object only at
			// the end of the frame.
			OtherHitpos =col.gameObject.transform.position;
			Instantiate(spark_hit, OtherHitpos, Quaternion.identity);
		}

		if(col.gameObject.name=="RgmBullet(Clone)")
		{	
			Destroy(col.gameObject);	
			OtherHitpos =col.gameObject.transform.position;
			Instantiate(Heavy_Blast, OtherHitpos, Quaternion.identity);
		}

		
		
	}
	
}
