using UnityEngine;

/// <summary>
/// Its Main is empty, so this component does nothing.
/// </summary>
public class dest_touch : MonoBehaviour {
						
						void Main (){}
}
