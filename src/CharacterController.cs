using UnityEngine;

/// <summary>
/// The rider in the bike prefab; LevelTwoManager.ComponentSetup hands it its animator and the bike
/// controller.
/// </summary>
public class CharacterController : MonoBehaviour {

	public Animator animatorComp;
	public AccordController _controllerInstance;
}
