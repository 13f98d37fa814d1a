/*
 * Serializable per-skill record of level, level cap, upgrade costs and unlock threshold.
 */
using System;
using UnityEngine;

[Serializable]
public class PassiveSkills
{
	public int level;
	public int maxLevel;
	public int baseUpgradeCost;
	public int curUpgradeCost;
	public int incrementUpgradeCost;
	public int unlockSkillThreshold;
}
