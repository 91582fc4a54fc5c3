/*
 * Drives firing for six guns, chosen by the saved GunNumber preference (1 to 6). Start gives that
 * gun a full magazine under its own PlayerPrefs ammo key, shows the matching gun group and clears
 * every static flag. Update then refreshes the coin and ammo labels each frame. When the touch
 * fire input is on and the gun's guard flags, the pause check and the scene-rotation check all
 * allow it, Update calls one Fire method and spends one round. The static flags are public, so
 * other scripts can read and reset them; after Start this class only ever sets them to true.
 */
using UnityEngine;

public class Bullet_Generat : MonoBehaviour
{
	public GameObject MainCemera;
	public GameObject Bullet;
	/// <summary>
	/// Muzzle points: bulletpos serves gun 1, and BulletPosGun2 to BulletPosGun6 serve Fire1 to
	/// Fire5 for guns 2 to 6.
	/// </summary>
	public GameObject bulletpos;
	public GameObject BulletRgm;
	public GameObject BulletPosGun2;
	public GameObject BulletPosGun3;
	public GameObject BulletPosGun4;
	public GameObject BulletPosGun5;
	public GameObject BulletPosGun6;
	/// <summary>
	/// Start shows first3Guns for guns 1 to 3 and Second3Guns for guns 4 to 6, hiding the other
	/// group.
	/// </summary>
	public GameObject first3Guns;
	public GameObject Second3Guns;
	/// <summary>
	/// Every spark and bullet is spawned with this rotation, and bullets fly along its forward
	/// axis.
	/// </summary>
	public Transform BulletRotation ;
	public static bool GunControl;

	#region ///////////////////////////Beretta(gun1)

	public GameObject BerettaSpark;
	public GameObject BerettaSparkpos;
	/// <summary>
	/// Set true after each Beretta shot and cleared when fire is released
	/// (touchtouch.OnRelease_fire), so each press gives one shot.
	/// </summary>
	public static bool _once;
	/// <summary>
	/// Update will not fire the Beretta while this is true; this class only clears it, in Start.
	/// </summary>
	public static bool attackwithAnimation;
	public static bool BarettaGun_Attack;
	/// <summary>
	/// Set once the Beretta's saved ammo reaches 0; while true, no further Beretta shot is taken.
	/// </summary>
	public static bool BarettaGunReload;
	
	#endregion

	
	#region /////////////////////////////Ak(gun2)

	public GameObject Ak12Spark;
	public GameObject Ak12Sparkpos;
	/// <summary>
	/// Guard like _once, but Update never sets it, so it stops repeat AK12 shots only when
	/// something outside this class makes it true.
	/// </summary>
	public static bool _once2;
	public static bool Ak12Gun_Attack;
	public static bool Ak12_AttackwithAnimation;
	public static bool Ak12GunReload;
	
	#endregion
	
	#region //////////////////////////////Shotgun(gun3)
	
	public GameObject ShotgunSpark;
	public GameObject ShotgunSparkpos;
	public static bool _once3;
	public static bool ShotGun_Attack;
	public static bool Shotgun_AttackwithAnimation;
	public static bool ShotGunReload;
	
	#endregion
	
	#region ///////////////////////////Vector(gun4)
	
	public GameObject VectorGunSpark;
	public GameObject vectorGunSparkpos;
	/// <summary>
	/// Same as _once2, for the Vector: Update reads it but never sets it.
	/// </summary>
	public static bool _once4;
	public static bool Vector_Attack;
	public static bool Vector_AttackwithAnimation;
	public static bool VectorReload;
	
	#endregion
	
	#region ////////////////////////////SniperGun(gun5)
	
	public GameObject SniperGunSpark;
	public GameObject SniperGunSparkpos;
	public static bool _once5;
	public static bool Sniper_Attack;
	public static bool Sniper_AttackwithAnimation;
	public static bool SniperReload;	
	
	#endregion	
	
	
	#region ////////////////////////////RGM(gun6)
	
	public GameObject RgmGunSpark;
	public GameObject RgmGunSparkpos;
	public static bool _once6;
	public static bool Rgm_Attack;
	public static bool Rgm_AttackwithAnimation;
	public static bool RgmReload;		
	
