using UnityEngine;

/// <summary>
/// Main is not a Unity message, so this component does nothing.
/// </summary>
public class dest_touch : MonoBehaviour {
						
						void Main (){}
}
