using UnityEngine;

/// <summary>
/// Holds scene references and a log-in date string; Update does nothing.
/// </summary>
[System.Serializable]
public class CanvasLogIn : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject canvasTitleObject;
	private GameObject canvasLogInObject;
	private GameObject ninjaleObject;
	public GameObject get1;
	private string logInDate;
	
	// Update is called once per frame
	void Update ()
	{
	}
}
