/*
 * Keeps three enemies queued as children of this object and counts bite kills per enemy type,
 * saved through PlayerPrefs. During PLAY, Update spawns three civilians when no child remains.
 * When two remain, it shifts slots 1 and 2 forward and spawns a new slot 2 enemy, possibly a
 * ninja. Both kill methods destroy slot 0; only the bite one counts and saves.
 */
using UnityEngine;

[System.Serializable]
public class Enemy : MonoBehaviour {
	public GameObject[] enemy;

	private int enemyNo;
	/// <summary>
	/// Slot 0 is the front enemy, and each slot number is also given to that enemy's EnemyParam
	/// index.
	/// </summary>
	private GameObject[] enemyObject = new GameObject[3];

	private GameObject gameMasterObject;

	/// <summary>
	/// Six kill counters match the enemy type numbers 0 to 5 that Update can draw.
	/// </summary>
	private int enemyCountMax = 6;
	public int[] enemyKillCount = new int[6];		// キルカウント

	public void Awake(){
		if (PlayerPrefs.HasKey("KillCount")) {
			enemyKillCount = PlayerPrefsX.GetIntArray("KillCount");
		}
		else{
			for(int i=0; i<enemyCountMax; i++){
				enemyKillCount[i] = 0;
			}
		}
	}
	
	// Use this for initialization
	public void Start(){
		gameMasterObject = GameObject.Find("GameMaster");
	}
	
	// Update is called once per frame
	public void Update(){
		int randNum;
		
		int gameMode = ((GameMaster)gameMasterObject.GetComponent(typeof(GameMaster))).GetGameMode();
		// Children are only spawned in PLAY; the other modes leave the queue as it is.
		switch( gameMode ){
		case (int)GAMEMODE.INIT:
				break;
		case (int)GAMEMODE.TITLE:
				break;
		case (int)GAMEMODE.PLAY:
				// 子オブジェクトの生成
				int cnt = this.transform.childCount;
				if( cnt == 0){
					for(int i=0; i<3; i++){
						// Integer Random.Range excludes the top, so the first three enemies are
						// types 0, 1 or 2 and never ninjas.
						randNum = Random.Range(0,3);
						enemyObject[i] = (GameObject)Instantiate( enemy[ randNum ], transform.position, transform.rotation );
				
						// indexの割り振り
						((EnemyParam)enemyObject[i].GetComponent(typeof(EnemyParam))).SetIndex( i );
						((EnemyParam)enemyObject[i].GetComponent(typeof(EnemyParam))).SetChooseEnemy( randNum );
						((EnemyParam)enemyObject[i].GetComponent(typeof(EnemyParam))).SetNinja( false );

						// 子オブジェクトにする
						enemyObject[i].transform.parent = this.transform;
					}
				}else if( cnt == 2 ){
					// 前にいるキャラを繰り上げる
					enemyObject[0] = enemyObject[1];
					((EnemyParam)enemyObject[0].GetComponent(typeof(EnemyParam))).SetIndex( 0 );
					enemyObject[1] = enemyObject[2];
					((EnemyParam)enemyObject[1].GetComponent(typeof(EnemyParam))).SetIndex( 1 );

					int gameLevel = ((GameMaster)gameMasterObject.GetComponent(typeof(GameMaster))).GetGameLevel();
					
					// 終盤のほうが忍者が出やすい（変数はめちゃくちゃ）
					bool ninjaFlag = false;
					// Range(0,100) gives 0 to 99, so a ninja appears when the roll is at most
					// gameLevel+10: 11 of 100 rolls at level 0, 20 at level 9.
					if( Random.Range(0,100) > (gameLevel+10) ){
						randNum = Random.Range(0,3);
						ninjaFlag = false;
					}else{
						// Higher levels widen the ninja types: 3 to 5 from level 8, 3 or 4 from
						// level 5, otherwise only 3, so enemy needs at least six prefabs.
						if( gameLevel >= 8 )
							randNum = Random.Range(3,6);
						else if( gameLevel >= 5 )
							randNum = Random.Range(3,5);
						else
							randNum = 3;						
						ninjaFlag = true;
					}

					// あとに出てくるキャラの生成
					enemyObject[2] = (GameObject)Instantiate( enemy[ randNum ], transform.position, transform.rotation );
					
					// indexの割り振り
					((EnemyParam)enemyObject[2].GetComponent(typeof(EnemyParam))).SetIndex( 2 );
					((EnemyParam)enemyObject[2].GetComponent(typeof(EnemyParam))).SetChooseEnemy( randNum );
					((EnemyParam)enemyObject[2].GetComponent(typeof(EnemyParam))).SetNinja( ninjaFlag );
					
					// 子オブジェクトにする
					enemyObject[2].transform.parent = this.transform;
				}

				break;
		case (int)GAMEMODE.GAMEOVER:
				break;
		}
	}

	// かみつきで敵を倒された場合
	public void KillEnemyBite(){
		// The front enemy's type number picks which counter to raise.
		int num = ((EnemyParam)enemyObject[0].GetComponent(typeof(EnemyParam))).GetChooseEnemy();
		enemyKillCount[num] = enemyKillCount[num] + 1;
		SaveKillCount();

		Destroy(enemyObject[0]);
	}

	// 斬られて敵を倒された場合
	public void KillEnemySlash(){
		Destroy(enemyObject[0]);
	}

	public bool GetNinja(){
		return ((EnemyParam)enemyObject[0].GetComponent(typeof(EnemyParam))).GetNinja();
	}
	
	public void SaveKillCount(){
		PlayerPrefsX.SetIntArray("KillCount", enemyKillCount);
	}

	public int GetKillCount(int num){
		return enemyKillCount[num];
	}

	public int GetAllKillCount(){
		int count = 0;
		for(int i=0; i<enemyCountMax; i++){
			count += enemyKillCount[i];
		}
		return count;
	}
}
