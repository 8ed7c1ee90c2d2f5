/*
 * Sits on the GameMgr object and makes the hero's attacks: the normal attack (ATK_Button), the
 * selected skills (Skill1_Button to Skill3_Button) and the dash (DASH_Button). Every timer counts
 * up with game time and stops exactly at its cooldown, which IG_UIMgr shows as the cooldown
 * images. A skill is cast first: the hero stands still while castingTime runs up to its casting
 * time, and a stun or death on the way ends the cast with no effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class Skillgenerator : MonoBehaviour
{
    //무기 코드별 일반공격 (전사, 마법사)
    public List<GameObject> worATK;
    public List<GameObject> magATK;
    //스킬 코드별 스킬 (전사, 마법사)
    public List<GameObject> worSkill;
    public List<GameObject> magSkill;

    public float normalATKcooldown;
    public float normalATKtimer;

    public float dashcooldown;
    public float dashtimer;
    public float dashpower;

    //선택된 스킬별 쿨타임, 시전시간, 타이머
    public List<float> skillcooltime;
    public List<float> skillcastingtime;
    public List<float> skilltimer;

    public bool isCasting;
    public float castingTime;

    DataHub dataHub;
    CACULATOR cACULATOR;
    GameObject player;
    PlayerHealth playerHealth;
    PlayerCtrl playerCtrl;
    int castingidx;

    //스킬 코드별 데미지: 공격력의 기본 %와 스킬 레벨에 따른 추가 % (skillCACULATOR가 훈련소에 보여주는 표, 전사 0, 마법사 1)
    static readonly float[,] standardDMG = { { 70, 150, 200, 80, 120 }, { 150, 120, 80, 300, 250 } };
    static readonly float[,] addDMG = { { 50, 100, 100, 80, 100 }, { 150, 80, 70, 250, 250 } };

    float startATKcooldown;
    float startdashcooldown;
    List<float> startskillcooltime;
    bool isfreeze;

    void Start()
    {
        dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        cACULATOR = GetComponent<CACULATOR>();
        cACULATOR.caculate();
        player = GameObject.FindGameObjectWithTag("Player");
        playerHealth = player.GetComponent<PlayerHealth>();
        playerCtrl = player.GetComponent<PlayerCtrl>();

        skillcooltime = new List<float>();
        skillcastingtime = new List<float>();
        skilltimer = new List<float>();
        for (int i = 0; i < dataHub.skillCode.Count; i++)
        {
            skillcool_dam skillcool_Dam = skillprefab(i).GetComponent<skillcool_dam>();
            skillcooltime.Add(skillcool_Dam.cooldown);
            skillcastingtime.Add(skillcool_Dam.casting);
            skilltimer.Add(skillcool_Dam.cooldown);
        }
        normalATKtimer = normalATKcooldown;
        dashtimer = dashcooldown;
    }

    GameObject skillprefab(int idx)
    {
        if (DataHub.charactorNum == 0)
        {
            return worSkill[dataHub.skillCode[idx]];
        }
        return magSkill[dataHub.skillCode[idx]];
    }

    bool canact()
    {
        return !playerHealth.isDead && !playerHealth.isStun && !isCasting;
    }

    //플레이어가 보는 방향으로 생성
    void spawn(GameObject prefab, float damage)
    {
        GameObject fx = Instantiate(prefab, player.transform.position, player.transform.rotation);
        fx.GetComponent<skillcool_dam>().damage = damage;
    }

    public void attack()
    {
        if (normalATKtimer >= normalATKcooldown && canact())
        {
            if (DataHub.charactorNum == 0)
            {
                spawn(worATK[dataHub.weaponCode[0]], cACULATOR.worATK);
            }
            else
            {
                spawn(magATK[dataHub.weaponCode[0]], cACULATOR.magATK);
            }
            normalATKtimer = 0;
        }
    }

    public void skill(int idx)
    {
        if (skilltimer[idx] >= skillcooltime[idx] && canact())
        {
            isCasting = true;
            castingTime = 0;
            castingidx = idx;
            skilltimer[idx] = 0;
            playerCtrl.enabled = false;
        }
    }

    public void dash()
    {
        if (dashtimer >= dashcooldown && !playerHealth.isDead)
        {
            isCasting = false;
            castingTime = 0;
            //조이스틱이 가리키는 방향, 없으면 보는 방향
            Vector2 way = playerCtrl.faceright ? Vector2.right : Vector2.left;
            if (playerCtrl.dashup) way = Vector2.up;
            else if (playerCtrl.dashright) way = Vector2.right;
            else if (playerCtrl.dashleft) way = Vector2.left;
            else if (playerCtrl.dashdown) way = Vector2.down;
            player.GetComponent<Rigidbody2D>().velocity = way * dashpower;
            dashtimer = 0;
        }
    }

    void Update()
    {
        normalATKtimer = Mathf.Min(normalATKtimer + Time.deltaTime, normalATKcooldown);
        dashtimer = Mathf.Min(dashtimer + Time.deltaTime, dashcooldown);
        for (int i = 0; i < skilltimer.Count; i++)
        {
            skilltimer[i] = Mathf.Min(skilltimer[i] + Time.deltaTime, skillcooltime[i]);
        }

        if (isCasting)
        {
            //스턴이나 사망시 시전 취소
            if (playerHealth.isStun || playerHealth.isDead)
            {
                isCasting = false;
            }
            else
            {
                castingTime += Time.deltaTime;
                if (castingTime >= skillcastingtime[castingidx])
                {
                    isCasting = false;
                    spawn(skillprefab(castingidx), skilldamage(dataHub.skillCode[castingidx]));
                }
            }
        }
    }

    //훈련소와 같은 공식: 공격력 * 기본% + 공격력 * 추가% / 21 * (스킬 레벨 + 1)
    float skilldamage(int code)
    {
        int c = DataHub.charactorNum;
        int[] skillLv = c == 0
            ? new[] { DataHub.worskill_Lv0, DataHub.worskill_Lv1, DataHub.worskill_Lv2, DataHub.worskill_Lv3, DataHub.worskill_Lv4 }
            : new[] { DataHub.magskill_Lv0, DataHub.magskill_Lv1, DataHub.magskill_Lv2, DataHub.magskill_Lv3, DataHub.magskill_Lv4 };
        float atk = c == 0 ? cACULATOR.worATK : cACULATOR.magATK;
        return atk * (standardDMG[c, code] / 100) + atk * (addDMG[c, code] / 100) / 21 * (skillLv[code] + 1);
    }

    //적의 냉기 공격: 모든 쿨타임이 amount만큼 길어진다 (더 긴 쪽이 남는다)
    public void Freeze(float amount)
    {
        if (!isfreeze)
        {
            isfreeze = true;
            startATKcooldown = normalATKcooldown;
            startdashcooldown = dashcooldown;
            startskillcooltime = new List<float>(skillcooltime);
        }
        normalATKcooldown = Mathf.Max(normalATKcooldown, startATKcooldown + amount);
        dashcooldown = Mathf.Max(dashcooldown, startdashcooldown + amount);
        for (int i = 0; i < skillcooltime.Count; i++)
        {
            skillcooltime[i] = Mathf.Max(skillcooltime[i], startskillcooltime[i] + amount);
        }
    }

    public void unFreeze()
    {
        if (isfreeze)
        {
            isfreeze = false;
            normalATKcooldown = startATKcooldown;
            dashcooldown = startdashcooldown;
            skillcooltime = new List<float>(startskillcooltime);
        }
    }
}
