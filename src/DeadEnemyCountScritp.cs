/*
 * Each frame once the kill count reaches the total, it calls ongamecomplete on the
 * ButtonsRaycasting on the same object.
 */
using UnityEngine;

public class DeadEnemyCountScritp : MonoBehaviour {
	public static int totalEnimies = 5;
	public static int deadEnimies = 0;

	void Update () {
		if(deadEnimies >= totalEnimies){
			GetComponent<ButtonsRaycasting>().ongamecomplete();
		}
	}
}
