using UnityEngine;

/// <summary>
/// A character's portrait in the menu. It stays disabled until that character is bought.
/// </summary>
public class UICharSelectionPortrait : MonoBehaviour
{
	public GameObject PlayerPrefab;
}
