using System;

/// <summary>
/// Serializable record of the unlock price that every bird shares.
/// </summary>
[Serializable]
public class UnlockBirdsSystem
{
	public double curUnlockCost;
}
