/*
 * Serializable data for one weapon upgrade level: its stats, the weapon or the path to its asset,
 * its costs and its description.
 */
using UnityEngine;

[System.Serializable]
public class WeaponUpgradeSettings
{
public int level;
public float rateOfFire;
public float critChance;
public float power;

public bool loadWeaponAsset;

public Weapon upgradeWeapon;
public string upgradeWeaponPath;

public int upgradeCost;
public int upgradeCostStars;

public TextAsset upgradeDescription;
}
