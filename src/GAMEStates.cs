using UnityEngine;

public class GAMEStates : MonoBehaviour {
	public static bool ispauseActive = false;
	public static bool issita = false;
	public GameObject pausemenu;
	public GameObject exitmenu;

	public void ispause(bool pause){
		ispauseActive = pause;
		pausemenu.SetActive(pause);
	}
	public void isexit(){
		exitmenu.SetActive(!exitmenu.activeSelf);
	}
	public void issit(){
		issita = !issita;
	}
	// The statics outlive a level load; totalEnimies stays, as "next" raises it on purpose.
	public void resetvalue(){
		ispauseActive = false;
		issita = false;
		PlayerHealthScript.playerhealth = PlayerHealthScript.fullhealth;
		DeadEnemyCountScritp.deadEnimies = 0;
	}
}
