/*
 * During PLAY, moves this object to follow the pointer while at least one touch is down, and draws
 * it on the Effect sorting layer.
 */
using UnityEngine;

public class Trail : MonoBehaviour
{
    private GameObject gameMasterObject;
    
    public void Start()
    {
        gameMasterObject = GameObject.Find("GameMaster");
        GetComponent<Renderer>().sortingLayerName = "Effect";
    }

    public void Update()
    {
        if(gameMasterObject.GetComponent<GameMaster>().GetGameMode() == (int)GAMEMODE.PLAY)
        {
            if (Input.touchCount > 0)
            {
                // x and y come from the main camera's world point of Input.mousePosition, which
                // Unity fills from touches while mouse simulation is on; z is kept.
                Vector3 v1 = transform.position;
                v1.x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
                transform.position = v1;

                Vector3 v2 = transform.position;
                v2.y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
                transform.position = v2;
            }
        }
    }
}
