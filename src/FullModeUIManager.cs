using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The full-mode screen: the resource and gem counters, the purchase panel and the bird list, whose
/// rows DisplayBirds (FullModeUIManager.BirdList.cs) fills in.
/// </summary>
public partial class FullModeUIManager : MonoBehaviour
{
    public BirdsUISystem birdsUISystemFullMode;
    public bool isUnlockingBird;
    public Text totalResourcesText;
    public Text totalGemsText;
    public Text purchaseText;
    private ClickerSystemManager clickerSystem;

    void Start()
    {
        if (GameObject.Find("ClickerSystem") != null)
        {
            clickerSystem = GameObject.Find("ClickerSystem").GetComponent<ClickerSystemManager>();
        }
    }

    public void BuyGem(int amount)
    {
        clickerSystem.playerInfo.totalGems += amount;
        RefreshData();
    }

    /// <summary>
    /// Shows the panel that holds purchaseText, naming the package that was bought.
    /// </summary>
    public void DisplayPurchasePanel(string packageName)
    {
        purchaseText.text = packageName + " package purchased";
        purchaseText.transform.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Writes the counters and every habitat's birds into the list, one row after another in the
    /// order estuary, forest, savanna, mountain.
    /// </summary>
    public void RefreshData()
    {
        totalResourcesText.text = clickerSystem.ConvertBigNumber(clickerSystem.playerInfo.totalResources);
        totalGemsText.text = clickerSystem.playerInfo.totalGems.ToString();

        int row = 0;
        string[] platforms = { "Estuary", "Forest", "Savanna", "Mountain" };
        BirdSystem[][] birds = { clickerSystem.estuaryBirds, clickerSystem.forestBirds, clickerSystem.savannaBirds, clickerSystem.mountainBirds };
        for (int i = 0; i < platforms.Length; i++)
        {
            for (int idBird = 0; idBird < birds[i].Length; idBird++)
            {
                DisplayBirds(platforms[i], row++, idBird);
            }
        }
    }
}
