using UnityEngine;

public class GAMEStates : MonoBehaviour {
	public static bool ispauseActive = false;
	public static bool issitting = false;
	public GameObject pausemenu;
	public GameObject exitmenu;

	public void SetPause(bool pause){
		ispauseActive = pause;
		pausemenu.SetActive(pause);
	}
	public void ToggleExitMenu(){
		exitmenu.SetActive(!exitmenu.activeSelf);
	}
	public void ToggleSit(){
		issitting = !issitting;
	}
	// The statics outlive a level load; totalEnimies stays, as "next" raises it on purpose.
	public void resetvalue(){
		ispauseActive = false;
		issitting = false;
		PlayerHealthScript.playerhealth = PlayerHealthScript.fullhealth;
		DeadEnemyCountScritp.deadEnimies = 0;
	}
}
