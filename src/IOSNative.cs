using UnityEngine;

/// <summary>
/// The phone's native alert and toast. With no iOS device here, both show their message through
/// Debug.Log.
/// </summary>
public class IOSNative : MonoBehaviour {
	private static IOSNative _instance;

	public static IOSNative instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<IOSNative>();
			}
			return _instance;
		}
	}

	private void Awake () {
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad(this);
		} else if (this != _instance) {
			Destroy(this.gameObject);
		}
	}

	public void ActivarAlertIOS (string mensaje) {
		Debug.Log("Alert: " + mensaje);
	}

	public void ActivarToasIOS (string mensaje) {
		Debug.Log("Toast: " + mensaje);
	}
}
