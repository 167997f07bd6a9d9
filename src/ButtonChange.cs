/*
 * A component with three private object fields and no methods.
 */
using UnityEngine;

[System.Serializable]
public class ButtonChange : MonoBehaviour {

	private GameObject canvasCharacterObject;
	private GameObject playerObject;
	private GameObject enemyObject;
}
