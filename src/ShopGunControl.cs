using UnityEngine;

/// <summary>
/// Shop gun buttons. An owned gun is equipped by saving "GunNumber"; a gun not owned sets its lock
/// flag, which GunPurchaseBuy reads to slide the buy panel in.
/// </summary>
public class ShopGunControl : MonoBehaviour {

	public static bool Ak12lockSystem,ShortGunlockSystem,vectorlockSystem,i150lockSystem,RgmlockSystem;

	void Start () {
		// Statics outlive scene loads, so a panel left open on an earlier visit starts closed.
		Ak12lockSystem = false;
		ShortGunlockSystem = false;
		vectorlockSystem = false;
		i150lockSystem = false;
		RgmlockSystem = false;
	}
	
	void Update () {
	}

	/// <summary>
	/// The Beretta (gun 1) is always owned.
	/// </summary>
	public void Onclick_Beretta ()
	{
		PlayerPrefs.SetInt ("GunNumber",1);
	}

	public void Onclick_Ak12 ()
	{
		if (PlayerPrefs.GetInt ("Gun2Buy") == 1)
			{PlayerPrefs.SetInt ("GunNumber",2);}
		else
			{Ak12lockSystem = true;}
	}

	public void Onclick_ShortGun ()
	{
		if (PlayerPrefs.GetInt ("Gun3Buy") == 1)
			{PlayerPrefs.SetInt ("GunNumber",3);}
		else
			{ShortGunlockSystem = true;}
	}

	public void Onclick_vector ()
	{
		if (PlayerPrefs.GetInt ("Gun4Buy") == 1)
			{PlayerPrefs.SetInt ("GunNumber",4);}
		else
			{vectorlockSystem = true;}
	}

	public void Onclick_i150 ()
	{
		if (PlayerPrefs.GetInt ("Gun5Buy") == 1)
			{PlayerPrefs.SetInt ("GunNumber",5);}
		else
			{i150lockSystem = true;}
	}

	public void Onclick_Rgm ()
	{
		if (PlayerPrefs.GetInt ("Gun6Buy") == 1)
			{PlayerPrefs.SetInt ("GunNumber",6);}
		else
			{RgmlockSystem = true;}
	}
}
