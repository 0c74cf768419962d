/*
 * Projects two corner transforms through sourceCamera every late update and applies the resulting
 * screen box as this camera's viewport and orthographic size.
 */
using UnityEngine;

/// <summary>
/// This script will make the camera's viewport rectangle match the widget's bounds.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start () { mCam = camera; if (sourceCamera == null) sourceCamera = Camera.main; }

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Normalized to 0 to 1: x comes from the top-left corner and y from the bottom-right,
			// since screen y grows upward.
			Rect rect = new Rect(
				tl.x / Screen.width,
				br.y / Screen.height,
				(br.x - tl.x) / Screen.width,
				(tl.y - br.y) / Screen.height);

			// Height scales the size, so fullSize 1 with a rect half the screen tall gives 0.5.
			float diff = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != diff) mCam.orthographicSize = diff;
		}
	}
}
