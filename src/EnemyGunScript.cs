using UnityEngine;

public class EnemyGunScript : MonoBehaviour {

	public GameObject Bullets;
	public GameObject Shell;
	public Transform ShellSpawn;
	public Camera NormalCamera;

	//zoom
	public float[] ZoomFOVLists;

	[HideInInspector]
	public float fovTemp;
	private float cooldowntime = 0f;
	public int IndexZoom = 0;
	private Quaternion rotationTemp;
	private Vector3 positionTemp;

	//zoom modify
	float MouseSensitiveZoom = 0.5f;

	//Crosshair
	public Texture2D CrosshairImg;
	public Texture2D CrosshairZoom;

	/// Sound Effect /// clip
	public AudioClip SoundGunFire;
	public AudioClip SoundBoltEnd ;
	public AudioClip SoundBoltStart ;
	public AudioClip SoundReloadStart ;
	public AudioClip SoundReloadEnd;

	/// Gun Setting
	public bool Zooming=false;
	public bool SemiAuto;

	public bool Active = true;

	//bullet setting
	public float LifeTimeBullet = 5;
	private bool boltout;
	private float timefire = 0;
	public float FireRate = 0.2f;
	public float KickPower = 10f;
	public float CooldownTime = 0.8f;
	public float BoltTime = 0.35f;

	public bool HideGunWhileZooming =true; // ซ่อนปืนตอนเล็ง(เฉพาะรุ่น COD..อย่างพวก BF ไม่ได้มีปรับแบบนี้)
	public float MouseSensitive=1f; // ลดความเข็มของเมาส์ขณะเล็ง
	public bool InfinityAmmo = true; // false = คนหนึ่งคนมีกระสุนเท่ากับ AmmoPack , True = มีไม่จำกัดแต่ต้อง Reload บางท่า
	public int BulletNum=1; // จำนวนกระสุนในแต่ละนัด
	public int Clip=30; // จำนวนกระสุนปัจจุบันในปืน
	public int ClipSize=30; // จำนวนกระสุนมากสุดในปืน
	public int AmmoIn= 1; // จำนวนกระสุนของคนนี้ ใช้รวม กับ กระสุนในปืนให้เท่ากับ 31
	public int AmmoPack=90; // คือจำนวนที่มีทั่วๆไป
	public int AmmoPackMax=90; // คือจำนวนที่มีทั่วๆไป <=  AmmoPack
	private enum state{running, zooming, shooting , reloading, hide}
	private state gunState = state.running;
	/// Animation ///
	public string IdlePose = "Idle";
	public string ShootPose = "Shoot";
	public string ReloadPose = "Reload";
	public string BoltPose = "Bolt";
	#region GunMotor

	private AudioSource audiosource;
	[HideInInspector]
	public FPSController FPSmotor ;
	public Transform player;
	
	void Start () {
		if(NormalCamera) fovTemp = NormalCamera.fieldOfView;
	}
	
	void Awake () {
	}
	public void SetActive(bool active){
		Active = active;
		gameObject.SetActive(active);
	}
	#endregion GunMotor
	void FixedUpdate(){
	}
	void Update(){
		if(NormalCamera) NormalCamera.fieldOfView = Zooming ? ZoomFOVLists[IndexZoom] : fovTemp;
		// Only a gun with a player to aim at fires by itself.
		if(Active && !GAMEStates.ispauseActive && player){
			timefire += Time.deltaTime;
			if(timefire >= FireRate){
				timefire = 0;
				Shoot(transform, player);
			}
		}
	}
	/// <summary>
	/// A positive value steps one zoom level up and anything else, zero included, steps one down.
	/// IndexZoom stays within 0 to ZoomFOVLists.Length-1, and with an empty list it never moves.
	/// </summary>
	public void ZoomDelta(int plus){
		if (!Active) return;

        if (plus > 0){
			if(IndexZoom < ZoomFOVLists.Length-1){ IndexZoom++; }
        }else{
			if(IndexZoom > 0){ IndexZoom--; }
        }
	}
	/// <summary>
	/// Reloading can only start from running, so calls made in any other state are ignored.
	/// </summary>
	public void Reload(){
		if(gunState == state.running){
			gunState =state.reloading;
		}
	}
	public void Zoom(){
		// Each call flips the zoom state, so two calls cancel out.
		Zooming =! Zooming;
	}
	public void Shoot(Transform shooter, Transform target){
		// The bullet spawns 0.2 units above the gun's position.
		GameObject g = (GameObject)Instantiate (Bullets, transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);

		audio.Play ();
		// The bullet starts with no rotation, and this turns it to face where target is at the
		// moment of firing.
		g.transform.LookAt(target);
	}
}
