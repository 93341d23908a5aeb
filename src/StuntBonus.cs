using UnityEngine;

/// <summary>
/// The stunt line of the results panel; only its type is used.
/// </summary>
public class StuntBonus : MonoBehaviour {
}
