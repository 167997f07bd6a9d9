/*
 * Keeps the run score, the best score and a running total across runs, and writes the run score
 * into the child Text every frame. Awake resets the run score and loads both saved values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    private int score;
    private int hiScore;
    private int totalScore;
    private bool isHiScore;

    public void Awake()
    {
        score = 0;

        //ロード
        if (PlayerPrefs.HasKey("HiScore"))
        {
            hiScore = PlayerPrefs.GetInt("HiScore");
        }
        else
        {
            hiScore = 0;
        }

        if (PlayerPrefs.HasKey("TotalScore"))
        {
            totalScore = PlayerPrefs.GetInt("TotalScore");
        }
        else
        {
            totalScore = 0;
        }

        isHiScore = false;
    }
    
    public void Start()
    {
    }

    public void Update()
    {
        //スコア更新
        GetComponentInChildren<Text>().text = score.ToString();
    }

    /// <summary>
    /// Only a strictly higher score sets a new best and isHiScore: with a score of 10 against a
    /// best of 10, adding 1 saves 11. The total grows by every addition and is saved on each call.
    /// </summary>
    public void AddScore(int num)
    {
        score += num;

        //ハイスコアを更新
        if (score > hiScore)
        {
            hiScore = score;
            isHiScore = true;

            //セーブ
            PlayerPrefs.SetInt("HiScore", hiScore);
            PlayerPrefs.Save();
        }

        //総合スコアを更新
        totalScore += num;

        //セーブ
        PlayerPrefs.SetInt("TotalScore", totalScore);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Plays a score animation that SetAnimeScoreIdle replaces with the idle one.
    /// </summary>
    public void AddScoreNinja(int num)
    {
        GetComponent<Animator>().Play("canvas_score_add", 0, 0);
        AddScore(num);
    }

    /// <summary>
    /// Changes only the run score, not the best or the total.
    /// </summary>
    public void SetScore(int num)
    {
        score = num;
    }

    public int GetScore()
    {
        return score;
    }

    public int GetHiScore()
    {
        return hiScore;
    }

    public int GetTotalScore()
    {
        return totalScore;
    }

    public bool GetIsHiScore()
    {
        return isHiScore;
    }

    public void SetAnimeScoreIdle()
    {
        GetComponent<Animator>().Play("canvas_score_idle", 0, 0);
    }
}
