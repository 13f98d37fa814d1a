/*
 * Builds a scene in code, wakes every object in it, then answers typed commands. Main calls Load.
 * Load clears the scene, lets Build create every object and wire the managers' fields, then sends
 * Awake to all objects and only then Start. Run reads those fields to act on one command. It goes
 * through Click when a button has to be shown and enabled first, and it renders the result with
 * Show and Status. Load must run before Run, since Run expects the fields that Build fills.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game's scripts: builds the Estuary scene in code with the data the
/// scene would hold, runs Awake then Start on every component, and turns typed commands into the
/// clicks and typed text of the screens, printing the part of the screen that changed.
/// </summary>
public class ExampleScene
{
    /// <summary>
    /// Printed once at start-up and again for any command that Run does not know; quit is handled
    /// only by Main, and Run answers it with this list.
    /// </summary>
    public const string Commands = "code TEXT, close, status, birds, feather NAME, gem NAME, theme NAME, revert, menu, new, old, grid columns N, grid rows N, quit";

    /// <summary>
    /// Filled by Build and read by Run; the GameObject fields let Run print parts of the screen
    /// without looking them up by name.
    /// </summary>
    public ClickerSystemManager clickerSystem;
    public FullModeUIManager fullModeUIManager;
    public GiftcodeManager giftcodeManager;
    public ThemeManager themeManager;
    public ViewModeThemeManager viewModeThemeManager;
    public AutoGridLayout grid;
    public GameObject hud, birdList, purchasePanel, giftcodePanel, themeMenu, viewMode, background, tutorialHint;
    /// <summary>
    /// Every GameObject made through Make, in creation order, so Load wakes ClickerSystem first and
    /// the rest in the order Build made them.
    /// </summary>
    private readonly List<GameObject> made = new List<GameObject>();

    public static void Main()
    {
        ExampleScene scene = Load();
        Console.WriteLine("Commands: " + Commands);
        string line;
        // Stops at end of input or when the trimmed line is quit; each trimmed line goes to Run
        // and its text is printed as it is.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.Write(scene.Run(line.Trim()));
        }
    }

    public static ExampleScene Load()
    {
        // Empties the scene's object list first, so GameObject.Find searches only the objects that
        // Build makes next.
        SceneManager.LoadScene("Estuary");
        ExampleScene scene = new ExampleScene();
        scene.Build();
        // Every Awake runs before any Start, so ClickerSystemManager has loaded its save and
        // worked out its rates before FullModeUIManager.Start finds it by name.
        foreach (GameObject gameObject in scene.made)
        {
            gameObject.SendMessage("Awake");
        }
        foreach (GameObject gameObject in scene.made)
        {
            gameObject.SendMessage("Start");
        }
        return scene;
    }

    /// <summary>
    /// With no parent the object stays at the root; every object is recorded in made so Load can
    /// wake it.
    /// </summary>
    private GameObject Make(string name, GameObject parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        made.Add(gameObject);
        return gameObject;
    }

    private T Make<T>(string name, GameObject parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// The Image is added before the Button, so Button.image finds it and Show can print the
    /// button's colour.
    /// </summary>
    private Button MakeButton(string name, GameObject parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<Image>();
        return gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// Writes a non-public instance field by reflection, looked up by name on the component's own
    /// type. A wrong name makes GetField return null, and the SetValue call then throws.
    /// </summary>
    private static void SetSerialized(object component, string field, object value)
    {
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    /// <summary>
    /// Every bird gets the same upgrade cost multiplier of 50 and 0.5 per level. Its unlockStatus
    /// is left at 0, so only a level of 1 or more counts it as owned in CalculateResourcePerSecond.
    /// </summary>
    private static BirdSystem Bird(string name, int level, int unlockBirdThreshold)
    {
        return new BirdSystem { birdName = name, birdIcon = new Sprite(), level = level, unlockBirdThreshold = unlockBirdThreshold, multiplierUpgradeCost = 50, multiplierPerLevel = 0.5f };
    }

    private void Build()
    {
        clickerSystem = Make<ClickerSystemManager>("ClickerSystem", null);
        // These values stand only while PlayerPrefs has no SaveData record.
        // ClickerSystemManager.Awake, sent by Load after Build, overwrites every public field that
        // a saved record names.
        clickerSystem.playerInfo = new PlayerInfo { totalResources = 5000, totalGems = 200, totalEvents = 30 };
        clickerSystem.beginnerPackage = new BundleSystem { gemReward = 100, multiplierBundle = 2 };
        clickerSystem.juniorPackage = new BundleSystem { gemReward = 300, multiplierBundle = 3 };
        clickerSystem.advancedPackage = new BundleSystem { gemReward = 1000, multiplierBundle = 5 };
        clickerSystem.masterPackage = new BundleSystem { gemReward = 3000, multiplierBundle = 10 };
        clickerSystem.eventPackage1 = new BundleSystem { gemReward = 500, multiplierBundle = 2 };
        clickerSystem.eventPackage2 = new EventPackage2 { gemReward = 500, multiplierBundle = 2 };
        clickerSystem.estuaryBirds = new[] { Bird("Heron", 1, 1), Bird("Egret", 3, 5) };
        clickerSystem.forestBirds = new[] { Bird("Hornbill", 0, 2), Bird("Woodpecker", 0, 10) };
        clickerSystem.savannaBirds = new[] { Bird("Ostrich", 0, 1), Bird("Secretary Bird", 0, 15) };
        clickerSystem.mountainBirds = new[] { Bird("Eagle", 0, 1), Bird("Condor", 0, 20) };
        // Eleven event birds, all at level 0 with a threshold of 0, so none of them adds to the
        // per-second rate.
        clickerSystem.eventBirds = Enumerable.Range(0, 11).Select(i => Bird("Event Bird " + i, 0, 0)).ToArray();
        // With no save and no package unlocked, Awake gets 9 per click from platform levels
        // 5+2+1+0=8. Heron (level 1, +2) and Egret (level 3, 2+0.5×2=3) add a bird bonus of 5, so
        // the rate is 8×(1+5)=48 per second.
        clickerSystem.estuaryPlatform = new PlatformSystem { level = 5 };
        clickerSystem.forestPlatform = new PlatformSystem { level = 2 };
        clickerSystem.savannaPlatform = new PlatformSystem { level = 1 };
        clickerSystem.mountainPlatform = new PlatformSystem { level = 0 };
        clickerSystem.unlockBirdsSystem = new UnlockBirdsSystem { curUnlockCost = 1000 };
        clickerSystem.themeSystem = new[]
        {
            new ThemeSystem { name = "snow", scene = "Estuary", unlockCostFeather = 20, unlockCostGem = 100 },
            new ThemeSystem { name = "autumn", scene = "Forest", unlockCostFeather = 50, unlockCostGem = 500 },
        };

        Make<DayNightManager>("DayNightManager", null);
        background = Make("Background");
        // Layers are made from 3 down to 1, so child index 2 of Background is Layer 1, the one
        // given to ThemeManager below.
        for (int layer = 3; layer >= 1; layer--)
        {
            Make<SkeletonAnimation>("Layer " + layer, background).state.SetAnimation(0, layer + " D", true);
        }

        GameObject screen = Make("Screen");
        hud = Make("HUD", screen);
        fullModeUIManager = Make<FullModeUIManager>("FullModeUIManager", screen);
        fullModeUIManager.totalResourcesText = Make<Text>("Resources", hud);
        fullModeUIManager.totalGemsText = Make<Text>("Gems", hud);
        birdList = Make("Bird List", screen);
        // Eight rows, one for each habitat bird that RefreshData walks, two per habitat; the event
        // birds get no row. Each row has one Cost text under its Upgrade button and one under its
        // Unlock button.
        for (int i = 0; i < 8; i++)
        {
            GameObject row = Make("Row " + i, birdList);
            row.AddComponent<Image>();
            Make<Image>("Icon", row);
            Make<Text>("Title", row);
            Make<Text>("Cost", MakeButton("Upgrade", row).gameObject);
            Make<Text>("Cost", MakeButton("Unlock", row).gameObject);
            Make("Locked Button", row);
            Make<Text>("Description", row);
            Make<Image>("Locked", row);
            Make<Text>("Condition", row);
        }
        fullModeUIManager.birdsUISystemFullMode = new BirdsUISystem { container = birdList };
        purchasePanel = Make("Purchase Panel", screen);
        fullModeUIManager.purchaseText = Make<Text>("Message", purchasePanel);
        // DisplayPurchasePanel shows this panel again, since it is the parent of purchaseText.
        purchasePanel.SetActive(false);

        giftcodePanel = Make("Giftcode Panel", screen);
        giftcodeManager = Make<GiftcodeManager>("GiftcodeManager", giftcodePanel);
        giftcodeManager.code = Make<InputField>("Code", giftcodePanel);
        giftcodeManager.output = Make<Text>("Output", giftcodePanel);

        themeManager = Make<ThemeManager>("ThemeManager", screen);
        themeManager.backgroundAnim = background.transform.GetChild(2).GetComponent<SkeletonAnimation>();
        themeMenu = Make("Theme Menu", screen);
        // The four lists hold the Use, Revert, Unlock Feather and Unlock Gem buttons. Each theme
        // adds one button to every list, so index i in each array belongs to themeSystem[i], which
        // is the index Run gets from FindIndex.
        List<Button>[] themeButtons = { new List<Button>(), new List<Button>(), new List<Button>(), new List<Button>() };
        foreach (ThemeSystem theme in clickerSystem.themeSystem)
        {
            GameObject item = Make(theme.name, themeMenu);
            themeButtons[0].Add(MakeButton("Use", item));
            themeButtons[1].Add(MakeButton("Revert", item));
            themeButtons[2].Add(MakeButton("Unlock Feather", item));
            themeButtons[3].Add(MakeButton("Unlock Gem", item));
        }
        themeManager.useThemeButton = themeButtons[0].ToArray();
        themeManager.revertThemeButton = themeButtons[1].ToArray();
        themeManager.unlockThemeFeatherButton = themeButtons[2].ToArray();
        themeManager.unlockThemeGemButton = themeButtons[3].ToArray();
        // While the menu is hidden its buttons are not active in the hierarchy, so Click refuses
        // them as not shown until the menu command opens it.
        themeMenu.SetActive(false);

        viewModeThemeManager = Make<ViewModeThemeManager>("View Mode", screen);
        viewMode = viewModeThemeManager.gameObject;
        viewModeThemeManager.changeOldThemeButton = MakeButton("Old Look", viewMode);
        Make<Image>("Active", viewModeThemeManager.changeOldThemeButton.gameObject);
        viewModeThemeManager.changeNewThemeButton = MakeButton("New Look", viewMode);
        Make<Image>("Locked", viewModeThemeManager.changeNewThemeButton.gameObject);
        Make<Image>("Active", viewModeThemeManager.changeNewThemeButton.gameObject);

        grid = Make<AutoGridLayout>("Grid", screen);
        // The grid is 600 by 400 with spacing 10 and padding 5 on every side, and starts in column
        // mode with 3 columns.
        grid.rectTransform.sizeDelta = new Vector2(600, 400);
        grid.spacing = new Vector2(10, 10);
        grid.padding = new RectOffset { left = 5, right = 5, top = 5, bottom = 5 };
        SetSerialized(grid, "m_IsColumn", true);
        SetSerialized(grid, "m_Column", 3);
        for (int i = 1; i <= 7; i++)
        {
            Make("Cell " + i, grid.gameObject);
        }

        tutorialHint = Make("Tutorial Hint", screen);
        tutorialHint.AddComponent<DisableOnStart>();
    }

    /// <summary>Carries out one typed command and returns what the screen shows after it.</summary>
    public string Run(string command)
    {
        // Splitting into at most two parts keeps the whole rest of the line as the argument,
        // spaces and all. "code AB CD" gives the argument "AB CD"; a bare word gives an empty
        // argument.
        string[] words = command.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        // Worked out for every command. The match is exact and case-sensitive, and the result is
        // -1 when no theme has the argument as its name.
        int themeID = Array.FindIndex(clickerSystem.themeSystem, theme => theme.name == argument);
        switch (words[0])
        {
            case "code":
                // The typed text goes into the input field before the claim, as a player types and
                // then presses the button.
                giftcodeManager.code.text = argument;
                giftcodeManager.DoClaimCode();
                // A code can change the counters or open the purchase panel, so all three parts
                // are printed.
                return Show(giftcodePanel) + Show(hud) + Show(purchasePanel);
            case "close":
                giftcodeManager.DoClosePanel();
                return Show(giftcodePanel);
            case "status":
                return Status();
            case "birds":
                fullModeUIManager.RefreshData();
                return Show(hud) + Show(birdList);
            case "menu":
                // Opens the menu and then has ThemeManager refresh it; the printed tree shows
                // which of its buttons that refresh left shown and enabled.
                themeMenu.SetActive(true);
                themeManager.RefreshThemeMenu();
                return Show(themeMenu);
            case "feather":
            case "gem":
            case "theme":
                if (themeID < 0)
                {
                    return "No theme " + argument + "\n";
                }
                if (words[0] == "feather")
                {
                    // Click returns null after a click, so ?? then prints the menu and the status;
                    // otherwise the refusal text is returned.
                    return Click(themeManager.unlockThemeFeatherButton[themeID], () => themeManager.UnlockThemeFeather(argument)) ?? Show(themeMenu) + Status();
                }
                if (words[0] == "gem")
                {
                    return Click(themeManager.unlockThemeGemButton[themeID], () => themeManager.UnlockThemeGem(argument)) ?? Show(themeMenu) + Status();
                }
                return Click(themeManager.useThemeButton[themeID], () => themeManager.UseTheme(argument)) ?? Show(themeMenu) + Show(background);
            case "revert":
                // Picks the first Revert button that is active in the hierarchy, so nothing is
                // found while the menu is hidden.
                Button shown = themeManager.revertThemeButton.FirstOrDefault(button => button.gameObject.activeInHierarchy);
                if (shown == null)
                {
                    return "No Revert button is shown\n";
                }
                return Click(shown, themeManager.RevertTheme) ?? Show(themeMenu) + Show(background);
            case "new":
                return Click(viewModeThemeManager.changeNewThemeButton, viewModeThemeManager.UseNewTheme) ?? Show(viewMode) + Show(background);
            case "old":
                return Click(viewModeThemeManager.changeOldThemeButton, viewModeThemeManager.UseOldTheme) ?? Show(viewMode) + Show(background);
            case "grid":
                string[] layout = argument.Split(' ');
                // Accepts exactly two words, "columns" or "rows" and then a whole number: "grid
                // columns 4" passes, while "grid rows x" and "grid 4" give the usage line.
                if (layout.Length != 2 || (layout[0] != "columns" && layout[0] != "rows") || !int.TryParse(layout[1], out int count))
                {
                    return "Use: grid columns N, or grid rows N\n";
                }
                SetSerialized(grid, "m_IsColumn", layout[0] == "columns");
                // Only the count for the chosen axis is set; the other count keeps its last value.
                SetSerialized(grid, layout[0] == "columns" ? "m_Column" : "m_Row", count);
                grid.CalculateLayoutInputHorizontal();
                // cellSize is read after the recalculation and printed with at most two decimals,
                // so 186.666 prints as 186.67.
                return string.Format(CultureInfo.InvariantCulture, "Grid cell size {0:0.##} x {1:0.##}\n", grid.cellSize.x, grid.cellSize.y);
            default:
                return "Commands: " + Commands + "\n";
        }
    }

    /// <summary>Clicks the button when it is shown and enabled; else says why nothing happened.</summary>
    private static string Click(Button button, Action onClick)
    {
        // A disabled button is reported as disabled even when it is also hidden; "not shown"
        // appears only for an enabled button whose object or a parent is inactive.
        if (!button.gameObject.activeInHierarchy || !button.enabled)
        {
            // Reads the parent's name, so every button passed here needs a parent; all buttons
            // made by Build have one.
            return button.transform.parent.name + " / " + button.name + " cannot be clicked: " + (button.enabled ? "not shown" : "disabled") + "\n";
        }
        onClick();
        return null;
    }

    private string Status()
    {
        PlayerInfo player = clickerSystem.playerInfo;
        // The names line up by index with the packages on the next line; a package is listed when
        // its unlockStatus is 1, and "none" is printed when the list is empty.
        string[] names = { "Beginner", "Junior", "Advanced", "Master", "Event1", "Event2" };
        BundleSystem[] packages = { clickerSystem.beginnerPackage, clickerSystem.juniorPackage, clickerSystem.advancedPackage, clickerSystem.masterPackage, clickerSystem.eventPackage1, clickerSystem.eventPackage2 };
        string unlocked = string.Join(", ", names.Where((name, i) => packages[i].unlockStatus == 1));
        return string.Format(CultureInfo.InvariantCulture, "Gems {0}, feathers {1}, resources {2}, per click {3}, per second {4}, packages unlocked: {5}\n",
            player.totalGems, player.totalEvents, player.totalResources, player.resourcePerClick, player.resourcePerSecond, unlocked == "" ? "none" : unlocked);
    }

    /// <summary>One line per object: its name, then what its components show; hidden objects are
    /// named as hidden and their children left out.</summary>
    public static string Show(GameObject gameObject, string indent = "")
    {
        string line = indent + gameObject.name;
        // Only the object's own flag is checked; a hidden object's children are not printed at
        // all.
        if (!gameObject.activeSelf)
        {
            return line + " (hidden)\n";
        }
        Text text = gameObject.GetComponent<Text>();
        if (text != null)
        {
            // Newlines in the text become " | " so that each object stays on one output line.
            line += ": \"" + text.text.Replace("\n", " | ") + "\"" + (text.enabled ? "" : " (off)");
        }
        InputField input = gameObject.GetComponent<InputField>();
        if (input != null)
        {
            line += ": [" + input.text + "]";
        }
        Image image = gameObject.GetComponent<Image>();
        if (image != null)
        {
            line += " " + ColorName(image.color) + (image.enabled ? "" : " (off)");
        }
        Button button = gameObject.GetComponent<Button>();
        if (button != null)
        {
            line += button.enabled ? " enabled" : " disabled";
        }
        SkeletonAnimation animation = gameObject.GetComponent<SkeletonAnimation>();
        if (animation != null)
        {
            // When nothing was set on track 0, GetCurrent gives null and the quotes are printed
            // empty.
            line += " plays \"" + animation.state.GetCurrent(0)?.Animation.Name + "\"";
        }
        line += "\n";
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            // Each level of children is indented two more spaces than its parent.
            line += Show(gameObject.transform.GetChild(i).gameObject, indent + "  ");
        }
        return line;
    }

    private static string ColorName(Color color)
    {
        // Each channel is scaled to 0–255, rounded, and written as two hex digits in the order r,
        // g, b, a. Color.gray gives 0.5×255=127.5, which Math.Round rounds to the even 128, or 80,
        // so it prints as grey.
        string hex = string.Concat(new[] { color.r, color.g, color.b, color.a }.Select(channel => ((int)Math.Round(channel * 255)).ToString("X2")));
        switch (hex)
        {
            case "00AAFFFF": return "blue";
            case "00BF9AFF": return "green";
            case "808080FF": return "grey";
            case "FFFFFFFF": return "white";
            default: return "#" + hex;
        }
    }
}
