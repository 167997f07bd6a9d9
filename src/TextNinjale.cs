/*
 * Writes the value of GetNinjale from the Ninjale component on Canvas Ninjale into the child Text
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextNinjale : MonoBehaviour
{
    private GameObject ninjaleObject;
    
    public void Start()
    {
        ninjaleObject = GameObject.Find("Canvas Ninjale");
    }

    public void Update()
    {
        //テキスト更新
        GetComponentInChildren<Text>().text = ninjaleObject.GetComponent<Ninjale>().GetNinjale().ToString();
    }
}
