/*
 * Holds an Inspector sprite array and, on Start, looks up the scene object named Enemy.
 */
using UnityEngine;

[System.Serializable]
public class GalleryCivilian03 : MonoBehaviour {
	public Sprite[] imageObject;

	private GameObject enemyObject;

	// Use this for initialization
	public void Start(){
		enemyObject = GameObject.Find("Enemy");
	}
}
