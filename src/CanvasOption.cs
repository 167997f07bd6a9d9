using UnityEngine;

/// <summary>
/// Holds scene references; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasOption : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasTitleObject;
	private GameObject canvasOptionObject;
	
	// Update is called once per frame
	void Update ()
	{
	}
}
