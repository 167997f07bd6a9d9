/*
 * Draws the player's hit point bar. Start spawns hidden frame and gauge copies. During PLAY,
 * Update shows them, scales the gauge's x to the hit point fraction and sets the Animator's hpInfo
 * to 0, 1 or 2.
 */
using UnityEngine;

[System.Serializable]
public class HitPoint : MonoBehaviour {
	public GameObject hpGuageObject;
	public GameObject hpFrameObject;

	private GameObject frameObject;
	private GameObject guageObject;
	private GameObject gameMasterObject;
	private GameObject playerObject;

	// Use this for initialization
	public void Start () {
		gameMasterObject = GameObject.Find("GameMaster");
		playerObject = GameObject.Find("Player");
		
		// The gauge is offset by (4, -4) from the frame, and both stay hidden until PLAY.
		frameObject = (GameObject)Instantiate( hpFrameObject, new Vector2(transform.position.x, transform.position.y), transform.rotation );
		guageObject = (GameObject)Instantiate( hpGuageObject, new Vector2(transform.position.x + 4, transform.position.y - 4), transform.rotation );
		
		frameObject.renderer.enabled = false;
		guageObject.renderer.enabled = false;
	}
	
	// Update is called once per frame
	public void Update () {
		int gameMode = ((GameMaster)gameMasterObject.GetComponent(typeof(GameMaster))).GetGameMode();
		switch( gameMode ){
		case (int)GAMEMODE.INIT:
			// INIT and TITLE hide only this object's renderer; the frame and gauge keep whatever
			// visibility they have.
			renderer.enabled = false;
			break;
		case (int)GAMEMODE.TITLE:
			renderer.enabled = false;
			break;
		case (int)GAMEMODE.PLAY:
			renderer.enabled = true;
			
			frameObject.renderer.enabled = true;
			guageObject.renderer.enabled = true;
			
			float hitPoint = ((Player)playerObject.GetComponent(typeof(Player))).GetHitPoint();
			float hitPointMax = ((Player)playerObject.GetComponent(typeof(Player))).GetHitPointMax();
			// For example, 30 of 200 gives 0.15, which keeps hpInfo at 0; 29 gives 0.145 and sets
			// it to 1.
			float percent = hitPoint / hitPointMax;
			
			Vector3 scale = guageObject.transform.localScale;
			scale.x = percent;
			guageObject.transform.localScale = scale;

			// Flooring makes any hit point below 1, such as 0.5, count as empty.
			if( Mathf.FloorToInt( hitPoint ) <= 0 ){
				((Animator)GetComponent(typeof(Animator))).SetInteger("hpInfo", 2);
			}else if( percent < 0.15f ){
				((Animator)GetComponent(typeof(Animator))).SetInteger("hpInfo", 1);
			}else{
				((Animator)GetComponent(typeof(Animator))).SetInteger("hpInfo", 0);
			}
			
			break;
		// GAMEOVER changes nothing, so the bar keeps its last PLAY state.
		case (int)GAMEMODE.GAMEOVER:
			break;
		}
	}
}
