/*
 * Redeems typed gift codes against a fixed in-memory table and grants each code's reward at most
 * once per saved claim list. DoClaimCode drives the flow: it finds the code with GetCodeIndex,
 * records it with AddClaimedCodes, and only for a code not already recorded passes the table's
 * item id to ProcessCode. Each call adds a colored result line to the output text. The claimed
 * list is shared state: Start loads it from the "ClaimedCodes" PlayerPrefs entry, and
 * AddClaimedCodes adds to it and writes it back as a JSON array run through
 * Encryption.EncodeBase64.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SimpleJSON;

public class GiftcodeManager : MonoBehaviour
{
	public static string consumable100Gems = "100gems";
	public static string consumable550Gems = "550gems";
	public static string consumable2400Gems = "2400gems";
	public static string consumable6500Gems = "6500gems";
	public static string consumable15000Gems = "15000gems";
	
	public static string consumableBeginnerPackage = "beginnerpackage";
	public static string consumableJuniorPackage = "juniorpackage";
	public static string consumableAdvancedPackage = "advancedpackage";
	public static string consumableMasterPackage = "masterpackage";
	public static string consumableEventPackage1 = "eventpackage1";
	public static string consumableEventPackage2 = "eventpackage2";

	public InputField code;
	public Text output;

	protected ClickerSystemManager clickerSystem;
	protected FullModeUIManager fullModeUIManager;
	/// <summary>
	/// Every code already redeemed, as loaded from PlayerPrefs plus those claimed this session;
	/// checked before any reward is given.
	/// </summary>
	protected List<string> CLAIMED_CODES = new List<string> ();
	/// <summary>
	/// Rows are read by position: [0] is compared exactly with the input, [1] is the item id handed
	/// to ProcessCode, and [2] is the text shown on success.
	/// </summary>
	protected List<string[]> VALID_CODES = new List<string[]> () {
		// [Code, Item type, message]
		new string[]{ "100GIBLOO6", consumable100Gems, "100 Gems added"},
		new string[]{ "550G2S0M1L", consumable550Gems, "550 Gems added"},
		new string[]{ "2400GSRPJF", consumable2400Gems, "2400 Gems added"},
		new string[]{ "6500GE3T8F", consumable6500Gems, "6500 Gems added"},
		new string[]{ "15000GX8QT", consumable15000Gems, "15000 Gems added" },
		new string[]{ "BEGINN3RP4", consumableBeginnerPackage, "Beginner package unlocked" },
		new string[]{ "JUNIORXHM8", consumableJuniorPackage, "Junior package unlocked" },
		new string[]{ "ADVANZD1YE", consumableAdvancedPackage, "Advanced package unlocked" },
		new string[]{ "MASTER9RD1", consumableMasterPackage, "Master package unlocked" },
		new string[]{ "EVENT2S9K4", consumableEventPackage1, "Event package unlocked" },
		new string[]{ "EVENT3S8K5", consumableEventPackage2, "Event package unlocked" },
	};
	// Use this for initialization
	void Start ()
	{		
		// Must run before the first claim, or the list starts empty and AddClaimedCodes would
		// accept an earlier code and overwrite the saved entry with only the new list.
		LoadClaimedCodes ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void DoClaimCode(){
		// Shows the output panel first so that failure messages are visible too.
		output.transform.parent.gameObject.SetActive (true);
		if (string.IsNullOrEmpty (code.text)) {
			// Each message is prepended, so the newest line is on top and earlier ones stay below
			// it.
			output.text = "<color=red>Please fill in the code</color>\n" + output.text;
		} else {
			// The match is exact, case-sensitive string equality with no trimming, so lowercase
			// input or a trailing space gives -1.
			int codeIndex = GetCodeIndex (code.text);

			if (codeIndex < 0) {
				output.text = "<color=red>Please fill valid code</color>\n" + output.text;
			} else {
				// The code is recorded and saved before ProcessCode runs; false means it was
				// already in the list, and nothing is granted.
				if (!AddClaimedCodes (code.text)) {
					output.text = "<color=red>Code has been claimed</color>\n" + output.text;
				} else {
					ProcessCode (VALID_CODES[codeIndex][1]);
					output.text = "<color=green>Claim success</color>\n<color=blue>"+VALID_CODES[codeIndex][2]+"</color>\n" + output.text;
				}
			}
		}
	}

	public void DoClosePanel(){
		transform.parent.gameObject.SetActive (false);
	}

	protected void LoadClaimedCodes(){
		if (PlayerPrefs.HasKey ("ClaimedCodes")) {
			// Decodes the stored string, parses it as a JSON array and appends each entry in its
			// stored order.
			JSONArray savedCode = JSONNode.Parse (Encryption.DecodeBase64 (PlayerPrefs.GetString ("ClaimedCodes"))).AsArray;

			for (int i = 0; i < savedCode.Count; i++) {
				CLAIMED_CODES.Add (savedCode [i].Value);
			}
		}
	}

	protected bool AddClaimedCodes(string newcode){
		bool ret = true;

		// Uses the same exact equality as GetCodeIndex, so a repeat counts only when the text is
		// identical.
		if (CLAIMED_CODES.Contains (newcode)) {
			ret = false;
		} else {
			CLAIMED_CODES.Add (newcode);

			// Rebuilds the whole array from the list, so the stored value holds every claimed code
			// and not just the newest one.
			JSONArray newArr = JSONNode.Parse ("[]").AsArray;
			for (int i = 0; i < CLAIMED_CODES.Count; i++) {
				newArr.Add (CLAIMED_CODES [i]);        
        
				PlayerPrefs.SetString ("ClaimedCodes", Encryption.EncodeBase64 (newArr.ToString ()));     
				PlayerPrefs.Save ();
			}
		}

		return ret;
	}

	protected int GetCodeIndex(string newcode){
		int ret = -1;

		// The ret == -1 condition ends the loop at the first match; for example, the third row's
		// code returns 2.
		for (int i = 0; i < VALID_CODES.Count && ret == -1; i++) {
			if (newcode.Equals (VALID_CODES [i][0])) {
				ret = i;
			}
		}

		return ret;
	}

	public void ProcessCode(string itemId){
		// The objects are found by name on each call, so the references follow whatever objects
		// are in the scene at that moment.
		if (GameObject.Find ("ClickerSystem") != null) {
			clickerSystem = GameObject.Find ("ClickerSystem").GetComponent<ClickerSystemManager> ();
		}

		if (GameObject.Find ("FullModeUIManager") != null) {
			fullModeUIManager = GameObject.Find ("FullModeUIManager").GetComponent<FullModeUIManager> ();
		}

		// Each gem tier passes its fixed amount to BuyGem; for example, the 550 id passes 550.
		if (itemId.Equals (consumable100Gems)) {			
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			fullModeUIManager.BuyGem (100);
		} else if (itemId.Equals (consumable550Gems)) {			
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			fullModeUIManager.BuyGem (550);
		} else if (itemId.Equals (consumable2400Gems)) {			
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			fullModeUIManager.BuyGem (2400);
		} else if (itemId.Equals (consumable6500Gems)) {			
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			fullModeUIManager.BuyGem (6500);
		} else if (itemId.Equals (consumable15000Gems)) {			
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			fullModeUIManager.BuyGem (15000);
		} else if (itemId.Equals (consumableBeginnerPackage)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			// Each package adds its own gemReward and sets unlockStatus to 1, then recomputes the
			// per-click and per-second rates before RefreshData, so the UI shows the updated
			// rates.
			clickerSystem.playerInfo.totalGems += clickerSystem.beginnerPackage.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Beginner");
			clickerSystem.beginnerPackage.unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else if (itemId.Equals (consumableJuniorPackage)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			clickerSystem.playerInfo.totalGems += clickerSystem.juniorPackage.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Junior");
			clickerSystem.juniorPackage.unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else if (itemId.Equals (consumableAdvancedPackage)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			clickerSystem.playerInfo.totalGems += clickerSystem.advancedPackage.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Advanced");
			clickerSystem.advancedPackage.unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else if (itemId.Equals (consumableMasterPackage)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			clickerSystem.playerInfo.totalGems += clickerSystem.masterPackage.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Master");
			clickerSystem.masterPackage.unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else if (itemId.Equals (consumableEventPackage1)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			clickerSystem.playerInfo.totalGems += clickerSystem.eventPackage1.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Event1");
			clickerSystem.eventPackage1.unlockStatus = 1;
			// Only the first event package also unlocks eventBirds entry 10.
			clickerSystem.eventBirds [10].unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else if (itemId.Equals (consumableEventPackage2)) {
			Debug.Log (string.Format ("Giftcode check: PASS. Product: '{0}'", itemId));
			clickerSystem.playerInfo.totalGems += clickerSystem.eventPackage2.gemReward;
			fullModeUIManager.DisplayPurchasePanel ("Event2");
			clickerSystem.eventPackage2.unlockStatus = 1;
			clickerSystem.CalculateResourcePerClick ();
			clickerSystem.CalculateResourcePerSecond ();
			fullModeUIManager.RefreshData ();
		} else {
			// An unknown id is only logged, and execution still reaches the save below.
			Debug.Log (string.Format ("Giftcode check: FAIL. Unrecognized product: '{0}'", itemId));
		}

		// Runs for every id, including unrecognized ones: it clears isOutOfFocus and then calls
		// SaveData.
		clickerSystem.playerInfo.isOutOfFocus = false;
		clickerSystem.SaveData ();
	}
}
