/*
 * Drives the player character: during PLAY it turns a quick release of the first touch into a cut
 * or a bite, and it drains hit points every frame. Awake finds the other scene objects by name and
 * loads the saved character index and bite-death count, which Start uses to spawn the chosen
 * prefab. Attacks act only while isAttack is set through SetAttackFlag, and each attack clears it.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    //インスペクタ
    public GameObject[] player;

    /// <summary>
    /// Index into the player prefab array, saved under the playerNo key; it is 0 when nothing is
    /// saved.
    /// </summary>
    private int playerNo;
    private GameObject playerObject;

    /// <summary>
    /// Stays between 0 and hitPointMax: a normal bite adds 2.5, a full-power ninja bite refills it,
    /// and each PLAY frame drains some.
    /// </summary>
    private float hitPoint = 50.0f;
    private float hitPointMax = 100.0f;

    private bool isAttack;

    //タッチ・フリック判定用
    private GameObject gameMasterObject;
    private GameObject cameraObject;
    private GameObject powerObject;
    private GameObject enemyObject;
    private GameObject effectObject;
    private GameObject scoreObject;
    private GameObject soundObject;
    private GameObject canvasCharacterObject;
    private float screenDist;
    private float startTime;
    private Vector2 startPos;
    /// <summary>
    /// Percent of the screen diagonal above which a release counts as a cut; on 1920 by 1080 the
    /// diagonal is about 2203 pixels, so the threshold is about 110 pixels.
    /// </summary>
    private float minSwipeRatioDist = 5.0f;
    private float maxSwipeTime = 1.0f;
    
    /// <summary>
    /// Holds a CAUSE value as an int; its zero default equals CAUSE.HITPOINT.
    /// </summary>
    private int deathCause;
    private int biteToDeathCount;
    
    public void Awake()
    {
        //オブジェクト取得
        gameMasterObject = GameObject.Find("GameMaster");
        cameraObject = GameObject.Find("Main Camera");
        powerObject = GameObject.Find("PowerPoint");
        enemyObject = GameObject.Find("Enemy");
        effectObject = GameObject.Find("Effect");
        scoreObject = GameObject.Find("Canvas Play/Score");
        soundObject = GameObject.Find("Sound");
        canvasCharacterObject = GameObject.Find("Canvas Character");

        //ロード
        // Sampled once in Awake, so a later resolution or orientation change keeps the old
        // diagonal.
        screenDist = new Vector2(Screen.width, Screen.height).magnitude;

        if(PlayerPrefs.HasKey("playerNo"))
        {
            playerNo = PlayerPrefs.GetInt("playerNo");
        }
        else
        {
            playerNo = 0;
        }

        if(PlayerPrefs.HasKey("biteToDeathCount"))
        {
            biteToDeathCount = PlayerPrefs.GetInt("biteToDeathCount");
        }
        else
        {
            biteToDeathCount = 0;
        }
    }

    public void Start()
    {
        hitPoint = 50;
        InstantiatePlayer();
    }

    public void Update()
    {
        int gameMode = gameMasterObject.GetComponent<GameMaster>().GetGameMode();

        //ゲームの状態に応じて行動を変更
        switch (gameMode)
        {
            case (int)GAMEMODE.INIT:
                break;

            case (int)GAMEMODE.TITLE:
                break;

            case (int)GAMEMODE.PLAY:
                //タッチ・フリック判定
                if (isAttack && Input.touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);

                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                            //1本目のタッチが始まったらスワイプ判定用開始地点,時間
                            startPos = touch.position;
                            startTime = Time.time;
                            break;
                        case TouchPhase.Ended:
                            //指が離されたと判定されたら移動量、時間を算出
                            float swipeTime = Time.time - startTime;
                            float swipeDist = (touch.position - startPos).magnitude;
                            // Example: 220 pixels moved on a 2203-pixel diagonal gives about 10, a
                            // cut; 50 pixels gives about 2.3, a bite.
                            float swipeRatioDist = swipeDist / screenDist * 100;

                            //1秒以内にswipedDistance以上動いたらスワイプと判定（感度調整用）
                            if (swipeTime < maxSwipeTime)
                            {
                                //カット判定
                                if (swipeRatioDist > minSwipeRatioDist)
                                {
                                    // The test is strictly above, so exactly 5 percent is a bite,
                                    // and releases lasting a second or more give neither.
                                    PlayerCut();
                                }
                                //かみつき判定
                                else
                                {
                                    PlayerBite();
                                }
                            }
                            break;
                    }
                }
                SubHitPointEvery();
                break;

            case (int)GAMEMODE.GAMEOVER:
            default:
               
                break;
        }        
    }

    /// <summary>
    /// Spawns player[playerNo] at this object's x and y with z at -1 and parents it here; playerNo
    /// must be a valid index into the inspector array.
    /// </summary>
    public void InstantiatePlayer()
    {
        //プレイヤー生成
        playerObject = Instantiate(player[playerNo], new Vector3(transform.position.x, transform.position.y, -1), transform.rotation) as GameObject;
        playerObject.transform.parent = transform;
    }

    public void PlayerBite() //かみつき
    {
        if (isAttack)
        {
            GetComponent<Animator>().Play("player_bite", 0, 0);

            //パワーが満タンかつ敵がニンジャなら特殊攻撃
            if (enemyObject.GetComponent<Enemy>().GetNinja())
            {
                // AddPowerPoint clamps at the maximum, so exactly 100 of 100 passes this test.
                if ((powerObject.GetComponent<PowerPoint>().GetPowerPoint() >= powerObject.GetComponent<PowerPoint>().GetPowerPointMax()))
                {
                    cameraObject.GetComponent<CameraShake>().Shake();
                    enemyObject.GetComponent<Enemy>().KillEnemyBite();
                    effectObject.GetComponent<Effect>().InstantiateEffectBig();
                    scoreObject.GetComponent<Score>().AddScoreNinja(100);
                    // Refills hit points and sets power to 50, which SetPowerPoint also saves.
                    SetHitPoint(hitPointMax);
                    powerObject.GetComponent<PowerPoint>().SetPowerPoint(50);
                    // Int Random.Range excludes its upper bound, so this picks SE_SPBITE1 or the
                    // next value, SE_SPBITE2; the bite and cut sounds use the same pattern.
                    soundObject.GetComponent<Sound>().PlaySE((int)SOUND.SE_SPBITE1 + Random.Range(0, 2));
                }
                else
                {
                    // Biting a ninja without full power records SLASH, adds to the saved count and
                    // ends the run.
                    deathCause = (int)CAUSE.SLASH;
                    AddBiteToDeathCount();
                    gameMasterObject.GetComponent<GameMaster>().SetGameMode((int)GAMEMODE.GAMEOVER);
                }
            }
            else//通常攻撃
            {
                enemyObject.GetComponent<Enemy>().KillEnemyBite();
                effectObject.GetComponent<Effect>().InstantiateEffectSmall();
                scoreObject.GetComponent<Score>().AddScore(1);
                AddHitPoint();
                powerObject.GetComponent<PowerPoint>().AddPowerPoint(1);
                soundObject.GetComponent<Sound>().PlaySE((int)SOUND.SE_BITE1 + Random.Range(0, 2));
            }            
            isAttack = false;
        }
    }

    /// <summary>
    /// A cut changes no score, hit points or power.
    /// </summary>
    public void PlayerCut() //スパッと切る
    {
        if (isAttack)
        {
            GetComponent<Animator>().Play("player_cut", 0, 0);
            soundObject.GetComponent<Sound>().PlaySE((int)SOUND.SE_CUT1 + Random.Range(0, 2));
            cameraObject.GetComponent<CameraShake>().Shake();
            enemyObject.GetComponent<Enemy>().KillEnemySlash();
            isAttack = false;
        }
    }
    
    public void AddBiteToDeathCount()
    {
        biteToDeathCount++;

        //セーブ
        PlayerPrefs.SetInt("biteToDeathCount", biteToDeathCount);
        PlayerPrefs.Save();
    }
    
    public int GetBiteToDeathCount()
    {
        return biteToDeathCount;
    }

    public void SetAttackFlag(bool flag)
    {
        isAttack = flag;
    }

    /// <summary>
    /// Only saves the index; the shown prefab changes when InstantiatePlayer next runs.
    /// </summary>
    public void SetPlayerNo(int num)
    {
        playerNo = num;

        //セーブ
        PlayerPrefs.SetInt("playerNo", playerNo);
        PlayerPrefs.Save();
    }

    public int GetPlayerNo()
    {
        return playerNo;
    }

    public void ChangeClothes()
    {
        soundObject.GetComponent<Sound>().PlaySE((int)SOUND.SE_DECIDE);
        int selectNo = canvasCharacterObject.GetComponent<CanvasCharacter>().GetSelectNo();
        SetPlayerNo(selectNo);
    }

    //-------------------------------------
    public float GetHitPoint()
    {
        return hitPoint;
    }

    public float GetHitPointMax()
    {
        return hitPointMax;
    }

    public void SetHitPoint(float num)
    {
        hitPoint = num;
    }

    public void AddHitPoint() //加算
    {
        hitPoint += 2.5f;
        if (hitPoint > hitPointMax) //最大値を超えたら最大値にする
        {
            hitPoint = hitPointMax;
        }
    }

    /// <summary>
    /// The drain per frame is 0.05 plus 0.015 per level and is not scaled by frame time; at level 2
    /// that is 0.08, about 4.8 a second at 60 frames per second, which empties 100 points in about
    /// 21 seconds.
    /// </summary>
    public void SubHitPointEvery() //徐々に減算
    {
        float gameLevel = gameMasterObject.GetComponent<GameMaster>().GetGameLevel();
        hitPoint -= 0.05f + gameLevel * 0.015f;
        // Only a value below zero ends the run.
        if (hitPoint < 0) //0未満になったら0
        {
            hitPoint = 0;
            deathCause = (int)CAUSE.HITPOINT;
            gameMasterObject.GetComponent<GameMaster>().SetGameMode((int)GAMEMODE.GAMEOVER); //死亡
        }
    }

    public int GetDeathCause()
    {
        return deathCause;
    }
}
