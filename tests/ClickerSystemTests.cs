/*
 * Checks that click and per-second rates follow the scene's platforms, owned birds and unlocked
 * packages, and how big numbers are shortened for display. Every test starts from a scene loaded
 * after wiping stored preferences, so tests share that global store and run one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ClickerSystemTests
{
    /// <summary>
    /// Clears PlayerPrefs before loading, so no progress saved by an earlier test carries into the
    /// new scene; JobTests starts from here too.
    /// </summary>
    public static ExampleScene Fresh()
    {
        PlayerPrefs.DeleteAll();
        return ExampleScene.Load();
    }

    [Fact]
    public void RatesFollowPlatformsOwnedBirdsAndUnlockedPackages()
    {
        ClickerSystemManager clicker = Fresh().clickerSystem;
        // 8 platform levels; the birds at level 1 and 3 add 2 and 3.
        Assert.Equal(9, clicker.playerInfo.resourcePerClick);
        Assert.Equal(8 * (1 + 5), clicker.playerInfo.resourcePerSecond);

        // Changing unlock flags does not update the rates until both Calculate methods run. Per
        // second then goes from 8 * 6 = 48 to 8 * 8 * 3 = 192.
        clicker.juniorPackage.unlockStatus = 1;
        clicker.eventBirds[0].unlockStatus = 1;
        clicker.CalculateResourcePerClick();
        clicker.CalculateResourcePerSecond();
        Assert.Equal(9 * 3, clicker.playerInfo.resourcePerClick);
        Assert.Equal(8 * (1 + 7) * 3, clicker.playerInfo.resourcePerSecond);
    }

    /// <summary>
    /// The cases show that digits are cut rather than rounded (950.7 gives 950) and that T is the
    /// largest suffix (2e15 gives 2000T).
    /// </summary>
    [Theory]
    [InlineData(950.7, "950")]
    [InlineData(1500, "1.5K")]
    [InlineData(7e12, "7T")]
    [InlineData(2e15, "2000T")]
    public void ConvertBigNumberSteps(double number, string shown)
    {
        Assert.Equal(shown, Fresh().clickerSystem.ConvertBigNumber(number));
    }
}
