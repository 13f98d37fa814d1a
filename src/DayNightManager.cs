using UnityEngine;

/// <summary>
/// Holds the name of the theme that the background shows; empty while the day or night look shows.
/// </summary>
public class DayNightManager : MonoBehaviour
{
    public string useTheme = string.Empty;
    public string useThemeViewMode = string.Empty;
}
