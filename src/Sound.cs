/*
 * Plays sound effects by SOUND index and mutes the AudioSource when sound is off. The choice is
 * saved under SoundFlag, with 0 for on and 1 for off; a missing key means on.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioClip[] soundEffect;
    private bool isSoundFlag = true;
        
    public void Start()
    {
        if (PlayerPrefs.HasKey("SoundFlag"))
        {
            int val = PlayerPrefs.GetInt("SoundFlag");
            if (val == 0) isSoundFlag = true;
            else isSoundFlag = false;
        }
        else
        {
            isSoundFlag = true;
        }        
    }   

    public void Update()
    {
        // Mute is reapplied every frame, so SetSoundFlag takes effect on the next one.
        GetComponent<AudioSource>().mute = !isSoundFlag;
    }

    public void PlaySE(int num)
    {
        // The inspector array must follow SOUND order.
        GetComponent<AudioSource>().PlayOneShot(soundEffect[num]);
    }

    public bool GetSoundFlag()
    {
        return isSoundFlag;
    }

    public void SetSoundFlag(bool flag)
    {
        isSoundFlag = flag;

        if (isSoundFlag)
        {
            //サウンドオン
            PlayerPrefs.SetInt("SoundFlag", 0);
            PlayerPrefs.Save();
        }
        else
        {
            //サウンドオフ
            PlayerPrefs.SetInt("SoundFlag", 1);
            PlayerPrefs.Save();
        }
    }
}
