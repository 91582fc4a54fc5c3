/*
 * Shows one of three guns with its crosshair and drives a shared Animator integer "BarettaCall"
 * from the saved "GunNumber" (1 to 3), rechecking every frame so a change to that key switches
 * guns mid-scene. Firing and reloading work as a handshake over static flags on Bullet_Generat.
 * This script consumes each attack flag on the frame it sees it, raises the matching "with
 * animation" flag for a fixed number of Update calls, then lowers it. A reload flag starts a frame
 * counter that ends by writing a full magazine count to PlayerPrefs and clearing the flag.
 */
using UnityEngine;

public class GunAnim_cont : MonoBehaviour {

	public GameObject BerettaGun1;
	public GameObject Beretta_CrossHair;

	public GameObject Ak12Gun2;
	public GameObject Ak12MagazineGun2;
	public GameObject Ak12_CrossHair;

	public GameObject ShortGun3;
	public GameObject Shotgun_Bullet;
	public GameObject Shotgun_CrossHair;
	
	/// <summary>
	/// Each counter advances only while its gun's flag is set and is zeroed when its window ends,
	/// so window lengths are measured in Update calls and vary with frame rate.
	/// </summary>
	private int BarettaCountshot;
	private int BarettaReloadProcessCount;
	private bool BarettaShot;
	private bool BarettaReloadProcess;

	private int Ak12Countshot;
	private int Ak12ReloadProcessCount;
	private bool Ak_FirstFire;
	private bool Ak12shot;
	private bool Ak12ReloadProcess;

	private int ShotGunCountShot;
	private int ShotgunReloadProcessCount;
	private bool  Shotgun_FirstFire;
	private bool ShotGunShot;
	private bool ShotGunReloadProcess;
	void Start () {
		Shotgun_FirstFire = false;
		ShotGunShot = false;
		ShotGunReloadProcess = false;
		ShotGunCountShot = 0;
		ShotgunReloadProcessCount = 0;
		
		
		Ak_FirstFire = false;
		Ak12shot = false;
		Ak12ReloadProcess = false;
		Ak12Countshot = 0;
		Ak12ReloadProcessCount = 0;
		
		
		BarettaReloadProcess = false;
		BarettaShot = false;
		BarettaCountshot = 0;
		BarettaReloadProcessCount = 0;

		// An unset key reads as 0, so a fresh install starts on gun 1; any value outside 1 to 3
		// activates none of the branches below, and Update then leaves these objects untouched as
		// well.
		if (PlayerPrefs.GetInt ("GunNumber") == 0)
		{
			PlayerPrefs.SetInt ("GunNumber", 1);
		}

		if (PlayerPrefs.GetInt ("GunNumber") == 1) 
		{
			BerettaGun1.SetActive(true);
			Beretta_CrossHair.SetActive(true);

			Ak12Gun2.SetActive(false);
			Ak12MagazineGun2.SetActive(false);
			Ak12_CrossHair.SetActive(false);

			ShortGun3.SetActive(false);
			Shotgun_Bullet.SetActive(false);
			Shotgun_CrossHair.SetActive(false);

		}
		if (PlayerPrefs.GetInt ("GunNumber") == 2) 
		{
			BerettaGun1.SetActive(false);
			Beretta_CrossHair.SetActive(false);
			
			Ak12Gun2.SetActive(true);
			Ak12MagazineGun2.SetActive(true);
			Ak12_CrossHair.SetActive(true);
			
			ShortGun3.SetActive(false);
			Shotgun_Bullet.SetActive(false);
			Shotgun_CrossHair.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("GunNumber") == 3) 
		{
			BerettaGun1.SetActive(false);
			Beretta_CrossHair.SetActive(false);
			
			Ak12Gun2.SetActive(false);
			Ak12MagazineGun2.SetActive(false);
			Ak12_CrossHair.SetActive(false);
			
			ShortGun3.SetActive(true);
			Shotgun_Bullet.SetActive(true);
			Shotgun_CrossHair.SetActive(true);
		}
	}

