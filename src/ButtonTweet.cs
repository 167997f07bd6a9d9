using UnityEngine;

[System.Serializable]
public class ButtonTweet : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// OpenURL opens the link externally; no result is checked.
	/// </summary>
	public void PushTweet(){
		Application.OpenURL ("https://twitter.com/samekoro_app/");
	}
}
