// Stand-in for the rocket-weapon asset's target (outside code that can't be had): the health that the
// Damage message a Rocket sends lowers; at 0 or below the object is destroyed.
using UnityEngine;

public class RWSP_TargetBunker : MonoBehaviour {
	public float BunkerHealth = 100;

	public void Damage(float amount)
	{
		BunkerHealth -= amount;
		if(BunkerHealth <= 0)
			Destroy(gameObject);
	}
}
