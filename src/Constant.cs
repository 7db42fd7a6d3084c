/*
 * Reads the saved star total; a missing key gives 0.
 */
using UnityEngine;

public class Constant
{
	public static int GetTotalStars()
	{
		return PlayerPrefs.GetInt("TotalStars");
	}
}
