/*
 * Writes the saved best score as TOP followed by the number into the child Text every frame,
 * reading it from Canvas Play/Score.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextHiScore : MonoBehaviour
{
    private GameObject scoreObject;
    
    public void Start()
    {
        scoreObject = GameObject.Find("Canvas Play/Score");
    }

    public void Update()
    {
        GetComponentInChildren<Text>().text = "TOP " + (scoreObject.GetComponent<Score>().GetHiScore()).ToString();
    }
}
