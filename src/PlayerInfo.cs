/*
 * Serializable container of player state: resource totals and per-second and per-click rates, gem
 * and event counts, tutorial, ads and rating flags, audio and power-save settings, plus a focus
 * flag and two sprite references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class PlayerInfo
{
	/**==================================== PLAYER PROGRESSION ==================================**/
	public double totalResources;
	public double totalResourcesEarned;
	public double totalResourcesAccumulated;
	public int totalGems;
	public int totalEvents;
	
	/// <summary>
	/// Rates are doubles like the resource totals they relate to, not ints.
	/// </summary>
	public double resourcePerSecond;
	public double resourcePerClick;

	//tutorial
	public int hasFinishedTutorial;
	/// <summary>
	/// Progress and choice flags here and below are kept as int fields, not bool.
	/// </summary>
	public int hasFinishedEvent;
	//ads
	public int hasDisplayedAds;
	public int tutorialProgress;


	public int logout;

	//for rate us
	public int hasRatedGame;
	public int hasDisplayedRateGame;

	/**==========================================================================================**/

	/**=============================== SETTINGS ================================================**/

	public int settingMuteSFX;
	public int settingMuteBGM;
	public int settingPowerSave;

	/**=========================================================================================**/
	public bool isOutOfFocus ;
	public Sprite iconResource ;
	public Sprite iconEvent ;


	//for save function
	public PlayerInfo ()
	{
	}
}
