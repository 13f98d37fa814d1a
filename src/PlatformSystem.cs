using System;

/// <summary>
/// Serializable record for one habitat's platform; its level gates the habitat's birds.
/// </summary>
[Serializable]
public class PlatformSystem
{
	public int level;
}
