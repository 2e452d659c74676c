/*
 * Moves a NavMeshAgent between randomly chosen patrol points, pausing two or three seconds at each
 * before picking the next.
 */
using UnityEngine;

public class patrolBehaviour : MonoBehaviour {

	public Transform[] AllDestinations;
	public NavMeshAgent navAgent;
	Transform currentDest;
	bool getInDestSelection;

	public int stopingDistance;

	// Use this for initialization
	void Awake () {
		Invoke ("SelectFirstDest", 0);
	}
	
	// Update is called once per frame
	void Update () {

		if (currentDest != null) {
		
			// If it has reached destination
			if (Vector3.Distance (transform.position, currentDest.position) < stopingDistance && getInDestSelection == true) {
			
				// Clearing the flag stops the arrival branch from scheduling another pick every
				// frame while waiting.
				getInDestSelection = false;

				// The integer overload excludes the maximum, so the wait is 2 or 3 seconds.
				Invoke ("SelectFirstDest", Random.Range (2, 4));

				navAgent.Stop (true);
			} else if (Vector3.Distance (transform.position, currentDest.position) > stopingDistance) {
				navAgent.destination = currentDest.position;
				navAgent.Resume ();
			}
		}
	}

	void SelectFirstDest(){
		currentDest = AllDestinations[Random.Range (0, AllDestinations.Length)];
		getInDestSelection = true;
	}
}
