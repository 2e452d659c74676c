/*
 * Fires turrets listed by the scene's MouseClickController once a target point is set: the
 * selected turret if there is one, otherwise every loaded turret already aiming, switching on the
 * action camera. ChangeGuidanceType forwards to DemoSceneGUI on this object.
 */
using UnityEngine;

public class FireController : MonoBehaviour {

	public MouseClickController MouseController;
    public RWSP_RocketTurret SelectedTurret;
	public GameObject actionCamera;
    void Start()
    {

        MouseController = FindObjectOfType<MouseClickController>();
    }
void Update(){

}
	
	public void fire(){
			// A target position of exactly Vector3.zero counts as no target chosen, and nothing
			// fires while the action camera is on.
			if (!actionCamera.activeInHierarchy && MouseController.TargetLocationTransform.position != Vector3.zero && MouseController.AvailableRocketTurrets.Length > 0)
        {
            if (SelectedTurret == null)
            {
                for (int i = 0; i < MouseController.AvailableRocketTurrets.Length; i++)
                {
                    
                    if ( !MouseController.AvailableRocketTurrets[i].NeedsReloading && MouseController.AvailableRocketTurrets[i].AimingAtTarget)
                    {
                        MouseController.AvailableRocketTurrets[i].FireRocketTurret();
                        actionCamera.SetActive(true);
                        
                    }
                }
            }
            else
            {
                SelectedTurret.FireRocketTurret();
                actionCamera.SetActive(true);
                print("else");
                
			}
		}
	}
	public void ChangeGuidanceType(){
		gameObject.GetComponent<DemoSceneGUI>().ChangeGuidanceType();	
	}
}
