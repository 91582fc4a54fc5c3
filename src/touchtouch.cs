using UnityEngine;

public class touchtouch : MonoBehaviour {

/// <summary>
/// Static flags shared across scripts; they hold the button state until the matching release
/// handler clears them.
/// </summary>
public static bool touchP;
public static bool fire_bullet;
// Use this for initialization
void Start () {
  // Start resets the flags, so a press held during a scene load does not carry over.
  touchP = false;
  fire_bullet = false;
}

void Update () {
}

public void OnPress()
{
  touchP = true;
  print ("press");
}
public void OnRelease()
{
  touchP = false;
  print ("release");
}

public void OnPress_fire()
{
  fire_bullet = true;
  print ("press");
}

public void OnRelease_fire()
{
  fire_bullet = false;
  // Releasing fire re-arms the single-shot guns for the next press.
  Bullet_Generat._once = false;
  Bullet_Generat._once3 = false;
  Bullet_Generat._once5 = false;
  Bullet_Generat._once6 = false;
  print ("release");
}
}