	#endregion
	
	/// <summary>
	/// Shows the selected gun's remaining rounds, rewritten every frame from PlayerPrefs.
	/// </summary>
	public UILabel BulletNumbers;

	/// <summary>
	/// Both coin labels show the saved TotalCoin, refreshed every frame.
	/// </summary>
	public UILabel Tcoincount;
	public UILabel Tcoincount_comp;
	/// <summary>
	/// Set by every Fire method; within this class only Start clears it.
	/// </summary>
	public static bool Effect_sound;


	
    /// <summary>
    /// Magazine sizes: Beretta 7, AK12 30, shotgun 6, Vector 25, sniper 5, RGM 2. If GunNumber was
    /// never saved, GetInt returns 0, so no ammo key is written and neither group's active state
    /// changes.
    /// </summary>
    void Start()
	{
		Effect_sound = false;
		

		if(PlayerPrefs.GetInt("GunNumber")==1)
		{
			// Overwrites any saved count, so each scene start begins with a full magazine.
			PlayerPrefs.SetInt("BarettaBulletNo",7);
			
			first3Guns.SetActive(true);
			Second3Guns.SetActive(false);
		}
		

		if(PlayerPrefs.GetInt("GunNumber")==2)
		{
			PlayerPrefs.SetInt("AK12BulletNo",30);
			
			first3Guns.SetActive(true);
			Second3Guns.SetActive(false);
		}

		if(PlayerPrefs.GetInt("GunNumber")==3)
		{
			PlayerPrefs.SetInt("ShotGunBulletNo",6);
			
			first3Guns.SetActive(true);
			Second3Guns.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("GunNumber")==4)
		{
			PlayerPrefs.SetInt("VectorGunBulletNo",25);
			
			first3Guns.SetActive(false);
			Second3Guns.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("GunNumber")==5)
		{
			PlayerPrefs.SetInt("SniperGunBulletNo",5);
			
			first3Guns.SetActive(false);
			Second3Guns.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("GunNumber")==6)
		{
			PlayerPrefs.SetInt("RgmGunBulletNo",2);
			
			first3Guns.SetActive(false);
			Second3Guns.SetActive(true);
		}		
		
		

		//Beretta(gun1)
		attackwithAnimation=false;		
		// Static fields outlive a scene load, so they are reset here; otherwise a reload or once
		// flag left from the last play would block firing at once.
		_once=false;
		BarettaGun_Attack=false;
		BarettaGunReload=false;
		
		//Ak12(Gun2)
		Ak12_AttackwithAnimation=false;
		Ak12GunReload=false;
		
		Ak12Gun_Attack=false;
		_once2=false;
		
		//Shotgun(Gun3)
		_once3=false;
		ShotGun_Attack=false;
		Shotgun_AttackwithAnimation=false;
		ShotGunReload=false;
		
		//Vector Machine Gun4
		_once4=false;
		Vector_Attack=false;
		Vector_AttackwithAnimation=false;
		VectorReload=false;
		
		
		//SniperGun5
		_once5=false;
		Sniper_Attack=false;
		Sniper_AttackwithAnimation=false;
		SniperReload=false;		
		
		
		//RgmGun6
		_once6=false;
		Rgm_Attack=false;
		Rgm_AttackwithAnimation=false;
		RgmReload=false;		
		
		GunControl=false;
		
		
	}


