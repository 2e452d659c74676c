/*
 * A projectile. On hitting anything not tagged "Rocket", it sends a "Damage" message with
 * RocketDamage to the hit object, spawns Explosion at its own position and destroys itself.
 * Hitting an object with a listed name also adds a fixed reward to the stored cash.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rocket : MonoBehaviour 
{
	public GameObject Explosion;
	public float RocketDamage;
	
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag != "Rocket")
		{
		Detonate(other.collider); 
		Instantiate(Explosion,transform.position,Quaternion.identity);
		Destroy(this.gameObject);
		}
	}
	public void Detonate(Collider hit )
	{
		if(hit != null)
		{
			hit.gameObject.SendMessage("Damage",RocketDamage,SendMessageOptions.DontRequireReceiver);
		}  
		// The reward depends on the exact object name. For example, hitting "BigShip" adds 1500;
		// any other name adds nothing.
		if(hit.gameObject.name=="TargetBunker")
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+800);
		}
		else if(hit.gameObject.name=="Model_Misc_Tank")
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1000);
		}
		else if(hit.gameObject.name=="EnemyTurret")
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1200);
		}
		else if(hit.gameObject.name=="BigShip")
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1500);
		}
		else if(hit.gameObject.name=="PIBBER_L")
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1500);
		}
	}
}
