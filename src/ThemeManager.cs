/*
 * Drives the theme shop and the animated background. The theme data and the player's feather and
 * gem balances live on the ClickerSystem object's ClickerSystemManager. The public handlers change
 * that data, then redraw the affected theme rows through DisplayThemeMenu and switch the
 * background. The applied theme's name is also stored on DayNightManager.useTheme, and
 * DisplayOriginalTheme uses that value to decide whether there is anything to revert.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeManager : MonoBehaviour
{
    /// <summary>
    /// Each button array is indexed by the same position as clickerSystem.themeSystem, so entry i
    /// belongs to theme i.
    /// </summary>
    public Button[] useThemeButton;
    public Button[] revertThemeButton;
    public Button[] unlockThemeFeatherButton;
    public Button[] unlockThemeGemButton;
    public Spine.Unity.SkeletonAnimation backgroundAnim;
    private DayNightManager dayNightManager;
    private ClickerSystemManager clickerSystem;

    void Start()
    {
        if (GameObject.Find("ClickerSystem") != null)
        {
            clickerSystem = GameObject.Find("ClickerSystem").GetComponent<ClickerSystemManager>();
        }

        if (GameObject.Find("DayNightManager") != null)
        {
            dayNightManager = GameObject.Find("DayNightManager").GetComponent<DayNightManager>();
        }

        // On startup, any theme saved with useTheme set to 1 is shown again; if more than one is
        // marked, the last one in the array ends up on the background.
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            if (clickerSystem.themeSystem[i].useTheme == 1)
            {
                DisplayNewTheme(i);
            }
        }
    }

    /// <summary>
    /// A locked theme (unlockStatus 0) shows only its two unlock buttons. An unlocked theme shows
    /// Use or Revert depending on useTheme. Affordability is then checked on the unlock buttons
    /// even when they are hidden.
    /// </summary>
    void DisplayThemeMenu(int themeID)
    {
        if (clickerSystem.themeSystem[themeID].unlockStatus == 0)
        {
            useThemeButton[themeID].gameObject.SetActive(false);
            revertThemeButton[themeID].gameObject.SetActive(false);
            unlockThemeFeatherButton[themeID].gameObject.SetActive(true);
            unlockThemeGemButton[themeID].gameObject.SetActive(true);
        }
        else
        {
            if (clickerSystem.themeSystem[themeID].useTheme == 0)
            {
                useThemeButton[themeID].gameObject.SetActive(true);
                revertThemeButton[themeID].gameObject.SetActive(false);
            }
            else
            {
                useThemeButton[themeID].gameObject.SetActive(false);
                revertThemeButton[themeID].gameObject.SetActive(true);
            }

            unlockThemeFeatherButton[themeID].gameObject.SetActive(false);
            unlockThemeGemButton[themeID].gameObject.SetActive(false);
        }

        // An unlock button is blue and enabled only when the balance covers the cost, including
        // exact equality; for example, 40 feathers against a cost of 40 enables it.
        if (clickerSystem.playerInfo.totalEvents >= clickerSystem.themeSystem[themeID].unlockCostFeather)
        {
            unlockThemeFeatherButton[themeID].image.color = new Color(0f, 170f / 255f, 1f, 1f);
            unlockThemeFeatherButton[themeID].enabled = true;
        }
        else
        {
            unlockThemeFeatherButton[themeID].image.color = Color.gray;
            unlockThemeFeatherButton[themeID].enabled = false;
        }

        if (clickerSystem.playerInfo.totalGems >= clickerSystem.themeSystem[themeID].unlockCostGem)
        {
            unlockThemeGemButton[themeID].image.color = new Color(0f, 170f / 255f, 1f, 1f);
            unlockThemeGemButton[themeID].enabled = true;
        }
        else
        {
            unlockThemeGemButton[themeID].image.color = Color.gray;
            unlockThemeGemButton[themeID].enabled = false;
        }
    }

    void DisplayNewTheme(int themeID)
    {
        // The animation name is "1 " plus the theme name in upper case, so a theme named "forest"
        // plays "1 FOREST" on a loop.
        backgroundAnim.state.SetAnimation(0, "1 " + clickerSystem.themeSystem[themeID].name.ToUpper(), true);
        dayNightManager.useTheme = clickerSystem.themeSystem[themeID].name;
    }

    void DisplayOriginalTheme()
    {
        // An empty useTheme means no theme is applied, so this method does nothing; clearing
        // useTheme at the end makes a second call a no-op.
        if (dayNightManager.useTheme != string.Empty)
        {
            int currentHour = System.DateTime.Now.Hour;

            // Local hours 6 to 17 play the "1 D" loop, and hours 18 to 5 play "1 N"; for example,
            // 18:30 gives "1 N".
            if (currentHour >= 6 && currentHour < 18)
            {
                backgroundAnim.state.SetAnimation(0, "1 D", true);
            }
            else if ((currentHour >= 18 && currentHour < 24) || (currentHour >= 0 && currentHour < 6))
            {
                backgroundAnim.state.SetAnimation(0, "1 N", true);
            }

            dayNightManager.useTheme = string.Empty;
        }
    }

    /// <summary>
    /// Marks the theme matching themeName as in use and every other theme as not in use, redrawing
    /// each row. If no name matches, all themes are cleared but the background is left as it was.
    /// </summary>
    public void UseTheme(string themeName)
    {
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            if (clickerSystem.themeSystem[i].name == themeName)
            {
                clickerSystem.themeSystem[i].useTheme = 1;
                DisplayThemeMenu(i);
                DisplayNewTheme(i);
            }
            else
            {
                clickerSystem.themeSystem[i].useTheme = 0;
                DisplayThemeMenu(i);
            }
        }
    }

    public void RevertTheme()
    {
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            clickerSystem.themeSystem[i].useTheme = 0;
            DisplayThemeMenu(i);
        }

        DisplayOriginalTheme();
    }

    public void UnlockThemeFeather(string themeName)
    {
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            if (clickerSystem.themeSystem[i].name == themeName)
            {
                // The cost is subtracted here without a balance test; affordability is expressed
                // only by DisplayThemeMenu enabling the button. Only this theme's row is redrawn,
                // so other rows keep their old affordability until RefreshThemeMenu runs.
                clickerSystem.playerInfo.totalEvents -= clickerSystem.themeSystem[i].unlockCostFeather;
                clickerSystem.themeSystem[i].unlockStatus = 1;
                DisplayThemeMenu(i);
                break;
            }
        }
    }

    public void UnlockThemeGem(string themeName)
    {
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            if (clickerSystem.themeSystem[i].name == themeName)
            {
                clickerSystem.playerInfo.totalGems -= clickerSystem.themeSystem[i].unlockCostGem;
                clickerSystem.themeSystem[i].unlockStatus = 1;
                DisplayThemeMenu(i);
                break;
            }
        }
    }

    /// <summary>
    /// Redraws every theme row, picking up balance changes made outside this class.
    /// </summary>
    public void RefreshThemeMenu()
    {
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++)
        {
            DisplayThemeMenu(i);
        }
    }
}
