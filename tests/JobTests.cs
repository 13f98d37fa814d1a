/*
 * Drives the example scene through text commands sent to Run, then checks the returned text and
 * the player's state. The areas covered are gift codes, saving between loads, bird list rows, the
 * theme shop, view mode, grid cell sizing and hiding on start. Each test begins from
 * ClickerSystemTests.Fresh. Saving is checked by loading a second scene without wiping the stored
 * preferences.
 */
using System;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Holds "D" from 6:00 up to but not including 18:00 local time, and "N" otherwise. It is read
    /// once, and the default background animations end with this letter.
    /// </summary>
    private static readonly string Look = DateTime.Now.Hour >= 6 && DateTime.Now.Hour < 18 ? "D" : "N";

    [Fact]
    public void GiftCodes()
    {
        ExampleScene scene = ClickerSystemTests.Fresh();
        Assert.Contains("Please fill in the code", scene.Run("code"));
        Assert.Contains("Please fill valid code", scene.Run("code NOPE"));
        Assert.Contains("Claim success", scene.Run("code 100GIBLOO6"));
        Assert.Equal(300, scene.clickerSystem.playerInfo.totalGems);
        // Claiming a code a second time is refused and leaves the gem count unchanged.
        Assert.Contains("Code has been claimed", scene.Run("code 100GIBLOO6"));
        Assert.Equal(300, scene.clickerSystem.playerInfo.totalGems);

        // This one code adds 500 gems (300 to 800), unlocks eventPackage1 and event bird 10, and
        // doubles both rates: per click 9 to 18, per second 8 * 8 * 2 = 128.
        string shown = scene.Run("code EVENT2S9K4");
        Assert.Contains("Event1 package purchased", shown);
        Assert.Equal(800, scene.clickerSystem.playerInfo.totalGems);
        Assert.Equal(1, scene.clickerSystem.eventPackage1.unlockStatus);
        Assert.Equal(1, scene.clickerSystem.eventBirds[10].unlockStatus);
        Assert.Equal(18, scene.clickerSystem.playerInfo.resourcePerClick);
        Assert.Equal(8 * (1 + 7) * 2, scene.clickerSystem.playerInfo.resourcePerSecond);

        Assert.Equal("Giftcode Panel (hidden)\n", scene.Run("close"));
    }

    [Fact]
    public void ProgressIsSavedForTheNextRun()
    {
        ClickerSystemTests.Fresh().Run("code JUNIORXHM8");
        // Loaded without Fresh, so it reads what the run above saved.
        ExampleScene next = ExampleScene.Load();
        Assert.Contains("Code has been claimed", next.Run("code JUNIORXHM8"));
        Assert.Equal(500, next.clickerSystem.playerInfo.totalGems);
        Assert.Contains("packages unlocked: Junior", next.Run("status"));
    }

    [Fact]
    public void BirdListShowsLockedUnlockableAndOwnedRows()
    {
        string shown = ClickerSystemTests.Fresh().Run("birds");
        Assert.Contains("Title: \"LOCKED Woodpecker\"", shown);
        Assert.Contains("Condition: \"Reach Lv. 10 Forest Platform.\"", shown);
        // An unlockable row hides Upgrade and offers a blue Unlock. An owned row instead shows a
        // green Upgrade.
        Assert.Contains("Title: \"Hornbill LV. 0\"\n    Upgrade (hidden)\n    Unlock blue enabled\n      Cost: \"1K\"", shown);
        Assert.Contains("Title: \"Egret LV. 3\"\n    Upgrade green enabled\n      Cost: \"1.5K\"", shown);
        Assert.Contains("Increase total resource production by 300%", shown);
        Assert.Contains("Increase total resource production by 200%", shown);

        // A row shown unlockable before shows the lock again once the habitat falls below it.
        ExampleScene scene = ClickerSystemTests.Fresh();
        scene.Run("birds");
        // Drops the forest platform below the Lv. 2 that this row requires.
        scene.clickerSystem.forestPlatform.level = 0;
        Assert.Contains("Locked white\n    Condition: \"Reach Lv. 2 Forest Platform.\"\n", scene.Run("birds"));
    }

    [Fact]
    public void BirdRowButtonsTurnGreyWhenUnaffordableOrWhileUnlocking()
    {
        ExampleScene scene = ClickerSystemTests.Fresh();
        // With 999 resources, the 500 upgrade is affordable, while the 1.5K upgrade and the 1K
        // unlock are not.
        scene.clickerSystem.playerInfo.totalResources = 999;
        string shown = scene.Run("birds");
        Assert.Contains("Upgrade green enabled\n      Cost: \"500\"", shown);
        Assert.Contains("Upgrade grey disabled\n      Cost: \"1.5K\"", shown);
        Assert.Contains("Unlock grey disabled\n      Cost: \"1K\"", shown);

        scene.clickerSystem.playerInfo.totalResources = 1e6;
        // Even with ample resources, every row button is disabled while a bird unlock is in
        // progress.
        scene.fullModeUIManager.isUnlockingBird = true;
        shown = scene.Run("birds");
        Assert.DoesNotContain("enabled", shown);
    }

    [Fact]
    public void ThemeShop()
    {
        ExampleScene scene = ClickerSystemTests.Fresh();
        // Theme buttons cannot be clicked until the menu has been shown.
        Assert.Contains("cannot be clicked: not shown", scene.Run("feather snow"));
        string menu = scene.Run("menu");
        Assert.Contains("snow\n    Use (hidden)\n    Revert (hidden)\n    Unlock Feather blue enabled\n    Unlock Gem blue enabled", menu);
        Assert.Contains("autumn\n    Use (hidden)\n    Revert (hidden)\n    Unlock Feather grey disabled\n    Unlock Gem grey disabled", menu);
        Assert.Contains("cannot be clicked: disabled", scene.Run("gem autumn"));
        Assert.Contains("snow\n    Use white enabled", scene.Run("feather snow"));
        Assert.Equal(10, scene.clickerSystem.playerInfo.totalEvents);
        scene.Run("gem snow");
        Assert.Equal(200, scene.clickerSystem.playerInfo.totalGems);

        Assert.Contains("Layer 1 plays \"1 SNOW\"", scene.Run("theme snow"));
        // Reverting plays the day or night look again and sets useTheme back to 0.
        Assert.Contains("Layer 1 plays \"1 " + Look + "\"", scene.Run("revert"));
        Assert.Equal(0, scene.clickerSystem.themeSystem[0].useTheme);

        // A theme in use is shown again at the next start.
        scene.Run("theme snow");
        // Saving is done explicitly before the next load, which plays the theme in use at start.
        scene.clickerSystem.SaveData();
        Assert.Contains("Layer 1 plays \"1 SNOW\"", ExampleScene.Show(ExampleScene.Load().background));
    }

    [Fact]
    public void ViewModeThemeNeedsTheSceneThemeUnlocked()
    {
        ExampleScene scene = ClickerSystemTests.Fresh();
        // New Look stays disabled until the snow theme is unlocked.
        Assert.Contains("New Look cannot be clicked: disabled", scene.Run("new"));
        Assert.Contains("New Look grey disabled\n    Locked white\n", ExampleScene.Show(scene.viewMode));

        scene.Run("menu");
        scene.Run("gem snow");
        scene.Run("old");
        // The new look plays all three layers in the unlocked theme, and old brings back the day
        // or night look.
        Assert.Contains("Layer 3 plays \"3 SNOW\"\n  Layer 2 plays \"2 SNOW\"\n  Layer 1 plays \"1 SNOW\"", scene.Run("new"));
        Assert.Contains("Layer 3 plays \"3 " + Look + "\"\n  Layer 2 plays \"2 " + Look + "\"\n  Layer 1 plays \"1 " + Look + "\"", scene.Run("old"));
    }

    [Fact]
    public void GridCellsFillTheRect()
    {
        ExampleScene scene = ClickerSystemTests.Fresh();
        // 600 x 400, spacing 10, padding 5 each side, seven cells.
        Assert.Equal("Grid cell size 190 x 123.33\n", scene.Run("grid columns 3"));
        Assert.Equal("Grid cell size 140 x 190\n", scene.Run("grid rows 2"));
        // Zero rows puts all seven cells in one row, so width is (600 - 10 - 60) / 7 = 75.71.
        Assert.Equal("Grid cell size 75.71 x 390\n", scene.Run("grid rows 0"));

        // An empty grid still gets one row or one column.
        while (scene.grid.transform.childCount > 0)
        {
            // Detaching every child leaves the grid with no cells.
            scene.grid.transform.GetChild(0).SetParent(null);
        }
        // With no cells, three columns still get one full-height row of 390, and two rows still
        // get one full-width column of 590.
        Assert.Equal("Grid cell size 190 x 390\n", scene.Run("grid columns 3"));
        Assert.Equal("Grid cell size 590 x 190\n", scene.Run("grid rows 2"));
    }

    [Fact]
    public void DisableOnStartHidesItsObject()
    {
        // The tutorial hint is inactive right after loading.
        Assert.False(ClickerSystemTests.Fresh().tutorialHint.activeSelf);
    }
}
