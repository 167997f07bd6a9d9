using UnityEngine;

/// <summary>
/// Holds scene references; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasStaff : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasOptionObject;
	private GameObject canvasStaffObject;
	
	// Update is called once per frame
	void Update ()
	{
	}
}
