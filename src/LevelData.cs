/*
 * Holds the spawn settings for the current stage: wave count and wait, four monster codes with
 * their counts, a spawn wait, and a boss code, count and wait. LevelChange picks a fixed row for
 * DataHub.stageLevel and copies it into the fields through levelChanger. Stages 1 to 50 each have
 * a row. Monster codes move to a new group of four every ten stages, and only stages 10, 20, 30,
 * 40 and 50 have a boss count above zero.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
    public int waveCount;                    //webegin 파도 카운팅횟수
    public float waveWaiting;                //webegin 파도 카운팅 시간

    public int monsterCode;                  //몬스터 코드
    public int monsterCode2;                  //몬스터 코드
    public int monsterCode3;                  //몬스터 코드
    public int monsterCode4;                  //몬스터 코드

    public int monsterCount;                 //몬스터 소환횟수
    public int monsterCount2;                 //몬스터 소환횟수
    public int monsterCount3;                 //몬스터 소환횟수
    public int monsterCount4;                 //몬스터 소환횟수

    public float spwanWaiting;               //CreateEnemy 몬스터소환 대기시간

    public float bossSpawnWaiting;           //CreateBoss 보스소환 대기시간
    public int bossCode;                     //보스 코드
    public int bossCount;                    //보스 소환횟수

    void Awake()
    {
        
    }

    /// <summary>
    /// Copies each argument into its field by position: WC and WW go to the wave fields, MC to MC4
    /// to the monster codes, MC1C to MC4C to their counts in the same order, SW to spwanWaiting,
    /// then BC, BC1C and BSW to the boss code, count and wait. No value is checked.
    /// </summary>
    public void levelChanger(
                            int WC, float WW,
                            int MC, int MC2, int MC3, int MC4,
                            int MC1C, int MC2C, int MC3C, int MC4C,
                            float SW,
                            int BC, int BC1C, float BSW)
    {
        waveCount = WC;
        waveWaiting = WW;

        monsterCode = MC;
        monsterCode2 = MC2;
        monsterCode3 = MC3;
        monsterCode4 = MC4;

        monsterCount = MC1C;
        monsterCount2 = MC2C;
        monsterCount3 = MC3C;
        monsterCount4 = MC4C;

        spwanWaiting = SW;

        bossCode = BC;
        bossCount = BC1C;

        bossSpawnWaiting = BSW;
    }

    /// <summary>
    /// Selects the row for DataHub.stageLevel. There is no default case, so a level outside 1 to 50
    /// leaves every field as it was; GetGameClear caps the level at 50, which matches the last row.
    /// spwanWaiting is 0.5 in every row.
    /// </summary>
    public void LevelChange()
    {
        switch (DataHub.stageLevel)
        {
            // Stage 1 gives one wave with a 5 second wait, monster codes 0 to 3 with counts 3, 0,
            // 2 and 0, and no boss.
            case 1:
         //(WC, WW, MC, MC2, MC3, MC4, MC1C, MC2C, MC3C, MC4C,SW, BC, BC1C, BSW)
         levelChanger(1, 5f, 0, 1, 2, 3,  3, 0, 2, 0,  0.5f,  0,  0,  0f);

                break;
            case 2:
         levelChanger(2, 5f, 0, 1, 2, 3,  3, 0, 2, 0,   0.5f,  0,  0,  0f);
                break;
            case 3:
         levelChanger(2, 5f, 0, 1, 2, 3,  4, 0, 4, 0,   0.5f,  0,  0,  0f);
                break;
            case 4:
         levelChanger(4, 5f, 0, 1, 2, 3,  3, 0, 2, 0,   0.5f,  0,  0,  0f);
                break;
            case 5:
         levelChanger(2, 7f, 0, 1, 2, 3,  7, 0, 3, 0,   0.5f,  0,  0,  0f);
                break;
            case 6:
         levelChanger(1, 5f, 0, 1, 2, 3,  6, 3, 3, 3,   0.5f,  0,  0,  0f);
                break;
            case 7:
         // From here the first two codes swap places, so code 1 takes the first count; the same
         // swap starts again at stages 17, 27, 36 and 46.
         levelChanger(2, 10f, 1, 0, 2, 3, 6, 3, 0, 2,    0.5f,  0,  0,  0f);
                break;
            case 8:
         levelChanger(2, 10f, 1, 0, 2, 3, 10, 0, 0, 3,   0.5f,  0,  0,  0f);
                break;
            case 9:
         levelChanger(1, 5f, 1, 0, 2, 3,  20, 0, 0, 8,   0.5f,  0,  0,  0f);
                break;
            case 10:
         // Stage 10 adds the first boss, code 0 with count 3 and wait 3, after two waves with 14
         // of code 1 and 4 of code 3.
         levelChanger(2, 5f, 1, 0, 2, 3,  14, 0, 0, 4,   0.5f,  0,  3,  3f);
                break;
            case 11:
         // Stage 11 switches to monster codes 4 to 7; the later groups are 8 to 11 from stage 21,
         // 12 to 15 from stage 31 and 16 to 19 from stage 41.
         levelChanger(1, 5f, 4, 5, 6, 7,  15, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 12:
         levelChanger(2, 5f, 4, 5, 6, 7,  10, 0, 3, 0,   0.5f,  0,  0,  0f);
                break;
            case 13:
         levelChanger(2, 5f, 4, 5, 6, 7,  11, 0, 4, 0,   0.5f,  0,  0,  0f);
                break;
            case 14:
         levelChanger(2, 5f, 4, 5, 6, 7,  12, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 15:
         levelChanger(2, 5f, 4, 5, 6, 7,  10, 0, 7, 0,   0.5f,  0,  0,  0f);
                break;
            case 16:
         levelChanger(1, 5f, 4, 5, 6, 7,  12, 9, 8, 5,   0.5f,  0,  0,  0f);
                break;
            case 17:
         levelChanger(1, 5f, 5, 4, 6, 7,  8, 3, 2, 5,   0.5f,  0,  0,  0f);
                break;
            case 18:
         levelChanger(2, 5f, 5, 4, 6, 7,  12, 0, 0, 6,   0.5f,  0,  0,  0f);
                break;
            case 19:
         levelChanger(2, 15f, 5, 4, 6, 7, 15, 0, 0, 5,   0.5f,  0,  0,  0f);
                break;
            case 20:
         // The boss code rises by one per boss stage: 1 here, then 2, 3 and 4 at stages 30, 40 and
         // 50, with counts 4, 6, 6 and 7.
         levelChanger(3, 20f, 5, 4, 6, 7, 15, 0, 0, 4,   0.5f,  1,  4,  5f);
                break;
            case 21:
         levelChanger(2, 20f, 8, 9, 10, 11, 10, 0, 7, 0,   0.5f,  0,  0,  0f);
                break;
            case 22:
         levelChanger(2, 20f, 8, 9, 10, 11, 15, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 23:
         levelChanger(2, 20f, 8, 9, 10, 11, 17, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 24:
         levelChanger(2, 20f, 8, 9, 10, 11, 20, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 25:
         levelChanger(2, 20f, 8, 9, 10, 11, 15, 0, 10, 0,   0.5f,  0,  0,  0f);
                break;
            case 26:
         levelChanger(2, 20f, 8, 9, 10, 11, 10, 5, 7, 3,   0.5f,  0,  0,  0f);
                break;
            case 27:
         levelChanger(2, 20f, 9, 8, 10, 11,  10, 5, 3, 6,   0.5f,  0,  0,  0f);
                break;
            case 28:
         levelChanger(2, 20f, 9, 8, 10, 11,  20, 0, 0, 8,   0.5f,  0,  0,  0f);
                break;
            case 29:
         levelChanger(3, 20f, 9, 8, 10, 11,  14, 0, 0, 5,   0.5f,  0,  0,  0f);
                break;
            case 30:
         levelChanger(3, 20f, 9, 8, 10, 11,  15, 0, 0, 5,   0.5f,  2,  6,  3f);
                break;
            case 31:
         levelChanger(2, 20f, 12, 13, 14, 15, 20, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 32:
         levelChanger(3, 20f, 12, 13, 14, 15, 10, 0, 8, 0,   0.5f,  0,  0,  0f);
                break;
            case 33:
         levelChanger(4, 20f, 12, 13, 14, 15, 10, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 34:
         levelChanger(4, 20f, 12, 13, 14, 15, 12, 0, 4, 0,   0.5f,  0,  0,  0f);
                break;
            case 35:
         levelChanger(3, 20f, 12, 13, 14, 15, 15, 0, 7, 0,   0.5f,  0,  0,  0f);
                break;
            case 36:
         levelChanger(3, 20f, 13, 12, 14, 15, 5, 9, 3, 5,   0.5f,  0,  0,  0f);
                break;
            case 37:
         levelChanger(3, 20f, 13, 12, 14, 15, 5, 12, 2, 5,   0.5f,  0,  0,  0f);
                break;
            case 38:
         levelChanger(3, 25f, 13, 12, 14, 15, 19, 0, 0, 4,   0.5f,  0,  0,  0f);
                break;
            case 39:
         levelChanger(3, 20f, 13, 12, 14, 15, 19, 0, 0, 7,   0.5f,  0,  0,  0f);
                break;
            case 40:
         levelChanger(3, 25f, 13, 12, 14, 15, 19, 0, 0, 6,   0.5f,  3,  6,  10f);
                break;
            case 41:
         levelChanger(3, 20f, 16, 17, 18, 19, 15, 0, 7, 0,   0.5f,  0,  0,  0f);
                break;
            case 42:
         levelChanger(3, 30f, 16, 17, 18, 19, 19, 0, 5, 0,   0.5f,  0,  0,  0f);
                break;
            case 43:
         levelChanger(3, 30f, 16, 17, 18, 19, 20, 0, 6, 0,   0.5f,  0,  0,  0f);
                break;
            case 44:
         levelChanger(4, 20f, 16, 17, 18, 19, 14, 0, 6, 0,   0.5f,  0,  0,  0f);
                break;
            case 45:
         // Stage 45 spawns 20 each of its first and third codes over two waves, the largest pair
         // of counts in the table.
         levelChanger(2, 20f, 16, 17, 18, 19,   20, 0, 20, 0,   0.5f,  0,  0,  0f);
                break;
            case 46:
         levelChanger(3, 25f, 17, 16, 18, 19, 9, 10, 3, 5,   0.5f,  0,  0,  0f);
                break;
            case 47:
         levelChanger(3, 20f, 17, 16, 18, 19, 12, 3, 3, 5,   0.5f,  0,  0,  0f);
                break;
            case 48:
         levelChanger(3, 20f, 17, 16, 18, 19, 15, 0, 0, 14,   0.5f,  0,  0,  0f);
                break;
            case 49:
         levelChanger(3, 20f, 17, 16, 18, 19, 19, 0, 0, 10,   0.5f,  0,  0,  0f);
                break;
            case 50:
         levelChanger(3, 20f, 17, 16, 18, 19, 13, 0, 0, 9,    0.5f,  4,  7,  10f);
                break;

        }
    }

}
