using UnityEngine;

[System.Serializable]
public class EnemyParam : MonoBehaviour {
	private GameObject playerObject;

	public int index;		// 盾ボタンの添字
	public bool isNinja;	// 忍者かどうかの判定
	public int chooseEnemy;
	
	// Use this for initialization
	public void Start(){
		playerObject = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	public void Update(){
		// indexに従って動き方を変える
		// The slot index chooses the x target, so changing SetIndex immediately slides the enemy
		// to its new place.
		switch( index ){
		case ( 0 ):
			// 前に現るキャラ
			iTween.MoveTo( this.gameObject, iTween.Hash("x", 140f, "time", 0.1f, "oncomplete", "iTweenComplete") );
			break;
		case ( 1 ):
			// 次に現るキャラ
			iTween.MoveTo( this.gameObject, iTween.Hash("x", 510f, "time", 0.25f) );
			break;
		case ( 2 ):
			// とりあえず何か出てくるキャラ
			iTween.MoveTo( this.gameObject, iTween.Hash("x", 830f, "time", 0.25f) );
			break;
		}
	}

	// indexを取得する
	public int GetIndex(){
		return index;
	}
	
	// indexを設定する
	public void SetIndex( int num ){
		index = num;
	}

	public int GetChooseEnemy(){
		return chooseEnemy;
	}
	
	public void SetChooseEnemy( int num ){
		chooseEnemy = num;
	}

	public bool GetNinja(){
		return isNinja;
	}

	public void SetNinja( bool flag ){
		isNinja = flag;
	}

	public void iTweenComplete(){
		((Player)playerObject.GetComponent(typeof(Player))).SetAttackFlag( true );
	}
}
