/*
 * Writes the saved running total as TOTAL followed by the number into the child Text every frame,
 * reading it from Canvas Play/Score.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextTotalScore : MonoBehaviour
{
    private GameObject scoreObject;
    
    public void Start()
    {
        scoreObject = GameObject.Find("Canvas Play/Score");
    }

    public void Update()
    {
        GetComponentInChildren<Text>().text = "TOTAL " + (scoreObject.GetComponent<Score>().GetTotalScore()).ToString();
    }
}
