/*
 * Spawns visual effects as children of this object: a large one at its position, a small one at a
 * random spot, or one of two pickup effects. Each method keeps only the newest instance in
 * effectObject.
 */
using UnityEngine;

[System.Serializable]
public class Effect : MonoBehaviour {

	public GameObject[] effectBig;
	public GameObject[] effectSmall;
	public GameObject getNinjale;
	public GameObject getNinjaleHalf;
	private GameObject effectObject;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void InstantiateEffectBig()
	{
		// Picks index 0 or 1, so effectBig needs two entries, and the z rotation is a random whole
		// degree from 0 to 359.
		effectObject = (GameObject)Instantiate (effectBig [Random.Range (0, 2)], transform.position, Quaternion.Euler(transform.rotation.x, transform.rotation.y, Random.Range(0,360)));
		// Parenting happens after spawning, so the effect then moves along with this object.
		effectObject.transform.parent = transform;
	}

	public void InstantiateEffectSmall()
	{
		// The index runs from 0 to 11, so effectSmall needs twelve entries. The position is
		// absolute, with x from -100 to 99 and y from -150 to 149, not relative to this object.
		effectObject = (GameObject)Instantiate (effectSmall [Random.Range (0, 12)], new Vector3(Random.Range(-100,100), Random.Range(-150,150), 0), Quaternion.Euler(transform.rotation.x, transform.rotation.y, Random.Range(0,360)));
		effectObject.transform.parent = transform;
	}

	public void InstantiateGetNinjale()
	{
		// Uses this object's x and y, but sets z to -1 instead of this object's own z.
		effectObject = (GameObject)Instantiate (getNinjale, new Vector3(transform.position.x, transform.position.y, -1), transform.rotation);
		effectObject.transform.parent = transform;
	}

	public void InstantiateGetNinjaleHalf()
	{
		effectObject = (GameObject)Instantiate (getNinjaleHalf, new Vector3(transform.position.x, transform.position.y, -1), transform.rotation);
		effectObject.transform.parent = transform;
	}
}
