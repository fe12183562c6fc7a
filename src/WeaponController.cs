using UnityEngine;


/// <summary>
/// Sits beside PlayerController on the player plane and holds its weapons.
/// </summary>
public class WeaponController : MonoBehaviour
{
    public Weapon[] WeaponLists;
    /// <summary>
    /// Index into WeaponLists of the weapon in hand.
    /// </summary>
    public int CurrentWeapon;
}

[System.Serializable]
public class Weapon
{
    public int Ammo;
    public float ReloadingProcess;
    public bool InfinityAmmo;
}
