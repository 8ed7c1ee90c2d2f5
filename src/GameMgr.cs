/*
 * Runs one stage of a wave-defence game. Awake spawns the player and writes level-based stats and
 * skins onto the ally entries. Start turns DataHub upgrade levels into the ally cap, the cost cap
 * and the cost regeneration rate. CreateEnemy and CreateBoss spawn enemies on timers and add to
 * enemyCount, while death events raise enemyDieCount or lower alliCount. Update refills the shared
 * ally cost and the per-type cooldowns that CreateAlli spends, and once GameClear or
 * GameOver/GameExit sets its flag, the other path is blocked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class GameMgr : MonoBehaviour
{
    public float startwait;
    public List<GameObject> Alliance;
    public Transform[] points;
    public Transform[] Allipoints;
    public List<GameObject> Enemyprefab;
    public List<GameObject> Bossprefab;
    public bool isGameOver;
    public bool isGameClear;
    public Text txtAlliCost;
    public Text waveCount;
    public Text txtalliCount;
    public int AlliNum;
    public GameObject Player;
    GameObject respawn;
    public Slider alliCostSlider;

    public List<RuntimeAnimatorController> alli0_skin;
    public List<RuntimeAnimatorController> alli1_skin;
    public List<RuntimeAnimatorController> alli2_skin;
    public List<RuntimeAnimatorController> alli3_skin;

    /// <summary>
    /// Per-ally-type cooldown clocks in seconds; Update counts each of the first four up to 1 and
    /// CreateAlli needs at least 1, so the list must hold at least four entries.
    /// </summary>
    public List<float> Allitimer;
    LevelData levelData;
    bool waveDone;
    int enemyCount;
    int enemyDieCount;
    IG_UIMgr iG_UIMgr;
    public float reserrctionTime;
    GameObject player;
    NexusCtrl nexusCtrl;
    /// <summary>
    /// Allies currently alive: raised on each spawn in CreateAlli, lowered by the AlliDieCount
    /// event, and kept below allifood by CreateAlli's check.
    /// </summary>
    int alliCount;
    float alliCost;
    int allifood;
    float allicostblock;
    float allicostboost;
    Alliance_status alliance_Status;
    int cost;

    private void Awake()
    {
        // Subscribes by string key; these handlers keep the kill count that decides the clear and
        // the ally count that enforces the cap.
        EventCtrl.StartListeningEnemyDieCountEvent("EnemyDieCount", EnemyDieCount);
        EventCtrl.StartListeningAlliDieCountEvent("AlliDieCount", AlliDieCount);
        levelData = GetComponent<LevelData>();
        alliance_Status = GetComponent<Alliance_status>();

        // The player is created in Awake, which Unity finishes for scene objects before any Start
        // runs, so the tag lookups in Start can find the spawned instance.
        respawn = GameObject.Find("PlayerSpawnPoint");
        Instantiate(Player, respawn.transform.position, Quaternion.identity);
        // status() is called on the Alliance_status component just before Getallistatus reads its
        // alli_* attack and health fields.
        alliance_Status.status();
        Getallistatus();
        levelData.LevelChange();
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        iG_UIMgr = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();
        nexusCtrl = GameObject.FindGameObjectWithTag("Nexus").GetComponent<NexusCtrl>();
        // GetComponentsInChildren includes the parent's own Transform at index 0, which is why
        // every spawn below picks Random.Range(1, Length).
        points = GameObject.Find("SpawnPoint").GetComponentsInChildren<Transform>();
        Allipoints = GameObject.Find("AlliSpawnPoint").GetComponentsInChildren<Transform>();

        // Upgrade levels set the limits: tower_4_Lv 2 allows 3 living allies, tower_5_Lv 2 caps
        // cost at 5 + 6 = 11, and tower_6_Lv 1 regenerates (1 + 1) * 0.5 = 1 cost per second.
        allifood = DataHub.tower_4_Lv + 1;
        allicostblock = 5 + DataHub.tower_5_Lv * 3;
        allicostboost = (DataHub.tower_6_Lv + 1) * 0.5f;
        alliCostSlider.maxValue = allicostblock;
        alliCostSlider.value = 0;
        alliCount = 0;
        txtalliCount.text = alliCount + " / " + allifood;
        if (points.Length > 0)
            levelData.LevelChange();
    }

    public IEnumerator CreateEnemy()
    {
        yield return new WaitForSeconds(startwait);
        // Each wave heals the nexus by tower_2_Lv at its start, runs monsterCount spawn ticks
        // spaced by spwanWaiting, and then waits waveWaiting.
        for (int w = 0; w < levelData.waveCount; w++)
        {
            waveCount.text = "Wave " + (w+1).ToString() + " / " + levelData.waveCount;
            nexusCtrl.heal(DataHub.tower_2_Lv);
            for (int a = 0; a < levelData.monsterCount; a++)
            {
                Spawn(levelData.monsterCode);
                enemyCount++;
                // Secondary types spawn only on the first monsterCount2/3/4 ticks, so with
                // monsterCount 5 and monsterCount2 2 a wave adds 5 + 2 = 7 to enemyCount; a
                // secondary count above monsterCount is limited to monsterCount.
                if (a < levelData.monsterCount2)
                {
                    Spawn(levelData.monsterCode2);
                    enemyCount += 1;
                }
                if (a < levelData.monsterCount3)
                {
                    Spawn(levelData.monsterCode3);
                    enemyCount += 1;
                }
                if (a < levelData.monsterCount4)
                {
                    Spawn(levelData.monsterCode4);
                    enemyCount += 1;
                }
                yield return new WaitForSeconds(levelData.spwanWaiting);

            }

            // After the last wave's spawns, waveDone lets EnemyDieCount end the stage; the direct
            // check here covers the case where every enemy already died before this point.
            if (w == levelData.waveCount-1)
            {
                waveDone = true;
                if (enemyDieCount == enemyCount)
                {
                    GameClear();
                }
            }
            
            yield return new WaitForSeconds(levelData.waveWaiting);

        }

    }
    public IEnumerator CreateBoss()
    {
        yield return new WaitForSeconds(startwait);
        // Bosses also count toward enemyCount, so the clear check in EnemyDieCount waits for them
        // as well as for wave enemies.
        for (int b = 0; b < levelData.bossCount; b++)
        {
            BossSpawn(levelData.bossCode);
            enemyCount++;


            yield return new WaitForSeconds(levelData.bossSpawnWaiting);

        }
    }

    void BossSpawn(int code)
    {
        // Integer Random.Range excludes the upper bound, so with three child spawn points (Length
        // 4) the index is 1, 2 or 3, never the parent at 0.
        int spawnPointIndex = Random.Range(1, points.Length);
        Instantiate(Bossprefab[code], points[spawnPointIndex].position, points[spawnPointIndex].rotation);//프리팹 생성
    }

    void Spawn(int code)
    {
        int spawnPointIndex = Random.Range(1, points.Length);
        Instantiate(Enemyprefab[code], points[spawnPointIndex].position, points[spawnPointIndex].rotation);//프리팹 생성
    }

    public void EnemyDieCount()
    {
        enemyDieCount++;
        // Clear needs both the final wave to have finished spawning and the kill count to match
        // the spawn count exactly.
        if (enemyDieCount == enemyCount && waveDone)
        {
            GameClear();

        }
    }

    public void AlliDieCount()
    {
        // Keeps the "alive / cap" text, for example "2 / 3", in step with the count that
        // CreateAlli checks.
        alliCount--;
        txtalliCount.text = alliCount + " / " + allifood;
    }

    void Update()
    {
        // Cost grows by allicostboost per second and is clamped to allicostblock, so with boost 1
        // and cap 11 it fills from 0 in 11 seconds; the "N1" text shows one decimal, for example
        // "4.3/11".
        if (alliCost < allicostblock)
        {
            alliCost += Time.deltaTime * allicostboost;
        }
        else if(alliCost >= allicostblock)
        {
            alliCost = allicostblock;
        }
        alliCostSlider.value = alliCost;

        txtAlliCost.text = alliCost.ToString("N1") +"/" + allicostblock;

        // Each ally type's clock climbs back to at least 1 second after CreateAlli resets it,
        // which gates the next spawn of that type.
        if (Allitimer[0] < 1) 
        {
            Allitimer[0] += Time.deltaTime;
        }

        if (Allitimer[1] < 1)
        {
            Allitimer[1] += Time.deltaTime;
        }

        if (Allitimer[2] < 1)
        {
            Allitimer[2] += Time.deltaTime;
        }

        if (Allitimer[3] < 1)
        {
            Allitimer[3] += Time.deltaTime;
        }

    }

    public void CreateAlli(int alliNum)
    {
        // A spawn needs the type's 1-second cooldown to have passed and a free slot under
        // allifood; affordability is checked separately below.
        if (Allitimer[alliNum] >= 1 && alliCount < allifood)
        {
            int spawnPointIndex = Random.Range(1, Allipoints.Length);

            // Cost per type: 0 costs 3, 1 and 3 cost 4, 2 costs 5.
            switch(alliNum)
            {
                case 0:
                    cost = 3;
                    break;

                case 1:
                    cost = 4;
                    break;

                case 2:
                    cost = 5;
                    break;

                case 3:
                    cost = 4;
                    break;

                default:
                    break;
            }

            // If cost is short nothing spawns: 3.7 available for type 1 (cost 4) gives -0.3, yet
            // the cooldown below is still reset.
            if(alliCost-cost >= 0)
            {
                alliCost -= cost;
                Instantiate(Alliance[alliNum], Allipoints[spawnPointIndex].transform.position, Quaternion.identity);//프리팹 생성
                // Turns on the matching cooldown image, so IG_UIMgr's AlliCCoolDownImg list is
                // indexed by the same ally number.
                iG_UIMgr.AlliCCoolDownImg[alliNum].gameObject.SetActive(true);
                alliCount++;
                SoundMgr.Instance.playsound(1, 91, 1);
            }


            Allitimer[alliNum] = 0;


            txtalliCount.text = alliCount + " / " + allifood;
        }
    }

    /// <summary>
    /// Ends the stage as a loss unless it was already cleared: hides the player, passes 4 +
    /// tower_3_Lv * 2 to the nexus heal (10 at level 3), stores stageLevel - 1 as the best stage
    /// when stageLevel exceeds the stored best, then starts the defeat UI and switches the sound.
    /// </summary>
    public void GameOver()
    {
        if (!isGameClear)
        {
            isGameOver = true;

            player.SetActive(false);
            nexusCtrl.heal(4 + DataHub.tower_3_Lv * 2);
            if (DataHub.stageLevel > DataHub.bestStageLevel)
            {
                DataHub.bestStageLevel = DataHub.stageLevel - 1;
                ObscuredPrefs.SetInt("BESTSTAGE_LV", DataHub.bestStageLevel);
            }

            iG_UIMgr.StartCoroutine(iG_UIMgr.Defeat());
            nexusCtrl.healcostcaculator();

            SoundMgr.Instance.speakers[0].Stop();
            
            SoundMgr.Instance.playsound(1, 30, 1);
        }

    }

    /// <summary>
    /// Same loss path as GameOver, except that it skips the nexus heal.
    /// </summary>
    public void GameExit()
    {
        if (!isGameClear)
        {
            isGameOver = true;
            player.SetActive(false);
            if (DataHub.stageLevel > DataHub.bestStageLevel)
            {
                DataHub.bestStageLevel = DataHub.stageLevel - 1;
                ObscuredPrefs.SetInt("BESTSTAGE_LV", DataHub.bestStageLevel);
            }

            iG_UIMgr.StartCoroutine(iG_UIMgr.Defeat());
            nexusCtrl.healcostcaculator();

            SoundMgr.Instance.speakers[0].Stop();

            SoundMgr.Instance.playsound(1, 30, 1);
        }

    }

    /// <summary>
    /// Ends the stage as a win unless it was already lost; resetting enemyDieCount and waveDone
    /// stops later EnemyDieCount calls from reaching GameClear again.
    /// </summary>
    public void GameClear()
    {
        if (!isGameOver)
        {
            isGameClear = true;
            enemyDieCount = 0;
            waveDone = false;
            player.SetActive(false);
            nexusCtrl.heal(4 + DataHub.tower_3_Lv * 2);
            if (DataHub.stageLevel > DataHub.bestStageLevel)
            {
                DataHub.bestStageLevel = DataHub.stageLevel - 1;
                ObscuredPrefs.SetInt("BESTSTAGE_LV", DataHub.bestStageLevel);
            }

            iG_UIMgr.StartCoroutine(iG_UIMgr.Clear());
            nexusCtrl.healcostcaculator();

            SoundMgr.Instance.speakers[0].Stop();
            // The clear sound depends on whether the level had more than one boss.
            if(levelData.bossCount> 1)
                SoundMgr.Instance.playsound(1, 37, 1);
            else
                SoundMgr.Instance.playsound(1, 36, 1);
        }
    }

    /// <summary>
    /// Shows the resurrection UI, waits reserrctionTime, and respawns the player at
    /// PlayerSpawnPoint only if the stage did not end during the wait.
    /// </summary>
    IEnumerator Reserrection()
    {
        iG_UIMgr.reserrction();
        yield return new WaitForSeconds(reserrctionTime);

        if (!isGameClear && !isGameOver)
        {
            player.transform.position = respawn.transform.position;
            player.SetActive(true);
            // StartCoroutine with a string finds the coroutine by name, so renaming
            // PowerOverwhelming in PlayerHealth breaks this call without a compile error.
            player.GetComponent<PlayerHealth>().StartCoroutine("PowerOverwhelming");
        }
        yield return null;

    }


    /// <summary>
    /// Writes attack, health and animator skin onto the Alliance entries themselves, which
    /// CreateAlli later instantiates, so each spawned ally carries these values; only indices 0 to
    /// 3 are handled.
    /// </summary>
    void Getallistatus()
    {
        for (int i = 0; i < Alliance.Count; i++)
        {
            switch (i)
            {
                case 0:
                    Alliance[i].GetComponent<AllianceMovement>().atkFx.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_0_atk;
                    Alliance[i].GetComponent<AllianceHealth>().startingHealth = alliance_Status.alli_0_starthealth;
                    // Skin tier is level / 10, capped at 5: level 37 picks alli0_skin[3], so each
                    // skin list needs six entries.
                    if (DataHub.alii_0_Lv >= 50)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[5];
                    }
                    else if (DataHub.alii_0_Lv >= 40)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[4];
                    }
                    else if (DataHub.alii_0_Lv >= 30)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[3];
                    }
                    else if (DataHub.alii_0_Lv >= 20)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[2];
                    }
                    else if (DataHub.alii_0_Lv >= 10)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[1];
                    }
                    else
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli0_skin[0];
                    }

                    break;

                case 1:
                    Alliance[i].GetComponent<AllianceMovement>().atkFx.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_1_atk;
                    Alliance[i].GetComponent<AllianceHealth>().startingHealth = alliance_Status.alli_1_starthealth;
                    if (DataHub.alii_1_Lv >= 50)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[5];
                    }
                    else if (DataHub.alii_1_Lv >= 40)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[4];
                    }
                    else if (DataHub.alii_1_Lv >= 30)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[3];
                    }
                    else if (DataHub.alii_1_Lv >= 20)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[2];
                    }
                    else if (DataHub.alii_1_Lv >= 10)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[1];
                    }
                    else
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli1_skin[0];
                    }
                    break;

                case 2:
                    Alliance[i].GetComponent<AllianceMovement>().atkFx.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_2_atk;
                    Alliance[i].GetComponent<AllianceHealth>().startingHealth = alliance_Status.alli_2_starthealth;

                    if (DataHub.alii_2_Lv >= 50)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[5];
                    }
                    else if (DataHub.alii_2_Lv >= 40)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[4];
                    }
                    else if (DataHub.alii_2_Lv >= 30)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[3];
                    }
                    else if (DataHub.alii_2_Lv >= 20)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[2];
                    }
                    else if (DataHub.alii_2_Lv >= 10)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[1];
                    }
                    else
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli2_skin[0];
                    }
                    break;

                case 3:
                    Alliance[i].GetComponent<AllianceMovement>().atkFx.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_3_atk;
                    // Type 3's explosion and skill effects deal a third of its attack, so 30
                    // attack gives 10.
                    Alliance[i].GetComponent<AllianceMovement>().atkFx.GetComponent<alliance_shoot_attack>().explosion.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_3_atk / 3f;
                    Alliance[i].GetComponent<AllianceMovement>().skillFx.GetComponent<alliance_attack_data>().damage = alliance_Status.alli_3_atk / 3f;

                    Alliance[i].GetComponent<AllianceHealth>().startingHealth = alliance_Status.alli_3_starthealth;
                    if (DataHub.alii_3_Lv >= 50)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[5];
                    }
                    else if (DataHub.alii_3_Lv >= 40)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[4];
                    }
                    else if (DataHub.alii_3_Lv >= 30)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[3];
                    }
                    else if (DataHub.alii_3_Lv >= 20)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[2];
                    }
                    else if (DataHub.alii_3_Lv >= 10)
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[1];
                    }
                    else
                    {
                        Alliance[i].GetComponentInChildren<Animator>().runtimeAnimatorController = alli3_skin[0];
                    }
                    break;
                default:
                    break;
            }
        }
    }

/// <summary>
/// Each skill button raises its event; skills 1 and 3 pass the current attack value, and skill 2
/// passes none.
/// </summary>
public void Alli1Skill()
    {
        EventCtrl.TriggerAlli1SkillEvent("Alli1Skill", alliance_Status.alli_1_atk);
    }

    public void Alli2Skill()
    {
        EventCtrl.TriggerAlli2SkillEvent("Alli2Skill");
    }

    public void Alli3Skill()
    {
        EventCtrl.TriggerAlli3SkillEvent("Alli3Skill", alliance_Status.alli_3_atk);
    }
}
