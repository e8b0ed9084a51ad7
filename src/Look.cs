/*
 * Homes on the Player-tagged object for at most three seconds and, on touching it, costs one
 * health and spawns blood unless sitting.
 */
using UnityEngine;

public class Look : MonoBehaviour {
	Transform player;
	public GameObject blood;
	GameObject sitbuttons;
	// Use this for initialization
	void Start () {
		Object.Destroy(gameObject,3);
		player = GameObject.FindWithTag("Player").transform;
	}

	// Update is called once per frame
	void Update () {
		transform.LookAt (player);
		// Moves 2 units per frame along the facing just set, so speed follows frame rate.
		transform.Translate(0,0,2);
	}

	void OnCollisionEnter(Collision other) {
		if (other.collider.tag == "Player") {
			if (!GAMEStates.issitting) {
				Vector3 contactPoint = transform.position;
				PlayerHealthScript.playerhealth-=1;
				Instantiate(blood,contactPoint, Quaternion.identity);
			}
			Object.Destroy(gameObject);
		}
	}
}
