/*
 * Resets whichever car is in use by lifting it 5 units along local x and y while its controller
 * and physics are paused for a tenth of a second. The stored "SelectedCArs" name decides the car:
 * the two Sofie names use the RCC vehicle, and every other name, including an empty one, uses the
 * other vehicle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RefreshCar : MonoBehaviour {

    public GameObject VehiclRck;
    public GameObject VehicleRcc;
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Refresh_BothCar()
    {
        if(PlayerPrefs.GetString("SelectedCArs") == "Sofie_Blue" || PlayerPrefs.GetString("SelectedCArs") == "Sofie_Red" )
        {
            Refresh_VehicleRcc();
        }
        else
        {
            Refresh_VehicleRck();
        }
    }

    public void Refresh_VehicleRcc()
    {
        VehicleRcc.GetComponent<RCCCarControllerV2>().enabled=false;
        // Kinematic mode keeps gravity and collisions from acting on the rigidbody while it is
        // moved and paused.
        VehicleRcc.GetComponent<Rigidbody>().isKinematic=true;
        VehicleRcc.transform.localPosition += new Vector3(5f,5f,0f);
        StartCoroutine(Refresh_CoRoutineRcc());
    }
    IEnumerator Refresh_CoRoutineRcc()
    {
        // After 0.1 s the controller and physics are turned back on; a second refresh inside that
        // window starts another coroutine that restores the same state.
        yield return new WaitForSeconds(0.1f);
        VehicleRcc.GetComponent<RCCCarControllerV2>().enabled = true;
        VehicleRcc.GetComponent<Rigidbody>().isKinematic = false;
    }
    public void Refresh_VehicleRck()
    {
        VehiclRck.GetComponent<VehicleControl>().enabled = false;
        VehiclRck.GetComponent<Rigidbody>().isKinematic = true;
        VehiclRck.transform.localPosition += new Vector3(5f, 5f, 0f);
        StartCoroutine(Refresh_CoRoutineRck());
    }
    IEnumerator Refresh_CoRoutineRck()
    {
        yield return new WaitForSeconds(0.1f);
        VehiclRck.GetComponent<VehicleControl>().enabled = true;
        VehiclRck.GetComponent<Rigidbody>().isKinematic = false;
    }
}
