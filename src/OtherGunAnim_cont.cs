/*
 * Counterpart of GunAnim_cont for "GunNumber" values 4 to 6. Each frame it shows the chosen gun,
 * magazine and crosshair, hides the other two, and drives the Animator integer "vectorcall".
 * Attack flags on Bullet_Generat are consumed on the frame they are seen, and the matching "with
 * animation" flag stays true for a fixed number of Update calls. Reload flags run a 40-call
 * counter that ends by writing a full magazine count to PlayerPrefs. Values 1 to 3, or an unset
 * key, leave these objects as they are.
 */
using UnityEngine;

public class OtherGunAnim_cont : MonoBehaviour {

	public GameObject vectorGun;
	public GameObject vectorGunMagazine;
	public GameObject Vector_CrossHair;

	public GameObject SniperGun;
	public GameObject SniperMagazineGun;
	public GameObject Sniper_CrossHair;

	public GameObject RgmGun;
	public GameObject Rgmgun_Bullet;
	public GameObject Rgmgun_CrossHair;

	/// <summary>
	/// Unlike the other two guns, the vector has no first-fire flag: no value is forced before its
	/// first shot, and its window ends by setting 0.
	/// </summary>
	private int vectorCountshot;
	private int vectorReloadProcessCount;
	private bool vectorShot;
	private bool vectorReloadProcess;


	private int SniperCountshot;
	private int SniperReloadProcessCount;
	private bool Sniper_FirstFire;
	private bool Snipershot;
	private bool SniperReloadProcess;

	private int RgmGunCountShot;
	private int RgmgunReloadProcessCount;
	private bool Rgmgun_FirstFire;
	private bool RgmGunShot;
	private bool RgmGunReloadProcess;

	void Start () 
	{
		Rgmgun_FirstFire = false;
		RgmGunShot = false;
		RgmGunReloadProcess = false;
		RgmGunCountShot = 0;
		RgmgunReloadProcessCount = 0;


		Sniper_FirstFire = false;
		Snipershot = false;
		SniperReloadProcess = false;
		SniperCountshot = 0;
		SniperReloadProcessCount = 0;

		vectorReloadProcess = false;
		vectorShot = false;
		vectorCountshot = 0;
		vectorReloadProcessCount = 0;


		// Start applies visibility once, and Update then keeps it in step with any later change to
		// "GunNumber".
		if (PlayerPrefs.GetInt ("GunNumber") == 4) {
						vectorGun.SetActive (true);
						vectorGunMagazine.SetActive (true);
						Vector_CrossHair.SetActive (true);

						SniperGun.SetActive (false);
						SniperMagazineGun.SetActive (false);
						Sniper_CrossHair.SetActive (false);

						RgmGun.SetActive (false);
						Rgmgun_Bullet.SetActive (false);
						Rgmgun_CrossHair.SetActive (false);
				}

		if (PlayerPrefs.GetInt ("GunNumber") == 5) {
			vectorGun.SetActive (false);
			vectorGunMagazine.SetActive (false);
			Vector_CrossHair.SetActive (false);
			
			SniperGun.SetActive (true);
			SniperMagazineGun.SetActive (true);
			Sniper_CrossHair.SetActive (true);
			
			RgmGun.SetActive (false);
			Rgmgun_Bullet.SetActive (false);
			Rgmgun_CrossHair.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("GunNumber") == 6) {
			vectorGun.SetActive (false);
			vectorGunMagazine.SetActive (false);
			Vector_CrossHair.SetActive (false);
			
			SniperGun.SetActive (false);
			SniperMagazineGun.SetActive (false);
			Sniper_CrossHair.SetActive (false);
			
			RgmGun.SetActive (true);
			Rgmgun_Bullet.SetActive (true);
			Rgmgun_CrossHair.SetActive (true);
		}
		
	}

