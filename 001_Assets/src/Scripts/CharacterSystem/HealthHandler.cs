/*
 * Inspector-serializable data for one health upgrade level: maximum health, costs, stun resistance
 * and a description asset.
 */
using UnityEngine;

[System.Serializable]
public class HealthUpgradeSettings
{
	public int level;
	public float maxHealth;
	public int upgradeCost;
	public int upgradeCostStars;
	public int stunResistance = 5;
	public TextAsset upgradeDesc;
}
