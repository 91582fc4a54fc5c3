// Builds each scene of the build list with the objects the Unity editor's scenes hold, wired as
// the Inspector would. There is no art: spawned effects are empty objects.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Clearing first keeps repeated calls from adding duplicates. The order sets the build
	/// indices: MainPage 0, LevelPage 1, Shop 2, MainChar1 3, then Level1 to Level30 at 4 to 33,
	/// all thirty made by the one Level method.
	/// </summary>
	public static void Register () {
		Host.build.Clear ();
		Host.build.Add (new ("MainPage", MainPage));
		Host.build.Add (new ("LevelPage", LevelPage));
		Host.build.Add (new ("Shop", Shop));
		Host.build.Add (new ("MainChar1", () => Make ("mainCharplay", null, typeof (mainCharplay), typeof (Animator))));
		for (int n = 1; n <= 30; n++) {
			Host.build.Add (new ("Level" + n, Level));
		}
	}

	static void MainPage () {
		Fill (Make ("MainpageControl", null, typeof (MainpageControl)));
		Make ("sound_support", null, typeof (sound_support), typeof (AudioSource));
		GameObject share = Make ("FbShareAndInviteScript", null, typeof (FbShareAndInviteScript));
		// Making coinWonDailogObj under the share object before it is filled lets Fill hand this
		// object to a field of that name instead of making an empty one.
		Make ("coinWonDailogObj", share, typeof (Animator));
		Fill (share);
		Make ("FbScript", null, typeof (FbScript));
		Fill (Make ("helicopterMovement", null, typeof (helicopterMovement)));
	}

	static void LevelPage () {
		GameObject page = Make ("Levelpage", null, typeof (Levelpage));
		Levelpage levels = page.GetComponent<Levelpage> ();
		// Fill fills only GameObject and Component fields, so these arrays stay as built here:
		// Lock1 to Lock30 and Touch1 to Touch30, index i holding level i + 1.
		levels.lockedLevl = new GameObject[30];
		levels.touchButton = new GameObject[30];
		for (int i = 0; i < 30; i++) {
			levels.lockedLevl[i] = Make ("Lock" + (i + 1), page);
			levels.touchButton[i] = Make ("Touch" + (i + 1), page);
		}
		Fill (page);
		Make ("ScrollChange", null, typeof (ScrollChange), typeof (UIScrollBar));
		Fill (Make ("MainpageControl", null, typeof (MainpageControl)));
	}

	static void Shop () {
		Make ("ShopGunControl", null, typeof (ShopGunControl));
		Fill (Make ("GunPurchaseBuy", null, typeof (GunPurchaseBuy)));
		Fill (Make ("MainpageControl", null, typeof (MainpageControl)));
	}

	static void Level () {
		// The gun animators come first, so that GunAnim_cont saves gun 1 on a first run before
		// Bullet_Generat reads it.
		GameObject first = Fill (Make ("first3Guns", null, typeof (GunAnim_cont), typeof (Animator)));
		GameObject second = Fill (Make ("Second3Guns", null, typeof (OtherGunAnim_cont), typeof (Animator)));
		GameObject guns = Make ("Bullet_Generat", null, typeof (Bullet_Generat));
		Bullet_Generat fire = guns.GetComponent<Bullet_Generat> ();
		fire.first3Guns = first;
		fire.Second3Guns = second;
		// Both bullets leave the scene at once, so they never update or move and serve only as
		// templates; their copies are named Bullet(Clone) and RgmBullet(Clone), the names
		// ConsoleHost.Hit looks for.
		fire.Bullet = Host.Prefab (Make ("Bullet", null, typeof (Rigidbody)));
		fire.BulletRgm = Host.Prefab (Make ("RgmBullet", null, typeof (Rigidbody)));
		// Fill skips any field that is not null, so the four fields set above stay as they are.
		Fill (guns);
		GameObject level = Make ("game_controller", null, typeof (game_controller));
		game_controller control = level.GetComponent<game_controller> ();
		control.zombiesMain = Coatman ("Coatman1");
		control.zombiesMain1 = Coatman ("Coatman2");
		control.zombiesMain2 = Coatman ("Coatman3");
		control.zombiesMain3 = Coatman ("Coatman4");
		control.ZombBoss = Boss ("Boss");
		control.zombHulk = Boss ("Hulk");
		Fill (level);
		// Fill leaves every component it adds enabled, so the two nail effects are switched off
		// here to begin disabled.
		control.NailEffect_Left.enabled = false;
		control.NailEffect_Right.enabled = false;
		Make ("touchtouch", null, typeof (touchtouch));
		Fill (Make ("PauseControl", null, typeof (PauseControl)));
		Make ("levelComp_Home", null, typeof (levelComp_Home));
		Make ("leveltomain", null, typeof (leveltomain));
		Fill (Make ("Wall", null, typeof (Bullet_cond)));
	}

	/// <summary>
	/// Each part is a child named after its type, so Fill matches the body's part fields by type
	/// name: Head_coatman, a coatman_head, gets the coatman_head child. coatman_Aistop matches no
	/// name and gets a new empty child.
	/// </summary>
	static GameObject Coatman (string name) {
		GameObject root = Make (name, null, typeof (coatman_mainbody), typeof (Animator));
		foreach (Type part in new[] { typeof (coatman_head), typeof (coatman_chest), typeof (coatman_leftHand), typeof (coatman_LU_Leg), typeof (coatman_LD_Leg), typeof (coatman_RU_Leg), typeof (coatman_RD_Leg) }) {
			Make (part.Name, root, part);
		}
		return Host.Prefab (Fill (root));
	}

	/// <summary>
	/// Built like Coatman, with eight parts, a right hand among them.
	/// </summary>
	static GameObject Boss (string name) {
		GameObject root = Make (name, null, typeof (Boss_MainBody), typeof (Animator));
		foreach (Type part in new[] { typeof (Boss_Head), typeof (Boss_Chest), typeof (Boss_LeftHand), typeof (Boss_RightHand), typeof (Boss_LU_Leg), typeof (Boss_LD_Leg), typeof (Boss_RU_Leg), typeof (Boss_RD_Leg) }) {
			Make (part.Name, root, part);
		}
		return Host.Prefab (Fill (root));
	}

	static GameObject Make (string name, GameObject parent, params Type[] components) {
		// A new object joins the scene roots; setting a parent moves it from the roots into that
		// parent's children. Components go on in the order given, which is the order GetComponent
		// searches.
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		foreach (Type type in components) {
			go.AddComponent (type);
		}
		return go;
	}

	/// <summary>
	/// Fills each empty public field of the behaviours under the root, as the Inspector would: with
	/// the object under the root named after the field or its type, or else a new one named after
	/// the field.
	/// </summary>
	static GameObject Fill (GameObject root) {
		// The tree is listed once here, so objects Fill makes get no fields filled; the search
		// below lists it again, so a child made for one field is found by later fields that match
		// its name.
		foreach (GameObject go in Host.Tree (root)) {
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour> ()) {
				foreach (FieldInfo field in behaviour.GetType ().GetFields ()) {
					Type type = field.FieldType;
					bool isObject = type == typeof (GameObject);
					// A field typed exactly Component is skipped too, as IsSubclassOf is false for
					// the type itself.
					if (field.IsStatic || field.GetValue (behaviour) != null || !isObject && !type.IsSubclassOf (typeof (Component))) {
						continue;
					}
					// The first match in tree order wins, the root before its children. Otherwise
					// a child named after the field is made, bare for a GameObject or Transform
					// field, else holding the field's type: PauseControl's PausePanel, a
					// TweenPosition, gets a new PausePanel child with one.
					GameObject found = Host.Tree (root).Find (g => g.name == field.Name || g.name == type.Name)
						?? Make (field.Name, root, isObject || type == typeof (Transform) ? Type.EmptyTypes : new[] { type });
					field.SetValue (behaviour, isObject ? found : found.GetComponent (type));
				}
			}
		}
		// Returning the root lets calls chain, as in Prefab (Fill (root)).
		return root;
	}
}
