/*
 * Each frame, a ray is cast from the UI camera through the mouse position. On a left-click that
 * hits a collider, the collider's name picks the action: gun switching and zoom on the GunHanddle
 * of this object, pause, exit-menu and sit toggles on the GAMEStates component of `script`, or
 * scene loads. Ad loading through AdController comes before restart, next and menu, and before
 * "no" closes the exit menu. Start must cache gunHanddle before any click reaches the gun buttons.
 */
using UnityEngine;

public class ButtonsRaycasting : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	public Camera uicam;
	public GameObject script;
	Vector3 pressScale;
	public Sprite[] sprit;
	GunHanddle gunHanddle;
	void Start () {
	
		// The z part is 0, so a press changes only x and y, by 0.1 each.
		pressScale = new Vector3(0.1f,0.1f,0);
		gunHanddle = GetComponent<GunHanddle> ();
	}
	
	
	void Update () {
		ray = uicam.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
				if(Input.GetMouseButtonDown(0)){
				
				hit.collider.transform.localScale += pressScale;
					// The name checks are separate exact string matches, and each button name runs
					// only its own block.
					if(hit.collider.name=="gunchange")
					{
						
						gunHanddle.SwitchGun();
					}
					
					if(hit.collider.name=="zoom")
					{
						
						gunHanddle.Zoom();
					}
					
					if(hit.collider.name=="resume")
					{
						
						script.GetComponent<GAMEStates>().SetPause(false);
					}
					
					if(hit.collider.name=="restart")
					{
						AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
						AdController.loadAd();
						// GAMEStates values are reset before the scene reloads, so the reloaded
						// scene does not start with them.
						script.GetComponent<GAMEStates>().resetvalue();
						Application.LoadLevel(Application.loadedLevelName);
					}
					
					if(hit.collider.name=="exit")
					{
						
						script.GetComponent<GAMEStates>().ToggleExitMenu();
					}
					if(hit.collider.name=="yes")
					{
						
						script.GetComponent<GAMEStates>().resetvalue();
						Application.LoadLevel ("ManuScene");
						
					}
					if(hit.collider.name=="no")
					{
						AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
						AdController.loadAd();
						script.GetComponent<GAMEStates>().ToggleExitMenu();
						
					}
					if(hit.collider.name=="menu")
					{
						AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
						AdController.loadAd();
						script.GetComponent<GAMEStates>().resetvalue();
						Application.LoadLevel ("ManuScene");
						
					}
					if(hit.collider.name=="next")
					{
						AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
						AdController.loadAd();
						// totalEnimies is static, so it keeps its value through the reload: 10
						// becomes 12 on each "next".
						DeadEnemyCountScritp.totalEnimies = DeadEnemyCountScritp.totalEnimies + 2;
						
						script.GetComponent<GAMEStates>().resetvalue();
						
						Application.LoadLevel ( Application.loadedLevelName);
						
					}

					
					
					
					if(hit.collider.name=="pause")
					{
						
						script.GetComponent<GAMEStates>().SetPause(true);
					}
					
					if(hit.collider.name=="updown"){
						
						script.GetComponent<GAMEStates>().ToggleSit();
						// Whether GunView is active decides the direction. If it is active, the
						// button shows sprit[1] and eCamera takes over; otherwise sprit[0] comes
						// back with FPSCamera and GunView. sprit needs at least two entries.
						if(transform.FindChild("FPSmain").FindChild("GunView").gameObject.activeSelf)
						{
							hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite=sprit[1];
						
							transform.FindChild("FPSmain").FindChild("FPSCamera").gameObject.SetActive(false);
							transform.FindChild("FPSmain").FindChild("GunView").gameObject.SetActive(false);
							transform.FindChild("FPSmain").FindChild("eCamera").gameObject.SetActive(true);
							
						}
							else
							{
								hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite=sprit[0];
								transform.FindChild("FPSmain").FindChild("FPSCamera").gameObject.SetActive(true);
								transform.FindChild("FPSmain").FindChild("GunView").gameObject.SetActive(true);
								transform.FindChild("FPSmain").FindChild("eCamera").gameObject.SetActive(false);
							}
						
					}
					
				}

				
				if(Input.GetMouseButtonDown(0))
				{
				
				hit.collider.transform.localScale -= pressScale;
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Passes the game-complete event on to the cached GunHanddle.
	/// </summary>
	public void  ongamecomplete(){
		gunHanddle.Ongamecomplete ();
	}
}
