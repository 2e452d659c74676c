/*
 * Turns this object each frame to face along its parent rigidbody's velocity, so the rocket points
 * where it flies.
 */
using UnityEngine;

public class RocketProjectileRotation : MonoBehaviour 
{

	void Start () {
	
	}
	
	void Update ()
	{
       
        transform.rotation = Quaternion.LookRotation(transform.parent.rigidbody.velocity.normalized);
		
	}
}
