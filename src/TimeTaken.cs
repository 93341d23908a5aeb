using UnityEngine;

/// <summary>
/// The time line of the results panel; only its type is used.
/// </summary>
public class TimeTaken : MonoBehaviour {
}
