/*
 * Clears week-specific preference keys through an injected IPrefsXWrapper, so PrefsXFacade or
 * PrefsXWrapper can be used. Keys are built by joining a prefix and a suffix.
 */
using UnityEngine;

public class WeeklyPrefs{

	IPrefsXWrapper prefsXWrapper;

	readonly string[] trainingRoomWPrefs =
	{
			"currentlyTraining"
			, "time"
	};

	readonly string[] playerWPrefs =
	{
			"Energy"
			,"NamePrefs"
			,"IDPrefs"
			,"dbIDPrefs"
			,"teamIDPrefs"
			,"leagueIDPrefs"
			,"LocationPrefs"
			,"position"
			,"ReceptionValuePrefs"
			,"FieldgoalValuePrefs"
			,"ExtrapointValuePrefs"
			,"PassingtouchValuePrefs"
			,"RushingyardValuePrefs"
			,"currentlyTrainingPrefs"
			,"timeTrainingPrefs"
			,"timeTargetPrefs"
	};
	readonly string[] otherWeeklyPrefs =
	{
			"numTeamsPrefs"
			,"numPlayers"
			,"teamIdPrefs"
			,"fantasyTeams"

	};

	readonly string[] zoneNames =
	{
			"zone7a"
			,"zone8a"
			,"zone9a"
			,"zone10a"
			,"zone11a"
			,"zone12a"
			,"zone9c"
			,"zone10c"
			,"zone11c"
			,"zone12c"
			,"zone9c"
			,"zone10c"
			,"zone11c"
			,"zone12c"
	};

	public WeeklyPrefs( IPrefsXWrapper _prefsXWrapper)
	{
		prefsXWrapper = _prefsXWrapper;
	}
	public void newWeek(int numPlayers)
	{
		foreach(string zn in zoneNames)
		{
			foreach (string tr in trainingRoomWPrefs)
			{
				// For example, "zone7a" and "time" delete "zone7atime".
				prefsXWrapper.DeleteKey (zn + tr);
			}
		}
		// Player keys use "player" plus the index, so player 0 loses "player0Energy"; a numPlayers
		// of 0 or less clears no player keys.
		for(int i = 0; i < numPlayers;i++)
		{
			string playerStore = "player" + i;
			foreach (string pp in playerWPrefs)
			{
				prefsXWrapper.DeleteKey (playerStore + pp);
			}

		}
		foreach(string oPref in otherWeeklyPrefs)
		{
			prefsXWrapper.DeleteKey (oPref);
		}
	}
}
