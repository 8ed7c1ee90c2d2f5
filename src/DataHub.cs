/*
 * Keeps the player's saved progress in static fields so any script in any scene can read it. Awake
 * loads them all from ObscuredPrefs on an object kept alive across scene loads. GetSprit is the
 * write path for rewards: it adds to one currency chosen by charactorNum and to gold, caps each at
 * two billion and saves at once. Other values are only loaded here, not saved, and the two lists
 * belong to this instance rather than being static.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class DataHub : MonoBehaviour
{
    /// <summary>
    /// Selects which currency GetSprit credits: 0 for courage, 1 for wisdom, and any other value
    /// for neither.
    /// </summary>
    public static int charactorNum = 0;

    //구 보유 경험치;
    public static int worLv;
    //마 보유 경험치;
    public static int magLv;

    //보유골드
    public static int gold;

    //나의 용감 정신력
    public static int courage;

    //나의 지혜 정신력
    public static int wisdom;

    //최고기록
    public static int bestScore;

    //시작스테이지
    public static int startLevel;

    //게임시작 스테이지
    public static int stageLevel;

    //도달한 최고 스테이지
    public static int bestStageLevel;

    //타워강화
    public static int tower_0_Lv;
    public static int tower_1_Lv;
    public static int tower_2_Lv;
    public static int tower_3_Lv;
    public static int tower_4_Lv;
    public static int tower_5_Lv;
    public static int tower_6_Lv;

    //동료강화
    public static int alii_0_Lv;
    public static int alii_1_Lv;
    public static int alii_2_Lv;
    public static int alii_3_Lv;

    //스킬강화
    public static int worskill_Lv0;
    public static int worskill_Lv1;
    public static int worskill_Lv2;
    public static int worskill_Lv3;
    public static int worskill_Lv4;
    public static int magskill_Lv0;
    public static int magskill_Lv1;
    public static int magskill_Lv2;
    public static int magskill_Lv3;
    public static int magskill_Lv4;

    //스킬포인트
    public static int worskillpoint;
    public static int magskillpoint;

    //스킬 리스트   
    public  List<int> skillCode;

    //무기 리스트 보유
    public List<int> weaponCode;


    //언어코드
    public static int LanguageCode;

    //사격연습체험
    public static bool firstshot;


    private void Awake()
    {
        Screen.SetResolution(1920, 1080, true);//플레이화면해상도셋팅
        DontDestroyOnLoad(gameObject);      //오브젝트 파괴 금지

        charactorNum = ObscuredPrefs.GetInt("CHARACTERCODE", 0);

        //무기로드
        if (ObscuredPrefs.HasKey("WEAPONCODE0"))
        {
            // Only index 0 is read, so at most one saved weapon code is appended; without a saved
            // WEAPONCODE0 the list is reset to just weapon 0.
            for (int i = 0; i < 1; i++)
            {
                int code = ObscuredPrefs.GetInt("WEAPONCODE" + i, 0);
                weaponCode.Add(code);
                weaponCode.Sort();
            }
        }
        else
        {
            weaponCode.Clear();
            weaponCode.Add(0);
        }

        //스킬로드
        for (int i = 0; i < 3; i++)
        {
            // Skill slots 0 to 2 are each optional; missing keys are skipped, and the list is
            // re-sorted after each add.
            if (ObscuredPrefs.HasKey("SKILLCODE" + i))
            {              
                skillCode.Add(ObscuredPrefs.GetInt("SKILLCODE" + i, 0));
                skillCode.Sort();
            }
        }

        bestScore = ObscuredPrefs.GetInt("BEST_SCORE", 0);
        // Gold, courage and wisdom share one large default, used only when no value has been saved
        // yet.
        gold = ObscuredPrefs.GetInt("GOLD", 901_290_120);
        courage = ObscuredPrefs.GetInt("COURAGE", 901_290_120);
        wisdom = ObscuredPrefs.GetInt("WISDOM", 901_290_120);

        //플레이어 강화수치
        worLv = ObscuredPrefs.GetInt("WORRIOR_LV", 0);
        magLv = ObscuredPrefs.GetInt("MAGICIAN_LV", 0);

        //동료강화수치
        alii_0_Lv = ObscuredPrefs.GetInt("ALLI_0_LV", 0);
        alii_1_Lv = ObscuredPrefs.GetInt("ALLI_1_LV", 0);
        alii_2_Lv = ObscuredPrefs.GetInt("ALLI_2_LV", 0);
        alii_3_Lv = ObscuredPrefs.GetInt("ALLI_3_LV", 0);

        startLevel = ObscuredPrefs.GetInt("STARTLEVEL", 0);
        bestStageLevel = ObscuredPrefs.GetInt("BESTSTAGE_LV", 0);

        //타워강화
        tower_0_Lv = ObscuredPrefs.GetInt("TOWER_0_LV", 0);
        tower_1_Lv = ObscuredPrefs.GetInt("TOWER_1_LV", 0);
        tower_2_Lv = ObscuredPrefs.GetInt("TOWER_2_LV", 0);
        tower_3_Lv = ObscuredPrefs.GetInt("TOWER_3_LV", 0);
        tower_4_Lv = ObscuredPrefs.GetInt("TOWER_4_LV", 0);
        tower_5_Lv = ObscuredPrefs.GetInt("TOWER_5_LV", 0);
        tower_6_Lv = ObscuredPrefs.GetInt("TOWER_6_LV", 0);


        //무기스킬
        worskill_Lv0 = ObscuredPrefs.GetInt("WOR_SKILL_LV0", 0);
        worskill_Lv1 = ObscuredPrefs.GetInt("WOR_SKILL_LV1", 0);
        worskill_Lv2 = ObscuredPrefs.GetInt("WOR_SKILL_LV2", 0);
        worskill_Lv3 = ObscuredPrefs.GetInt("WOR_SKILL_LV3", 0);
        worskill_Lv4 = ObscuredPrefs.GetInt("WOR_SKILL_LV4", 0);
        magskill_Lv0 = ObscuredPrefs.GetInt("MAG_SKILL_LV0", 0);
        magskill_Lv1 = ObscuredPrefs.GetInt("MAG_SKILL_LV1", 0);
        magskill_Lv2 = ObscuredPrefs.GetInt("MAG_SKILL_LV2", 0);
        magskill_Lv3 = ObscuredPrefs.GetInt("MAG_SKILL_LV3", 0);
        magskill_Lv4 = ObscuredPrefs.GetInt("MAG_SKILL_LV4", 0);

        //스킬포인트
        worskillpoint = ObscuredPrefs.GetInt("WOR_SKILL_POINT", 0);
        magskillpoint = ObscuredPrefs.GetInt("MAG_SKILL_POINT", 0);

        //언어저장
        if (ObscuredPrefs.HasKey("LANGUAGECODE"))
        {
            LanguageCode = ObscuredPrefs.GetInt("LANGUAGECODE");          
        }
        else
        {
            // Language falls back to code 1 when none has been saved.
            LanguageCode = 1;
        }

        //사격연습체험저장
        firstshot = ObscuredPrefs.GetBool("FIRST_SHOT");



        // A best stage of 0 or less means no progress was saved, since the keys default to 0, so
        // stage, start and best are all forced to 1.
        if (bestStageLevel <= 0)
        {
            stageLevel = 1;
            startLevel = 1;
            bestStageLevel = 1;
        }

        // Play begins at the chosen start stage, not the best one: STARTLEVEL 5 with BESTSTAGE_LV
        // 12 gives stageLevel 5.
        stageLevel = startLevel;

    }




    /// <summary>
    /// value goes to the selected character's currency and _gold always goes to gold. Each total is
    /// clamped to 2,000,000,000 before saving, so gold of 1,999,999,990 plus 50 is stored as
    /// 2,000,000,000. Each call writes to ObscuredPrefs immediately.
    /// </summary>
    public static void GetSprit(int value, int _gold)
    {
        if(charactorNum == 0)
        {
            courage = courage + value;
            if (courage > 2000000000)
            {
                courage = 2000000000;
            }
            ObscuredPrefs.SetInt("COURAGE", courage);
        }
        else if(charactorNum == 1)
        {
            wisdom = wisdom + value;
            if (wisdom > 2000000000)
            {
                wisdom = 2000000000;
            }
            ObscuredPrefs.SetInt("WISDOM", wisdom);
        }

        gold = gold + _gold;
        if (gold > 2000000000)
        {
            gold = 2000000000;
        }
        ObscuredPrefs.SetInt("GOLD", gold);
    }



}
