/*
 * Health is static, so it survives level loads until GAMEStates.resetvalue restores fullhealth.
 */
using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {
	public const int fullhealth = 10;
	public static int playerhealth = fullhealth;
}
