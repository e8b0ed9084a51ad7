using UnityEngine;

public class EnemyCreatScript : MonoBehaviour 
{
	public GameObject[] Enemies;
	private GameObject Enemy;
	public Transform[] locations;
	public Transform[] look;
	public Transform player;
	
	private Transform locat;
	
	private int spawnFrame=0;
	
	private int i = 0;
	/// <summary>
	/// Slots match locations by index, so locations may hold at most 8 entries and look at least as
	/// many as locations.
	/// </summary>
	GameObject[] Enem = new GameObject[8];
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!GAMEStates.ispauseActive)
		{
		if(i<locations.Length)	
		{
			// An enemy spawns when spawnFrame is 0. The counter then runs 1 to 200 over unpaused frames, so
			// spawns come 199 frames apart.
			if(spawnFrame==0)
			{spawnFrame++;
				randomfunction();
				Enem[i] =Instantiate(Enemy,locations[i].position,Quaternion.identity)as GameObject;
				Enem[i].GetComponent<EnemyGunScript>().player = player;
			Enem[i].transform.LookAt(look[i]);
				i++;
			}
			
			if(spawnFrame>0)
			{ spawnFrame++;
				if(spawnFrame==200){
					spawnFrame=0;
				
				}
				
				
				}
			
			
		}	
			
		if(i>=locations.Length)
		{
			// Once every point has an enemy, a killed one is replaced at its own point in the same
			// frame.
			for(int k=0;k<locations.Length;k++)
			{
				if(Enem[k]==null)
				{
					randomfunction();
					Enem[k] =Instantiate(Enemy,locations[k].position,Quaternion.identity)as GameObject;
					Enem[k].GetComponent<EnemyGunScript>().player = player;
					Enem[k].transform.LookAt(look[k]);
				}
					
				
				
		     }
			
			
		}
		}
		
	}
	
	
	void randomfunction()
	{
		// Enemies must not be empty.
		Enemy = Enemies[Random.Range(0, Enemies.Length)];
		
	}
}
