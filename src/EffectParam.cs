using UnityEngine;

[System.Serializable]
public class EffectParam : MonoBehaviour {

	private GameObject gameMasterObject;


	// Use this for initialization
	void Start ()
	{
		gameMasterObject = GameObject.Find ("GameMaster");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void ChangeLayer () {
		// The EffectBG sorting layer must exist in the project.
		renderer.sortingLayerName = "EffectBG";
	}

	/// <summary>
	/// Destroys the whole object, not just this component.
	/// </summary>
	public void DestroyObject () {
		Destroy (gameObject);
	}
}
