using UnityEngine;

using ThinksquirrelSoftware.Utilities; // Use a class library

/// <summary>
/// It adds no members; its only effect is the Add Component menu entry.
/// </summary>
[AddComponentMenu("Utilities/Camera Shake" )]	
public class  _CameraShake  :   ThinksquirrelSoftware.Utilities.CameraShake {
	
}
