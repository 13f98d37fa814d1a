using System;
using UnityEngine;

/// <summary>
/// Serializable record for one bird of a habitat or of the event, saved with its level and unlock
/// flag.
/// </summary>
[Serializable]
public class BirdSystem
{
	public string birdName;
	public Sprite birdIcon;
	public int level;
	public int unlockStatus;
	public int unlockBirdThreshold;

	public float multiplierUpgradeCost;
	public float multiplierPerLevel;
	public double curUpgradeCost;
}