	void Update () 
	{

		if (PlayerPrefs.GetInt ("GunNumber") == 4) {
						vectorGun.SetActive (true);
						vectorGunMagazine.SetActive (true);
						Vector_CrossHair.SetActive (true);

						SniperGun.SetActive (false);
						SniperMagazineGun.SetActive (false);
						Sniper_CrossHair.SetActive (false);

						RgmGun.SetActive (false);
						Rgmgun_Bullet.SetActive (false);
						Rgmgun_CrossHair.SetActive (false);

			// Because Vector_Attack is cleared inside this block, the check below sees false in
			// the firing frame; a shot that arrives mid-window sets vectorShot again without
			// zeroing the counter.
			if(Bullet_Generat.Vector_Attack == true)
			{
				
				Bullet_Generat.Vector_AttackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("vectorcall",1);
				Bullet_Generat.Vector_Attack=false;
				vectorShot = true;
				
			}
			
			
			if(vectorShot)
			{
				vectorCountshot++;
			}
			
			// The firing frame already counts as 1, so with >= 5 the window ends on the fifth
			// Update call, the shortest of the six guns across both gun scripts.
			if(Bullet_Generat.Vector_Attack == false && vectorCountshot >= 5)
			{

				print ("attackkkk.....");
				GetComponent<Animator> ().SetInteger ("vectorcall",0);
				vectorShot = false;
				vectorCountshot = 0;
				
				Bullet_Generat.Vector_AttackwithAnimation =false;
			}
			
			
			// VectorReload stays true while counting, so 2 is rewritten every frame and wins over
			// the shot logic above it; on the 40th call, 25 is stored under "VectorGunBulletNo".
			if(Bullet_Generat.VectorReload == true)
			{
				GetComponent<Animator>().SetInteger ("vectorcall",2);
				vectorReloadProcess = true;
			}
			
			if(vectorReloadProcess)
			{
				vectorReloadProcessCount++;
				if(vectorReloadProcessCount >= 40)
				{
					
					PlayerPrefs.SetInt("VectorGunBulletNo",25);
					Bullet_Generat.VectorReload = false;
					vectorReloadProcess=false;
					vectorReloadProcessCount =0;
				}
			}



				}

		if (PlayerPrefs.GetInt ("GunNumber") == 5) {

			// This is written before the attack check, so the 4 set on the firing frame is not
			// overwritten; once Sniper_FirstFire is true, only the end of a window restores 3.
			if(Sniper_FirstFire == false)
			{
				GetComponent<Animator> ().SetInteger ("vectorcall",3);
			}
			
			vectorGun.SetActive (false);
			vectorGunMagazine.SetActive (false);
			Vector_CrossHair.SetActive (false);
			
			SniperGun.SetActive (true);
			SniperMagazineGun.SetActive (true);
			Sniper_CrossHair.SetActive (true);
			
			RgmGun.SetActive (false);
			Rgmgun_Bullet.SetActive (false);
			Rgmgun_CrossHair.SetActive (false);
			
			if(Bullet_Generat.Sniper_Attack == true)
			{
				Bullet_Generat.Sniper_AttackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("vectorcall",4);
				Bullet_Generat.Sniper_Attack=false;
				Snipershot = true;
				Sniper_FirstFire = true;
			}
			
			if(Snipershot)
			{
				SniperCountshot++;
			}
			
			// Counting the firing frame, the sniper window lasts 20 Update calls before
			// Sniper_AttackwithAnimation is lowered.
			if(Bullet_Generat.Sniper_Attack == false && SniperCountshot >= 20)
			{

				GetComponent<Animator> ().SetInteger ("vectorcall",3);
				Snipershot = false;
				SniperCountshot = 0;
				Bullet_Generat.Sniper_AttackwithAnimation =false;
			}
			
			
			if(Bullet_Generat.SniperReload == true)
			{
				GetComponent<Animator>().SetInteger ("vectorcall",5);
				SniperReloadProcess = true;
				
			}
			
			if(SniperReloadProcess)
			{
				SniperReloadProcessCount++;
				// On the 40th call, 5 is stored under "SniperGunBulletNo"; "vectorcall" keeps the
				// reload value until another branch writes to it.
				if(SniperReloadProcessCount >= 40)
				{
					PlayerPrefs.SetInt("SniperGunBulletNo",5);
					Bullet_Generat.SniperReload = false;
					SniperReloadProcess=false;
					SniperReloadProcessCount =0;
				}
			}



		}

		if (PlayerPrefs.GetInt ("GunNumber") == 6) {

			// Same ordering as the sniper branch: value 6 is forced each frame until the first RGM
			// shot, and the end of each 20-call window puts it back.
			if(Rgmgun_FirstFire == false)
			{
				GetComponent<Animator> ().SetInteger ("vectorcall",6);
			}
			
			vectorGun.SetActive (false);
			vectorGunMagazine.SetActive (false);
			Vector_CrossHair.SetActive (false);
			
			SniperGun.SetActive (false);
			SniperMagazineGun.SetActive (false);
			Sniper_CrossHair.SetActive (false);
			
			RgmGun.SetActive (true);
			Rgmgun_Bullet.SetActive (true);
			Rgmgun_CrossHair.SetActive (true);
			
			if(Bullet_Generat.Rgm_Attack == true)
			{
				
				Bullet_Generat.Rgm_AttackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("vectorcall",7);
				Bullet_Generat.Rgm_Attack=false;
				RgmGunShot = true;
				Rgmgun_FirstFire = true;
			}
			
			if(RgmGunShot)
			{
				RgmGunCountShot++;
			}
			
			if(Bullet_Generat.Rgm_Attack == false && RgmGunCountShot >= 20)
			{
				GetComponent<Animator> ().SetInteger ("vectorcall",6);
				RgmGunShot = false;
				RgmGunCountShot = 0;
				Bullet_Generat.Rgm_AttackwithAnimation =false;
			}
			
			
			if(Bullet_Generat.RgmReload == true)
			{
				GetComponent<Animator>().SetInteger ("vectorcall",8);
				RgmGunReloadProcess = true;
			}
			
			if(RgmGunReloadProcess)
			{
				RgmgunReloadProcessCount++;
				// After 40 calls, 2 is stored under "RgmGunBulletNo".
				if(RgmgunReloadProcessCount >= 40)
				{
					PlayerPrefs.SetInt("RgmGunBulletNo",2);
					Bullet_Generat.RgmReload = false;
					RgmGunReloadProcess=false;
					RgmgunReloadProcessCount =0;
				}
			}


		}
	}
}
