// Stand-ins for the car controllers of the vehicle asset packages: the game's scripts only switch
// them on and off.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class VehicleControl : MonoBehaviour
{
}
