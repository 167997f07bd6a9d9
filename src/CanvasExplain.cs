using UnityEngine;

[System.Serializable]
public partial class CanvasExplain : MonoBehaviour {

	private GameObject gameMasterObject;
	private GameObject soundObject;
	private GameObject canvasTitleObject;
	private GameObject canvasExplainObject;
	private object isFirstTime;

	// Update is called once per frame
	void Update ()
	{
		// object.Equals needs a boxed int 0; once isFirstTime is set to 1, this block never runs
		// again.
		if (object.Equals (isFirstTime, 0) && ((GameMaster)gameMasterObject.GetComponent (typeof(GameMaster))).GetGameMode () == 1) {
			isFirstTime = 1;
			PlayerPrefs.SetInt ("FirstTime", System.Convert.ToInt32 (isFirstTime));
			PlayerPrefs.Save ();
			DrawMenu ();
		}
	}
}
