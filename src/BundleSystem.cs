/*
 * Serializable record of a bundle's gem reward, unlock status and multiplier.
 */
using System;

[Serializable]
public class BundleSystem
{
	public int gemReward;
	public int unlockStatus;

	public float multiplierBundle;
}
