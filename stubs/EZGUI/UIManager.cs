// Stand-in for the UI plug-in: the UI manager singleton with its cameras.
using UnityEngine;

public class UIManager : MonoBehaviour
{
	static UIManager s_instance;

	public Camera rayCamera;
	public EZCameraSettings[] uiCameras = new EZCameraSettings[] { new EZCameraSettings() };

	// The one in the scene, or a new "UIManager" object holding one.
	public static UIManager instance
	{
		get
		{
			if (s_instance == null)
				s_instance = FindObjectOfType<UIManager>();
			if (s_instance == null)
				s_instance = new GameObject("UIManager").AddComponent<UIManager>();
			return s_instance;
		}
	}
}

public class EZCameraSettings
{
	public Camera camera;
}
