/*
 * Shake saves the resting position and starts a ten-frame countdown, and Update then moves the
 * camera each frame by a shrinking offset that alternates sign, ending back at the saved position.
 */
using UnityEngine;

/*
 * カメラを少しの間揺らして、元の位置に戻す
 */
[System.Serializable]
public class CameraShake : MonoBehaviour {
	private Vector3 originPosition;	// 揺れる前の位置
	private int shakeCount;			// 残りの揺れるフレーム数

	// Update is called once per frame
	public void Update(){
		if( shakeCount > 0 ){
			shakeCount--;
			// 左右に揺れ幅を小さくしながら揺らし、最後は元の位置
			float offset = shakeCount * ((shakeCount % 2 == 0) ? 2.0f : -2.0f);
			transform.position = new Vector3(originPosition.x + offset, originPosition.y + offset / 2, originPosition.z);
		}
	}

	// 揺らす
	public void Shake(){
		// 揺れている最中なら元の位置はそのまま
		if( shakeCount == 0 ){
			originPosition = transform.position;
		}
		// A new shake during a running one only restarts the countdown.
		shakeCount = 10;
	}
}
