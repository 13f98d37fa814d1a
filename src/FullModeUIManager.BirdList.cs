/*
 * Refreshes one row of the full-mode bird list to match one bird from one of four platform lists
 * held by clickerSystem. The caller picks the row by its child index under the container. It picks
 * the bird by its index in the list for the chosen platform. The platform string decides which
 * list is read and which platform level gates the bird. Each row ends in one of three states:
 * locked behind a platform level, ready to unlock at the shared unlock cost, or owned and
 * upgradable. Button availability also depends on totalResources and the isUnlockingBird flag as
 * they stand at the time of the call, and the computed upgrade cost is written back into the
 * bird's data.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class FullModeUIManager : MonoBehaviour
{
/// <summary>
/// Looks up the row under container by indexChild and the bird by idBird, then writes the row's
/// name, icon, title, colours, button visibility and texts. Both indices must be in range, because
/// GetChild throws on a missing child index and indexing the bird list throws too. A platform value
/// other than the four exact, case-sensitive strings "Estuary", "Forest", "Savanna" and "Mountain"
/// matches no branch, so the row is left unchanged except for its tag.
/// </summary>
private void DisplayBirds(string platform, int indexChild, int idBird)
    {
        // The tag is built from the platform, so "Forest" gives "ForestBird". Unity accepts only
        // tags declared in the project's tag list, so each platform passed here needs a matching
        // "<Platform>Bird" tag. The tag is assigned before any platform comparison.
        birdsUISystemFullMode.container.transform.GetChild(indexChild).tag = platform + "Bird";

        // Each platform branch repeats the same three-state layout. Only the bird list, the
        // platform whose level gates it and the wording of the condition text differ.
        if (platform == "Estuary")
        {
            // The object name joins the row index and the bird name, so row 3 holding a bird named
            // Crane becomes "3_Crane".
            birdsUISystemFullMode.container.transform.GetChild(indexChild).name = indexChild + "_" + clickerSystem.estuaryBirds[idBird].birdName;
            // Children are found by exact name: "Icon", "Title", "Upgrade", "Unlock", "Locked
            // Button", "Locked", "Condition", "Description" and the "Cost" child under Upgrade and
            // Unlock. Renaming any of them in the row layout makes Find return null, and the
            // GetComponent call that follows then throws.
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().sprite = clickerSystem.estuaryBirds[idBird].birdIcon;
            // The title shows the name and the level, for example "Crane LV. 4". The locked branch
            // below overwrites it.
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = clickerSystem.estuaryBirds[idBird].birdName + " LV. " + clickerSystem.estuaryBirds[idBird].level;

            // The bird is available once the estuary platform's level reaches the bird's
            // threshold. Equality counts, so a threshold of 5 is met at platform level 5.
            if (clickerSystem.estuaryPlatform.level >= clickerSystem.estuaryBirds[idBird].unlockBirdThreshold)
            {
                // Level 0 marks a bird that is available but not yet owned, so the row offers
                // Unlock instead of Upgrade.
                if (clickerSystem.estuaryBirds[idBird].level == 0)
                {
                    // 200 / 255f divides an integer by a float, which gives an alpha of about
                    // 0.78. Written as 200 / 255 it would be integer division and yield 0, a fully
                    // transparent background. The dark background and grey icon are the same ones
                    // the locked state uses.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                    // Exactly one of Upgrade, Unlock and Locked Button is left active in each
                    // state. All three are set on every call because the row keeps whatever state
                    // the previous call left on it.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);
                    // Every bird uses the single curUnlockCost from unlockBirdsSystem, so the
                    // price shown does not depend on idBird or on the platform. The number is
                    // formatted through clickerSystem.ConvertBigNumber.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.unlockBirdsSystem.curUnlockCost);

                    // The unlock button is live only if the player can pay and isUnlockingBird is
                    // false. A cost exactly equal to totalResources counts as affordable. While
                    // isUnlockingBird is set, any row redrawn shows its unlock or upgrade button
                    // greyed out, even when the player can afford it.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.unlockBirdsSystem.curUnlockCost && !isUnlockingBird)
                    {
                        // The colour (0, 170/255, 1) marks an unlock the player can take. In the
                        // else branch, disabling the Button component stops it from reacting to
                        // clicks, and the grey tint shows that state.
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = new Color(0, 170 / 255f, 1);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        // This branch is reached either because resources are short or because an
                        // unlock is in progress. Both cases look the same on screen.
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = false;
                    }
                }
                else
                {
                    // Owned birds get a lighter background, with alpha 100/255 or about 0.39, and
                    // a full-colour icon instead of the grey one.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 100 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.white;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);

                    // The upgrade cost scales the shared unlock cost by multiplierUpgradeCost
                    // times the current level, read as a percentage. With curUnlockCost 1000,
                    // multiplierUpgradeCost 50 and level 3, the cost is 1000 * 150 / 100 = 1500.
                    // The price grows linearly with level. The result is stored in the bird's
                    // curUpgradeCost, so this display call also changes bird data that other code
                    // reading that field will see.
                    clickerSystem.estuaryBirds[idBird].curUpgradeCost = clickerSystem.unlockBirdsSystem.curUnlockCost * (clickerSystem.estuaryBirds[idBird].multiplierUpgradeCost * clickerSystem.estuaryBirds[idBird].level) / 100d;
                    // The label shows the value just stored, so the displayed price and the stored
                    // price agree after each call.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.estuaryBirds[idBird].curUpgradeCost);

                    // Affordability is checked against the freshly computed cost, so this
                    // comparison must stay after the assignment above.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.estuaryBirds[idBird].curUpgradeCost && !isUnlockingBird)
                    {
                        // The teal colour (0, 191/255, 154/255) marks an upgrade the player can
                        // take now.
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = new Color(0, 191 / 255f, 154 / 255f);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = false;
                    }
                    // The Description text is switched on only in this owned state. The unlock and
                    // locked branches do not set it.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().enabled = true;

                    // The bonus is (2 + multiplierPerLevel * (level - 1)) * 100 percent. With
                    // multiplierPerLevel 0.5 at level 3 that is (2 + 1) * 100 = 300%. At level 1
                    // the formula gives 2 * 100, which matches the fixed 200% text in the else
                    // branch.
                    if (clickerSystem.estuaryBirds[idBird].level > 1)
                    {
                        // The percentage is a float joined into the string. A result that is not a
                        // whole number, such as 212.5 from multiplierPerLevel 0.125 at level 2, is
                        // printed with its decimals.
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by " + (2f + clickerSystem.estuaryBirds[idBird].multiplierPerLevel * (clickerSystem.estuaryBirds[idBird].level - 1)) * 100f + "%";
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by 200%";
                    }
                }

                // With the threshold met, the lock overlay and the condition text are hidden for
                // both the unlock state and the owned state.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = false;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = false;
            }
            else
            {
                // Below the threshold the row uses the same dark background and grey icon as the
                // unlock state. Only Locked Button is active, so neither unlock nor upgrade can be
                // pressed.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                // This replaces the "name LV. n" title set above, so a locked bird shows no level.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = "LOCKED " + clickerSystem.estuaryBirds[idBird].birdName;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(true);
                // The condition names the required platform level, so a threshold of 10 gives
                // "Reach Lv. 10 Estuary Platform.". The platform word is written out in each
                // branch.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().text = "Reach Lv. " + clickerSystem.estuaryBirds[idBird].unlockBirdThreshold + " Estuary Platform.";
                // The overlay and condition are turned on here and off in the threshold-met
                // branch, so their visibility follows the comparison made on this call.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = true;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = true;
            }
        }
        else if (platform == "Forest")
        {
            // This branch repeats the Estuary steps using forestBirds and forestPlatform. A change
            // to the layout or the formulas in one branch has to be made in all four for rows to
            // behave alike.
            birdsUISystemFullMode.container.transform.GetChild(indexChild).name = indexChild + "_" + clickerSystem.forestBirds[idBird].birdName;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().sprite = clickerSystem.forestBirds[idBird].birdIcon;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = clickerSystem.forestBirds[idBird].birdName + " LV. " + clickerSystem.forestBirds[idBird].level;

            // Only forestPlatform.level is compared here. The levels of the other platforms have
            // no effect on whether a forest bird is locked.
            if (clickerSystem.forestPlatform.level >= clickerSystem.forestBirds[idBird].unlockBirdThreshold)
            {
                // As with Estuary, level 0 means available but not owned, and that bird gets the
                // Unlock button.
                if (clickerSystem.forestBirds[idBird].level == 0)
                {
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);
                    // This is the same shared unlock price the other platforms show, so a change
                    // to curUnlockCost moves the unlock price in every branch.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.unlockBirdsSystem.curUnlockCost);

                    // This is the same gate as the estuary one: enough resources and no unlock
                    // pending.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.unlockBirdsSystem.curUnlockCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = new Color(0, 170 / 255f, 1);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = false;
                    }
                }
                else
                {
                    // The owned-state look (lighter background, white icon, Upgrade shown) matches
                    // the other branches.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 100 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.white;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);

                    // For example, at level 1 with curUnlockCost 2000 and multiplierUpgradeCost
                    // 20, the cost is 2000 * 20 / 100 = 400. A multiplierUpgradeCost of 0 makes
                    // the cost 0, so the check below passes for any non-negative totalResources
                    // while no unlock is pending.
                    clickerSystem.forestBirds[idBird].curUpgradeCost = clickerSystem.unlockBirdsSystem.curUnlockCost * (clickerSystem.forestBirds[idBird].multiplierUpgradeCost * clickerSystem.forestBirds[idBird].level) / 100d;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.forestBirds[idBird].curUpgradeCost);
                    
                    // The check uses the cost just written into forestBirds, so it must stay below
                    // that assignment.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.forestBirds[idBird].curUpgradeCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = new Color(0, 191 / 255f, 154 / 255f);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = false;
                    }
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().enabled = true;

                    // Only levels above 1 use multiplierPerLevel. For example, 0.25 at level 5
                    // gives (2 + 0.25 * 4) * 100 = 300%.
                    if (clickerSystem.forestBirds[idBird].level > 1)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by " + (2f + clickerSystem.forestBirds[idBird].multiplierPerLevel * (clickerSystem.forestBirds[idBird].level - 1)) * 100f + "%";
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by 200%";
                    }
                }

                // The overlay and condition text are hidden whenever the forest threshold is met,
                // whatever the bird's level.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = false;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = false;
            }
            else
            {
                birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                // The "LOCKED" prefix replaces the level title for forest birds in the same way.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = "LOCKED " + clickerSystem.forestBirds[idBird].birdName;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(true);
                // Only the platform word in this text differs from the other branches' condition
                // texts.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().text = "Reach Lv. " + clickerSystem.forestBirds[idBird].unlockBirdThreshold + " Forest Platform.";
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = true;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = true;
            }
        }
        else if (platform == "Savanna")
        {
            // Savanna version of the same steps, reading savannaBirds and gated by
            // savannaPlatform.level.
            birdsUISystemFullMode.container.transform.GetChild(indexChild).name = indexChild + "_" + clickerSystem.savannaBirds[idBird].birdName;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().sprite = clickerSystem.savannaBirds[idBird].birdIcon;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = clickerSystem.savannaBirds[idBird].birdName + " LV. " + clickerSystem.savannaBirds[idBird].level;

            // A savanna bird with threshold 0 is available at any non-negative platform level.
            if (clickerSystem.savannaPlatform.level >= clickerSystem.savannaBirds[idBird].unlockBirdThreshold)
            {
                // At level 0 the savanna bird takes the unlock path and shows the shared unlock
                // price.
                if (clickerSystem.savannaBirds[idBird].level == 0)
                {
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);
                    // As in the other branches, the price text comes from ConvertBigNumber, the
                    // same formatter used for upgrade costs.
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.unlockBirdsSystem.curUnlockCost);

                    // The gate combines the player's total resources with the isUnlockingBird
                    // field of this class.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.unlockBirdsSystem.curUnlockCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = new Color(0, 170 / 255f, 1);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = false;
                    }
                }
                else
                {
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 100 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.white;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);

                    // Level 0 takes the unlock branch, so at the lowest owned level, 1, this
                    // yields curUnlockCost * multiplierUpgradeCost / 100. For example, 800 * 25 /
                    // 100 = 200.
                    clickerSystem.savannaBirds[idBird].curUpgradeCost = clickerSystem.unlockBirdsSystem.curUnlockCost * (clickerSystem.savannaBirds[idBird].multiplierUpgradeCost * clickerSystem.savannaBirds[idBird].level) / 100d;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.savannaBirds[idBird].curUpgradeCost);
                    
                    // An upgrade costing exactly the player's totalResources is enabled, because
                    // the comparison is greater-or-equal.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.savannaBirds[idBird].curUpgradeCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = new Color(0, 191 / 255f, 154 / 255f);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = false;
                    }
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().enabled = true;

                    // The bonus text for savanna birds follows the same formula and the same fixed
                    // 200% at level 1.
                    if (clickerSystem.savannaBirds[idBird].level > 1)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by " + (2f + clickerSystem.savannaBirds[idBird].multiplierPerLevel * (clickerSystem.savannaBirds[idBird].level - 1)) * 100f + "%";
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by 200%";
                    }
                }

                // These two are disabled only in the threshold-met branch and enabled only in the
                // locked branch below.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = false;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = false;
            }
            else
            {
                // The locked savanna row looks the same as the locked rows of the other platforms.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = "LOCKED " + clickerSystem.savannaBirds[idBird].birdName;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(true);
                // The savanna condition text, for example "Reach Lv. 8 Savanna Platform." for a
                // threshold of 8.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().text = "Reach Lv. " + clickerSystem.savannaBirds[idBird].unlockBirdThreshold + " Savanna Platform.";
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = true;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = true;
            }
        }
        else if (platform == "Mountain")
        {
            // The last branch, for mountainBirds gated by mountainPlatform.level. If no branch
            // matches, only the tag set at the top has changed.
            birdsUISystemFullMode.container.transform.GetChild(indexChild).name = indexChild + "_" + clickerSystem.mountainBirds[idBird].birdName;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().sprite = clickerSystem.mountainBirds[idBird].birdIcon;
            birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = clickerSystem.mountainBirds[idBird].birdName + " LV. " + clickerSystem.mountainBirds[idBird].level;

            // The threshold comparison is inclusive here as well.
            if (clickerSystem.mountainPlatform.level >= clickerSystem.mountainBirds[idBird].unlockBirdThreshold)
            {
                // A mountain bird at level 0 shows Unlock and hides Upgrade.
                if (clickerSystem.mountainBirds[idBird].level == 0)
                {
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.unlockBirdsSystem.curUnlockCost);

                    // The unlock gate is the same as in the other branches, so one pending unlock
                    // greys out the Unlock button of every row drawn meanwhile.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.unlockBirdsSystem.curUnlockCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = new Color(0, 170 / 255f, 1);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").GetComponent<Button>().enabled = false;
                    }
                }
                else
                {
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 100 / 255f);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.white;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(true);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(false);

                    // For example, curUnlockCost 500, multiplierUpgradeCost 40 and level 5 give
                    // 500 * 200 / 100 = 1000, stored in the mountain bird's curUpgradeCost.
                    clickerSystem.mountainBirds[idBird].curUpgradeCost = clickerSystem.unlockBirdsSystem.curUnlockCost * (clickerSystem.mountainBirds[idBird].multiplierUpgradeCost * clickerSystem.mountainBirds[idBird].level) / 100d;
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").transform.Find("Cost").GetComponent<Text>().text = clickerSystem.ConvertBigNumber(clickerSystem.mountainBirds[idBird].curUpgradeCost);
                    
                    // This comparison reads the mountain bird's stored cost, so it depends on the
                    // assignment just above.
                    if (clickerSystem.playerInfo.totalResources >= clickerSystem.mountainBirds[idBird].curUpgradeCost && !isUnlockingBird)
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = new Color(0, 191 / 255f, 154 / 255f);
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Image>().color = Color.gray;
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").GetComponent<Button>().enabled = false;
                    }
                    birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().enabled = true;

                    if (clickerSystem.mountainBirds[idBird].level > 1)
                    {
                        // For example, multiplierPerLevel 1 at level 4 gives (2 + 3) * 100 = 500%.
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by " + (2f + clickerSystem.mountainBirds[idBird].multiplierPerLevel * (clickerSystem.mountainBirds[idBird].level - 1)) * 100f + "%";
                    }
                    else
                    {
                        birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Description").GetComponent<Text>().text = "Increase total resource production by 200%";
                    }
                }

                // The overlay and condition text are hidden once mountainPlatform.level reaches
                // the bird's threshold.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = false;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = false;
            }
            else
            {
                birdsUISystemFullMode.container.transform.GetChild(indexChild).GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Icon").GetComponent<Image>().color = Color.gray;
                // This replaces the level title with "LOCKED" followed by the mountain bird's
                // name.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Title").GetComponent<Text>().text = "LOCKED " + clickerSystem.mountainBirds[idBird].birdName;
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Upgrade").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Unlock").gameObject.SetActive(false);
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked Button").gameObject.SetActive(true);
                // The mountain condition text, for example "Reach Lv. 15 Mountain Platform." for a
                // threshold of 15.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().text = "Reach Lv. " + clickerSystem.mountainBirds[idBird].unlockBirdThreshold + " Mountain Platform.";
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Locked").GetComponent<Image>().enabled = true;
                // This makes the condition text visible last, after its wording has been set
                // above.
                birdsUISystemFullMode.container.transform.GetChild(indexChild).transform.Find("Condition").GetComponent<Text>().enabled = true;
            }
        }
    }

}
