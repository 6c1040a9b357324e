/*
 * Holds the coin balance in a static field, so it outlives scene loads; Setup fills it from
 * PlayerPrefs.
 */
using UnityEngine;

public class MoneyManager : MonoBehaviour {

    public static int money = 0;
}
