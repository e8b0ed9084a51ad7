/*
 * Keeps one gun of Guns active, chosen by GunIndex from Start on; SwitchGun and Zoom act on that
 * gun. Shoot casts from this object along its forward and, only while the current gun is active,
 * destroys the first Enemy hit and counts a kill. Ongamecomplete deactivates every gun, so later
 * shots do nothing.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public EnemyGunScript[] Guns;
	public int GunIndex = 0;

	void Start () {
		for(int i = 0; i < Guns.Length; i++){
			Guns[i].SetActive(i == GunIndex);
		}
	}
	public void SwitchGun(){
		Guns[GunIndex].SetActive(false);
		GunIndex = (GunIndex + 1) % Guns.Length;
		Guns[GunIndex].SetActive(true);
	}
	public void Zoom(){
		Guns[GunIndex].Zoom();
	}
	public void Shoot(){
		RaycastHit hit;
		if(Guns[GunIndex].Active && Physics.Raycast(new Ray(transform.position, transform.forward), out hit) && hit.collider.tag == "Enemy"){
			Object.Destroy(hit.collider.gameObject);
			DeadEnemyCountScritp.deadEnimies++;
		}
	}
	public void Ongamecomplete(){
		foreach(EnemyGunScript gun in Guns){
			gun.SetActive(false);
		}
	}
}
