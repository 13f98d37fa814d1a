using System;

/// <summary>
/// Adds no fields, so it saves exactly like BundleSystem.
/// </summary>
[Serializable]
public class EventPackage2 : BundleSystem
{
	//just have the same properties as package 1
}
