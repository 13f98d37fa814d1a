/*
 * Serializable timestamps in current and new pairs for general, event and ads timing, plus an init
 * flag and second and day counts.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
public class TimeSystem
{
	public System.DateTime currentTime;
	public System.DateTime newTime;

	public System.DateTime currentEventTime;
	public System.DateTime newEventTime;

	public System.DateTime currentAdsTime;
	public System.DateTime newAdsTime;

	public bool doneInitNewTime;

	public int totalSeconds;
	public int totalEventDays;
}