    /// <summary>
    /// Each frame only the block matching GunNumber runs. Ammo is read from PlayerPrefs on every
    /// check rather than cached, so a count written by other code takes effect on the next frame.
    /// </summary>
    void Update()
	{
		Tcoincount.text = PlayerPrefs.GetInt("TotalCoin").ToString();
		Tcoincount_comp.text = PlayerPrefs.GetInt("TotalCoin").ToString();
		
		
		#region /////////////////////////Barreta(Gun1)

		if(PlayerPrefs.GetInt("GunNumber")==1)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("BarettaBulletNo").ToString();
			
			// Example: from 7 rounds, a press fires and sets _once, so holding fire gives one shot
			// until _once is cleared. After the seventh shot the count is 0 and BarettaGunReload
			// blocks further shots.
			if(touchtouch.fire_bullet && _once==false && attackwithAnimation==false && BarettaGunReload==false && PlayerPrefs.GetInt("BarettaBulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				
				BarettaGun_Attack=true;			
				Fire();
				_once=true;
				
				// Keeps the stored count from going below 0.
				if (PlayerPrefs.GetInt("BarettaBulletNo")>=1) {
					PlayerPrefs.SetInt("BarettaBulletNo", PlayerPrefs.GetInt("BarettaBulletNo") - 1);
				}
				
			}
			
			// Runs every frame, not just after a shot, so a 0 count from any source raises the
			// reload flag.
			if(PlayerPrefs.GetInt("BarettaBulletNo")==0)
			{
				BarettaGunReload=true;
			}
		}
		
		#endregion
		
		 
		
		
		#region ////////////////////Ak12(Gun2)
		
		
		
		if(PlayerPrefs.GetInt("GunNumber")==2)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("AK12BulletNo").ToString();
			
			// No once flag is set here, so while the fire input stays true and the other checks
			// pass, one AK12 round is fired on every Update: 30 rounds last 30 frames.
			if(touchtouch.fire_bullet && _once2==false && Ak12GunReload==false && Ak12_AttackwithAnimation==false && PlayerPrefs.GetInt("AK12BulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				
				Ak12Gun_Attack=true;			
				Fire1();
				
				if (PlayerPrefs.GetInt("AK12BulletNo") >= 1) {
					PlayerPrefs.SetInt("AK12BulletNo", PlayerPrefs.GetInt("AK12BulletNo") - 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt("AK12BulletNo")==0)
			{
				Ak12GunReload=true;
			}
			
	    }
		
		#endregion
		
		
		#region///////////////////////////Shotgun(Gun3)
		
		
		if(PlayerPrefs.GetInt("GunNumber")==3)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("ShotGunBulletNo").ToString();
			
			// The shotgun fires one shot per press, like the Beretta, from 6 rounds.
			if(touchtouch.fire_bullet && _once3==false && ShotGunReload==false && Shotgun_AttackwithAnimation==false && PlayerPrefs.GetInt("ShotGunBulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				ShotGun_Attack=true;			
				Fire2();
				_once3=true;
				
				if (PlayerPrefs.GetInt("ShotGunBulletNo") >= 1) {
					PlayerPrefs.SetInt("ShotGunBulletNo", PlayerPrefs.GetInt("ShotGunBulletNo") - 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt("ShotGunBulletNo")==0)
			{
				ShotGunReload=true;
			}
			
		}
		
		
		#endregion
		
		 
		 
		 
		#region ////////////////////////Vector(Gun4)
		
		
		
		if(PlayerPrefs.GetInt("GunNumber")==4)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("VectorGunBulletNo").ToString();
			
			// As with the AK12, no once flag is set, so the Vector fires every frame while held;
			// its 25 rounds last 25 frames.
			if(touchtouch.fire_bullet && _once4==false && VectorReload==false && Vector_AttackwithAnimation==false && PlayerPrefs.GetInt("VectorGunBulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				
				Vector_Attack=true;			
				Fire3();
				
				if (PlayerPrefs.GetInt("VectorGunBulletNo") >= 1) {
					PlayerPrefs.SetInt("VectorGunBulletNo", PlayerPrefs.GetInt("VectorGunBulletNo") - 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt("VectorGunBulletNo")==0)
			{
				VectorReload=true;
			}
			
	    }
		
		#endregion
		 
		
		
		#region///////////////////////////SniperGun(Gun5)
		
		
		if(PlayerPrefs.GetInt("GunNumber")==5)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("SniperGunBulletNo").ToString();
			
			// The sniper fires one shot per press, from 5 rounds.
			if(touchtouch.fire_bullet && _once5==false && SniperReload==false && Sniper_AttackwithAnimation==false && PlayerPrefs.GetInt("SniperGunBulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				Sniper_Attack=true;			
				Fire4();
				_once5=true;
				
				if (PlayerPrefs.GetInt("SniperGunBulletNo") >= 1) {
					PlayerPrefs.SetInt("SniperGunBulletNo", PlayerPrefs.GetInt("SniperGunBulletNo") - 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt("SniperGunBulletNo")==0)
			{
				SniperReload=true;
			}
			
		}	
		
		
		#endregion		
		
		
		 
		#region ////////////////////////RGM(Gun6)
		
		
		
		if(PlayerPrefs.GetInt("GunNumber")==6)
		{
			BulletNumbers.text = PlayerPrefs.GetInt("RgmGunBulletNo").ToString();
			
			// The RGM fires one shot per press, from 2 rounds.
			if(touchtouch.fire_bullet && _once6==false && RgmReload==false && Rgm_AttackwithAnimation==false && PlayerPrefs.GetInt("RgmGunBulletNo")>0 && PauseControl.Gamepause==false && game_controller.SceneRotation==false)
			{
				
				Rgm_Attack=true;			
				Fire5();
				_once6=true;
				
				if (PlayerPrefs.GetInt("RgmGunBulletNo") >= 1) {
					PlayerPrefs.SetInt("RgmGunBulletNo", PlayerPrefs.GetInt("RgmGunBulletNo") - 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt("RgmGunBulletNo")==0)
			{
				RgmReload=true;
			}
			
	    }
		
		#endregion
		 
	}
	
	
	
	/// <summary>
	/// Spawns a muzzle spark and a bullet at the Beretta's points and sets Effect_sound. The
	/// bullet's Rigidbody gets speed 120 along its forward axis, and the bullet is removed after 5
	/// s if nothing destroys it sooner. Unity names the instance after the prefab plus (Clone), and
	/// the hit scripts compare that name, so the prefab name must match what they test.
	/// </summary>
	void Fire(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(BerettaSpark, BerettaSparkpos.transform.position,BulletRotation.rotation);
		// This spark lives 0.1 s; the other guns use 0.05 s.
		Destroy(tempfire, 0.1f);
		
		//Bullet
		GameObject tempobj = Instantiate(Bullet, bulletpos.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 120;
		Destroy(tempobj, 5.0f);
	}
	
	
	
	/// <summary>
	/// Same as Fire but with the AK12 points; speed 150 is the fastest of the six guns.
	/// </summary>
	void Fire1(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(Ak12Spark, Ak12Sparkpos.transform.position,BulletRotation.rotation);
		Destroy(tempfire, 0.05f);
		
		//Bullet
		GameObject tempobj = Instantiate(Bullet, BulletPosGun2.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 150;
		Destroy(tempobj, 5.0f);
	}	
	
	
	void Fire2(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(ShotgunSpark, ShotgunSparkpos.transform.position,BulletRotation.rotation);
		Destroy(tempfire, 0.05f);
		
		//Bullet
		GameObject tempobj = Instantiate(Bullet, BulletPosGun3.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 120;
		Destroy(tempobj, 5.0f);
	}

	
	void Fire3(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(VectorGunSpark, vectorGunSparkpos.transform.position,BulletRotation.rotation);
		Destroy(tempfire, 0.05f);
		
		//Bullet
		GameObject tempobj = Instantiate(Bullet, BulletPosGun4.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 120;
		Destroy(tempobj, 5.0f);
	}

	
	/// <summary>
	/// The sniper round moves at speed 80.
	/// </summary>
	void Fire4(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(SniperGunSpark, SniperGunSparkpos.transform.position,BulletRotation.rotation);
		Destroy(tempfire, 0.05f);
		
		//Bullet
		GameObject tempobj = Instantiate(Bullet, BulletPosGun5.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 80;
		Destroy(tempobj, 5.0f);
	}

	
	/// <summary>
	/// This is the only method that spawns BulletRgm, whose clones the hit scripts answer with an
	/// extra blast effect. Its speed of 30 is the slowest.
	/// </summary>
	void Fire5(){
		//sound
		Effect_sound = true;
		//spark
		GameObject tempfire = Instantiate(RgmGunSpark, RgmGunSparkpos.transform.position,BulletRotation.rotation);
		Destroy(tempfire, 0.05f);
		
		//Bullet
		GameObject tempobj = Instantiate(BulletRgm, BulletPosGun6.transform.position,BulletRotation.rotation);
		tempobj.GetComponent<Rigidbody>().velocity =tempobj.transform.forward * 30;
		Destroy(tempobj, 5.0f);
	}

}
