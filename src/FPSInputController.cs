using UnityEngine;

[RequireComponent (typeof(FPSController))]
public class FPSInputController : MonoBehaviour {

	EnemyGunScript gun;
	GunHanddle gunHanddle;
	FPSController FPSmotor;

	public TouchScreenVal touchAim;
	public TouchScreenVal touchShoot;

	public Texture2D ImgButton;
	public float TouchSensMult = 0.05f;
	public Transform G1;
	void Start () {
		Application.targetFrameRate = 60;
		Screen.lockCursor = true;
	}
	
	void Awake () {
		FPSmotor = GetComponent<FPSController>();
		
		gunHanddle = GetComponent<GunHanddle>();
	}

	void Update () {
		// On screen touch aim - Android & iPhone
		Vector2 aim_touch_delta = touchAim.OnDragDirection(true);
		// localEulerAngles.y is read in the 0 to 360 range; past a yaw limit, only a drag back
		// toward it aims.
		if (G1.localEulerAngles.y <= 100 || aim_touch_delta.x < 0){
			if(transform.localEulerAngles.y >= 20 || aim_touch_delta.x > 0){
				// The vertical drag is inverted before scaling, so a delta of (20, 10) at 0.05
				// becomes (1, -0.5).
				FPSmotor.Aim( new Vector2( aim_touch_delta.x , -aim_touch_delta.y ) * TouchSensMult );
			}
		}
			
			
		if(touchShoot.OnTouchPress()){
			gunHanddle.Shoot();
		}
	}
	void OnGUI () {
		// Aim joystick
		touchAim.Draw();
		
		// Shoot touch
		touchShoot.Draw();
	}
}
