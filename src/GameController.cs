using UnityEngine;

// Counts the gems picked up in a level. LiveMenu.Start clears it on every menu entry.
public class GameController : MonoBehaviour
{
	public static int gemCounter;
}
