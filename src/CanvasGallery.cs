using UnityEngine;

/// <summary>
/// Holds scene references; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasGallery : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasOptionObject;
	private GameObject canvasGalleryObject;
	
	// Update is called once per frame
	void Update ()
	{
	}
}
