using UnityEngine;

[System.Serializable]
public class GetHalf1 : MonoBehaviour {
	private GameObject soundObject;

	// Use this for initialization
	public void Start () {
		// Looked up by name; PlaySound needs it to be found.
		soundObject = GameObject.Find("Sound");
	}
	
	// Update is called once per frame
	public void Update () {
	}

	public void PlaySound(){
		((Sound)soundObject.GetComponent(typeof(Sound))).PlaySE((int)SOUND.SE_GET);
	}

	/// <summary>
	/// Removes only this object, unlike Get1, which also hides the login canvas.
	/// </summary>
	public void DestroyObject(){
		Destroy(this.gameObject);
	}
}
