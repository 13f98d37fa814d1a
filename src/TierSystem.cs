/*
 * Serializable tier data: threshold characters, per-tier multipliers and current multiplier.
 */
using System;
using UnityEngine;

[Serializable]
public class TierSystem
{
	public char[] tierThreshold;
	public float[] tierMultiplier;
	public float curTierMultiplier;
}
