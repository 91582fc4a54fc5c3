/*
 * Shows and resolves a purchase confirmation panel for shop guns, driven by static flags on
 * ShopGunControl. Update plays the panel's tween forward while any of the five flags is raised.
 * Cancel hides the panel and lowers every flag. Purchase handles each raised flag whose gun is not
 * yet recorded as bought: it records the gun, deducts its price, hides the panel and lowers that
 * flag.
 */
using UnityEngine;

public class GunPurchaseBuy : MonoBehaviour {

	public TweenPosition BuyGuns;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// PlayForward is called on every frame while a flag stays raised, not only once when it is
		// first set.
		if (ShopGunControl.Ak12lockSystem)
			{BuyGuns.PlayForward ();}
		if (ShopGunControl.ShortGunlockSystem)
			{BuyGuns.PlayForward ();}
		if (ShopGunControl.vectorlockSystem)
			{BuyGuns.PlayForward ();}
		if (ShopGunControl.i150lockSystem)
			{BuyGuns.PlayForward ();}
		if (ShopGunControl.RgmlockSystem)
			{BuyGuns.PlayForward ();}
	}

	public void Onclick_cancel()
	{
		BuyGuns.PlayReverse ();
		// All five flags are lowered so the checks in Update stop showing the panel on the next
		// frame.
		ShopGunControl.Ak12lockSystem = false;
		ShopGunControl.ShortGunlockSystem = false;
		ShopGunControl.vectorlockSystem = false;
		ShopGunControl.i150lockSystem = false;
		ShopGunControl.RgmlockSystem = false;

	}
	public void Onclick_purchase()
	{
		// Each block charges only when its gun's PlayerPrefs flag is not 1, so a gun already owned
		// costs nothing. Prices are 2500, 10000, 15000, 25000 and 40000.
		if (PlayerPrefs.GetInt ("Gun2Buy") != 1 && ShopGunControl.Ak12lockSystem)
			
		{
			print ("gun2..purchase");
			PlayerPrefs.SetInt ("Gun2Buy",1);
			// The price comes off the stored total, so 3000 coins becomes 500.
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 2500);
			BuyGuns.PlayReverse ();
			ShopGunControl.Ak12lockSystem = false;
		}
		if (PlayerPrefs.GetInt ("Gun3Buy") != 1 && ShopGunControl.ShortGunlockSystem)
			
		{
			print ("gun3..purchase");
			PlayerPrefs.SetInt ("Gun3Buy",1);
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 10000);
			BuyGuns.PlayReverse ();
			ShopGunControl.ShortGunlockSystem = false;
		}
		if (PlayerPrefs.GetInt ("Gun4Buy") != 1 && ShopGunControl.vectorlockSystem)
			
		{
			print ("gun4..purchase");
			PlayerPrefs.SetInt ("Gun4Buy",1);
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 15000);
			BuyGuns.PlayReverse ();
			ShopGunControl.vectorlockSystem = false;
		}
		if (PlayerPrefs.GetInt ("Gun5Buy") != 1 && ShopGunControl.i150lockSystem)
			
		{
			print ("gun5..purchase");
			PlayerPrefs.SetInt ("Gun5Buy",1);
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 25000);
			BuyGuns.PlayReverse ();
			ShopGunControl.i150lockSystem = false;
		}
		if (PlayerPrefs.GetInt ("Gun6Buy") != 1 && ShopGunControl.RgmlockSystem)
			
		{
			print ("gun6..purchase");
			PlayerPrefs.SetInt ("Gun6Buy",1);
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 40000);
			BuyGuns.PlayReverse ();
			ShopGunControl.RgmlockSystem = false;
		}


	}
}