	void Update () 
	{
		if (PlayerPrefs.GetInt ("GunNumber") == 1) 
		{

			BerettaGun1.SetActive(true);
			Beretta_CrossHair.SetActive(true);

			Ak12Gun2.SetActive(false);
			Ak12MagazineGun2.SetActive(false);
			Ak12_CrossHair.SetActive(false);

			ShortGun3.SetActive(false);
			Shotgun_Bullet.SetActive(false);
			Shotgun_CrossHair.SetActive(false);


			// The attack flag is cleared in this same block, so each shot is handled once. A new
			// shot while the window is running leaves the counter where it is, so the window is
			// not restarted.
			if(Bullet_Generat.BarettaGun_Attack== true)
			{

				Bullet_Generat.attackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("BarettaCall",1);
				Bullet_Generat.BarettaGun_Attack=false;
				BarettaShot = true;

			}


			// The increment also runs in the firing frame, so the counter is 1 after that frame
			// and the check below resets everything on the 20th Update call.
			if(BarettaShot)
			{
				BarettaCountshot++;
			}
			
			if(Bullet_Generat.BarettaGun_Attack == false && BarettaCountshot >= 20)
			{

				GetComponent<Animator> ().SetInteger ("BarettaCall",0);
				BarettaShot = false;
				BarettaCountshot = 0;
				
				Bullet_Generat.attackwithAnimation =false;			
			}
			
			
			
			// BarettaGunReload stays true until the count finishes, so value 2 is written every
			// frame; since this block comes after the attack code, it overrides the 0 or 1 set
			// above during a reload.
			if(Bullet_Generat.BarettaGunReload == true)
			{
				GetComponent<Animator>().SetInteger ("BarettaCall",2);
				BarettaReloadProcess = true;
						
			}
			
			if(BarettaReloadProcess)
			{
				BarettaReloadProcessCount++;
				// After 40 Update calls the magazine count is written back as 7 and the reload
				// flag is cleared; "BarettaCall" is not changed here.
				if(BarettaReloadProcessCount >= 40)
				{
					PlayerPrefs.SetInt("BarettaBulletNo",7);
					Bullet_Generat.BarettaGunReload = false;
					BarettaReloadProcess=false;
					BarettaReloadProcessCount =0;
				}
			}




		}

		if (PlayerPrefs.GetInt ("GunNumber") == 2) 
		{

			// This runs before the attack check, so on the firing frame the 4 set below replaces
			// it; after the first shot, only the end of a window puts 3 back.
			if(Ak_FirstFire == false)
			{
				GetComponent<Animator> ().SetInteger ("BarettaCall",3);
			}
			
			
			BerettaGun1.SetActive(false);
			Beretta_CrossHair.SetActive(false);

			Ak12Gun2.SetActive(true);
			Ak12MagazineGun2.SetActive(true);
			Ak12_CrossHair.SetActive(true);
			
			ShortGun3.SetActive(false);
			Shotgun_Bullet.SetActive(false);
			Shotgun_CrossHair.SetActive(false);
			
			if(Bullet_Generat.Ak12Gun_Attack == true)
			{
				
				Bullet_Generat.Ak12_AttackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("BarettaCall",4);
				Bullet_Generat.Ak12Gun_Attack=false;
				Ak12shot = true;
				Ak_FirstFire = true;
			}
			
			if(Ak12shot)
			{
				Ak12Countshot++;
			}
			
			// The test is strictly greater than 8, so counting the firing frame the counter
			// reaches 9 on the ninth Update call, making the AK12 window much shorter than the
			// Beretta's 20.
			if(Bullet_Generat.Ak12Gun_Attack == false && Ak12Countshot > 8)
			{
				Bullet_Generat.Ak12_AttackwithAnimation =false;
				GetComponent<Animator> ().SetInteger ("BarettaCall",3);
				Ak12shot = false;
				Ak12Countshot = 0;
			}
			
			
			
			if(Bullet_Generat.Ak12GunReload == true)
			{
				print ("AK12_reload");
				GetComponent<Animator>().SetInteger ("BarettaCall",5);
				Ak12ReloadProcess = true;				
			}
			
			if(Ak12ReloadProcess)
			{
				Ak12ReloadProcessCount++;
				print ("Ak12ReloadProcessCount" + Ak12ReloadProcessCount);
				// After 50 calls, 30 is stored under "AK12BulletNo".
				if(Ak12ReloadProcessCount >= 50)
				{
					PlayerPrefs.SetInt("AK12BulletNo",30);
					Bullet_Generat.Ak12GunReload = false;
					Ak12ReloadProcess = false;
					Ak12ReloadProcessCount =0;
				}
			}
			
			
			
			
		}

		if (PlayerPrefs.GetInt ("GunNumber") == 3) 
		{
			if(Shotgun_FirstFire == false)
			{
				GetComponent<Animator> ().SetInteger ("BarettaCall",6);
			}
			
			
			BerettaGun1.SetActive(false);
			Beretta_CrossHair.SetActive(false);
			
			Ak12Gun2.SetActive(false);
			Ak12MagazineGun2.SetActive(false);
			Ak12_CrossHair.SetActive(false);
			
			ShortGun3.SetActive(true);
			Shotgun_Bullet.SetActive(true);
			Shotgun_CrossHair.SetActive(true);
			
			if(Bullet_Generat.ShotGun_Attack == true)
			{
				
				Bullet_Generat.Shotgun_AttackwithAnimation =true;
				GetComponent<Animator> ().SetInteger ("BarettaCall",7);
				Bullet_Generat.ShotGun_Attack=false;
				ShotGunShot = true;
				Shotgun_FirstFire = true;
			}
			
			if(ShotGunShot)
			{
				ShotGunCountShot++;
			}
			
			// Greater than 20, so the shotgun window ends on the 21st call, one call later than
			// the Beretta's >= 20.
			if(Bullet_Generat.ShotGun_Attack == false && ShotGunCountShot > 20)
			{
				Bullet_Generat.Shotgun_AttackwithAnimation =false;
				GetComponent<Animator> ().SetInteger ("BarettaCall",6);
				ShotGunShot = false;
				ShotGunCountShot = 0;
			}
			
			
			
			if(Bullet_Generat.ShotGunReload == true)
			{
				GetComponent<Animator>().SetInteger ("BarettaCall",8);
				ShotGunReloadProcess = true;
				
			}
			
			if(ShotGunReloadProcess)
			{
				ShotgunReloadProcessCount++;
				// After 50 calls, 6 is stored under "ShotGunBulletNo".
				if(ShotgunReloadProcessCount >= 50)
				{
					PlayerPrefs.SetInt("ShotGunBulletNo",6);
					Bullet_Generat.ShotGunReload = false;
					ShotGunReloadProcess=false;
					ShotgunReloadProcessCount =0;
				}
			}


		}
	}
}
