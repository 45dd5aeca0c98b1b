using UnityEngine;

public class enemyManagerBehavior : MonoBehaviour {
	public GameObject EnemyPrefab;
	private int framesToSpawn = 150;
	// Use this for initialization
	void Start () {

		Instantiate(EnemyPrefab, this.transform.position, this.transform.rotation);

	}
	
	// Update is called once per frame
	void Update () {

		// framesToSpawn counts down frames; every 150 frames the spawner steps right by up to 50
		// units and spawns again.
		if(framesToSpawn == 0)
		{
			framesToSpawn = 150;
			// The spawner moves only rightward, so spawns drift ever further along x.
			this.transform.position = new Vector3(this.transform.position.x + Random.value*50, this.transform.position.y, this.transform.position.z);
			Instantiate(EnemyPrefab, this.transform.position, this.transform.rotation);
		}

		framesToSpawn--;
	}
}
