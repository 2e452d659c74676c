/*
 * Aims the turret at the Player-tagged object, then fires it from startTime onward every 6–15
 * seconds, an interval drawn once.
 */
using UnityEngine;

public class EnemyTurretAI : MonoBehaviour {
    public float startTime;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<RWSP_RocketTurret>().Target = GameObject.FindGameObjectWithTag("Player").transform;
        InvokeRepeating("Attack", startTime, Random.Range(6, 16));
	}
	
	void Update () {
	
	}
	
	void Attack()
	{
		gameObject.GetComponent<RWSP_RocketTurret>().FireRocketTurret();
	}
}
