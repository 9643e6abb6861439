using UnityEngine;

// The player's stock, filled by LiveMenu.Start from PlayerPrefs for the level scenes.
public class StatsControl : MonoBehaviour
{
	public static int noOfArrows;

	public static int noOfSwords;

	public static int noOfHealthkit;

	public static int noOfCoins;
}
