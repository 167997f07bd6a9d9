/*
 * Looks up the game master and the play canvas by name at start and stores them in private fields.
 */
using UnityEngine;

[System.Serializable]
public class CanvasPlay : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject canvasObject;

	// Use this for initialization
	void Start () {
		gameMasterObject = GameObject.Find ("GameMaster");
		canvasObject = GameObject.Find ("Canvas Play");
	}
}
