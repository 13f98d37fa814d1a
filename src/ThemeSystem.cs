/*
 * Serializable theme record holding its name, feather and gem unlock costs, status, use flags and
 * scene name.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
public class ThemeSystem
{
	public string name;
	public int unlockCostFeather;
	public int unlockCostGem;
	public int unlockStatus;
	public int useTheme;
	public int useThemeViewMode;

	public string scene;

}
