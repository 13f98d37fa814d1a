using System;
using UnityEngine;

/// <summary>
/// The bird list of the full-mode screen: container holds one row per bird.
/// </summary>
[Serializable]
public class BirdsUISystem
{
	public GameObject container;
}
