/*
 * Toggles the camera view: back becomes top, and any other state becomes back.
 */
using UnityEngine;

public class KTCamera : MonoBehaviour
{
	public Constants.CameraState state = Constants.CameraState.kCameraBack;

	public void SwitchCamera()
	{
		state = state == Constants.CameraState.kCameraBack ? Constants.CameraState.kCameraTop : Constants.CameraState.kCameraBack;
	}
}
