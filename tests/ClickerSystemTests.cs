using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ClickerSystemTests
{
    private static BirdSystem Bird(int level, int unlockStatus = 0)
    {
        return new BirdSystem { level = level, unlockStatus = unlockStatus, multiplierPerLevel = 0.5f };
    }

    private static ClickerSystemManager Manager()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Estuary");
        ClickerSystemManager clicker = new GameObject("ClickerSystem").AddComponent<ClickerSystemManager>();
        clicker.playerInfo = new PlayerInfo();
        clicker.beginnerPackage = new BundleSystem { multiplierBundle = 2 };
        clicker.juniorPackage = new BundleSystem { multiplierBundle = 3 };
        clicker.advancedPackage = new BundleSystem();
        clicker.masterPackage = new BundleSystem();
        clicker.eventPackage1 = new BundleSystem();
        clicker.eventPackage2 = new EventPackage2();
        clicker.estuaryBirds = new[] { Bird(1), Bird(3) };
        clicker.forestBirds = new[] { Bird(0) };
        clicker.savannaBirds = new BirdSystem[0];
        clicker.mountainBirds = new BirdSystem[0];
        clicker.eventBirds = new[] { Bird(0) };
        clicker.estuaryPlatform = new PlatformSystem { level = 5 };
        clicker.forestPlatform = new PlatformSystem { level = 2 };
        clicker.savannaPlatform = new PlatformSystem { level = 1 };
        clicker.mountainPlatform = new PlatformSystem();
        return clicker;
    }

    [Fact]
    public void RatesFollowPlatformsOwnedBirdsAndUnlockedPackages()
    {
        ClickerSystemManager clicker = Manager();
        clicker.CalculateResourcePerClick();
        clicker.CalculateResourcePerSecond();
        // 8 platform levels; birds at level 1 and 3 add 2 and 3.
        Assert.Equal(9, clicker.playerInfo.resourcePerClick);
        Assert.Equal(8 * (1 + 5), clicker.playerInfo.resourcePerSecond);

        clicker.juniorPackage.unlockStatus = 1;
        clicker.eventBirds[0].unlockStatus = 1;
        clicker.CalculateResourcePerClick();
        clicker.CalculateResourcePerSecond();
        Assert.Equal(9 * 3, clicker.playerInfo.resourcePerClick);
        Assert.Equal(8 * (1 + 7) * 3, clicker.playerInfo.resourcePerSecond);
    }

    [Theory]
    [InlineData(950.7, "950")]
    [InlineData(1500, "1.5K")]
    [InlineData(7e12, "7T")]
    [InlineData(2e15, "2000T")]
    public void ConvertBigNumberSteps(double number, string shown)
    {
        Assert.Equal(shown, Manager().ConvertBigNumber(number));
    }
}
