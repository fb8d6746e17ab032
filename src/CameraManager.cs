using UnityEngine;

/// <summary>
/// The main camera. Its forward, kept level, is the direction a shot takes.
/// </summary>
public class CameraManager : MonoBehaviour
{
	public Vector3 EulerAngles
	{
		get { return transform.eulerAngles; }
	}

	public Vector3 AimDirection
	{
		get
		{
			Vector3 f = transform.forward;
			f.y = 0;
			return f.normalized;
		}
	}

	public void SetCameraEulerangles(Vector3 angles)
	{
		transform.eulerAngles = angles;
	}

	void Update()
	{
		// While playing, a one-finger drag turns the camera about the vertical axis.
		if (GameManager.currentState == GameState.Playing && TouchManager.touchCount == 1)
		{
			TouchManager.MyTouchPhase phase = TouchManager.myTouch.touchPhase;
			if (phase == TouchManager.MyTouchPhase.MOVED || phase == TouchManager.MyTouchPhase.STATIONARY)
			{
				float sensitive = PlayerPrefs.GetFloat("CameraSensitive", 0.25f);
				transform.eulerAngles += new Vector3(0, TouchManager.myTouch.deltaTouchPosition.x * sensitive, 0);
			}
		}
	}
}
