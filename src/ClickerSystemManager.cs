using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Holds the player's progress (resources, birds, platforms, packages, themes), works out the
/// production rates from it, and saves it to PlayerPrefs as one record.
/// </summary>
public class ClickerSystemManager : MonoBehaviour
{
    public PlayerInfo playerInfo;

    public BundleSystem beginnerPackage;
    public BundleSystem juniorPackage;
    public BundleSystem advancedPackage;
    public BundleSystem masterPackage;
    public BundleSystem eventPackage1;
    public EventPackage2 eventPackage2;

    public BirdSystem[] estuaryBirds;
    public BirdSystem[] forestBirds;
    public BirdSystem[] savannaBirds;
    public BirdSystem[] mountainBirds;
    public BirdSystem[] eventBirds;

    public PlatformSystem estuaryPlatform;
    public PlatformSystem forestPlatform;
    public PlatformSystem savannaPlatform;
    public PlatformSystem mountainPlatform;

    public UnlockBirdsSystem unlockBirdsSystem;
    public ThemeSystem[] themeSystem;

    private static readonly string[] bigNumberSuffixes = { "", "K", "M", "B", "T" };

    void Awake()
    {
        if (PlayerPrefs.HasKey("SaveData"))
        {
            JsonUtility.FromJsonOverwrite(Encryption.DecodeBase64(PlayerPrefs.GetString("SaveData")), this);
        }

        CalculateResourcePerClick();
        CalculateResourcePerSecond();
    }

    /// <summary>
    /// One resource per click, plus one per platform level, times the unlocked packages'
    /// multipliers.
    /// </summary>
    public void CalculateResourcePerClick()
    {
        playerInfo.resourcePerClick = (1 + TotalPlatformLevel()) * PackageMultiplier();
    }

    /// <summary>
    /// The platform levels, times one plus the bonus of every owned bird, times the unlocked
    /// packages' multipliers. An owned bird adds 2 at level 1 and multiplierPerLevel for each level
    /// above it, as its row in the bird list says.
    /// </summary>
    public void CalculateResourcePerSecond()
    {
        double birdBonus = 0;
        foreach (BirdSystem[] birds in new[] { estuaryBirds, forestBirds, savannaBirds, mountainBirds, eventBirds })
        {
            foreach (BirdSystem bird in birds)
            {
                if (bird.level >= 1 || bird.unlockStatus == 1)
                {
                    birdBonus += 2f + bird.multiplierPerLevel * (Math.Max(bird.level, 1) - 1);
                }
            }
        }

        playerInfo.resourcePerSecond = TotalPlatformLevel() * (1 + birdBonus) * PackageMultiplier();
    }

    private int TotalPlatformLevel()
    {
        return estuaryPlatform.level + forestPlatform.level + savannaPlatform.level + mountainPlatform.level;
    }

    private double PackageMultiplier()
    {
        double multiplier = 1;
        foreach (BundleSystem package in new[] { beginnerPackage, juniorPackage, advancedPackage, masterPackage, eventPackage1, eventPackage2 })
        {
            if (package.unlockStatus == 1)
            {
                multiplier *= package.multiplierBundle;
            }
        }
        return multiplier;
    }

    public void SaveData()
    {
        PlayerPrefs.SetString("SaveData", Encryption.EncodeBase64(JsonUtility.ToJson(this)));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The whole number under 1,000; from there on, steps of a thousand with K, M, B or T and at
    /// most two decimals: 1500 is "1.5K", 2e15 is "2000T".
    /// </summary>
    public string ConvertBigNumber(double number)
    {
        int step = 0;
        while (number >= 1000 && step < bigNumberSuffixes.Length - 1)
        {
            number /= 1000;
            step++;
        }

        if (step == 0)
        {
            return Math.Floor(number).ToString(CultureInfo.InvariantCulture);
        }
        return number.ToString("0.##", CultureInfo.InvariantCulture) + bigNumberSuffixes[step];
    }
}
