using UnityEngine;

// The game's store. The menu uses only the weapon count, which levelLoad3 resets.
public class Store : MonoBehaviour
{
	public static int weaponCount;
}
