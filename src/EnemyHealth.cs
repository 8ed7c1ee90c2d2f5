using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour
{
    public float startingHealth;            // 캐릭터의 힘 설정하기
    public AudioClip deathClip;             // 죽음 사운드 클립 추가
    public bool isDead;                     // 캐릭터의 생사 여부
    public int gold;                        // 유닛의 보상정신력


    public Slider healthSlider;             // 체력바 게이지 추가하기
    public List<GameObject>hitFX;           // 피격시 이펙트 효과
    public GameObject deathFX;
    public float currentHealth;             // 캐릭터의 현재 힘 설정하기

    private Animator anim;                  // 캐릭터의 애니매이션 설정
    private IG_UIMgr iG_UIMgr;

    private EnemyMovement enemyMovement;
    private Rigidbody2D enemyrb;

    public int spirit = 1;
    public int deathsoundcode;

    void Start()
    {
        enemyrb = GetComponent<Rigidbody2D>();
        anim = GetComponentInChildren<Animator>();
        enemyMovement = GetComponent<EnemyMovement>();
        iG_UIMgr = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();
        currentHealth = startingHealth;         // 현제 체력을 최대치로
        healthSlider.maxValue = startingHealth; // 슬라이더 최대치를 캐릭당 힘으로 설정
        healthSlider.value = currentHealth;     // 슬라이더 현재 값에 현재 캐릭의 힘
        EventCtrl.StartListeningAlli1SkillEvent("Alli1Skill", Alli1Skill);
        EventCtrl.StartListeningAlli2SkillEvent("Alli2Skill", Alli2Skill);
    }

    void OnDestroy()
    {
        EventCtrl.StopListeningAlli1SkillEvent("Alli1Skill", Alli1Skill);
        EventCtrl.StopListeningAlli2SkillEvent("Alli2Skill", Alli2Skill);
    }

    public void TakeDamage(float Damage, float knockbackamount, float stuntime, Transform atkpos, float freezetime, float freezeamount)
    {
        if (isDead)
            return;

        anim.SetTrigger("hit");               // 피격 애니매이션 트리거 설정

        currentHealth -= Damage;                // 받는 데미지 만큼 캐릭 현재 힘에서 차감

        if(knockbackamount > 0)
        {
            knockback(atkpos, knockbackamount);
        }

        if (!hitFX[0].activeSelf)
        {
            hitFX[0].SetActive(true);           // 이펙트 0 활성화
        }
        else if (hitFX[0].activeSelf && !hitFX[1].activeSelf)
        {
            hitFX[1].SetActive(true);           // 이펙트 1 활성화
        }
        else if (hitFX[1].activeSelf && !hitFX[2].activeSelf)
        {
            hitFX[2].SetActive(true);           // 이펙트 2 활성화
        }

        if(stuntime > 0)
        {
            enemyMovement.Stun(stuntime);
        }

        if (freezetime > 0)
        {
            enemyMovement.Freeze(freezetime, freezeamount);
        }

        healthSlider.value = currentHealth;     // 슬라이더 현재 값에 현재 캐릭의 힘

        if (currentHealth <= 0)                 // 체력이 0보다 작거나 같으면 죽음!
        {
            Death();
        }
    }

    void knockback(Transform atkpos, float knockbackamount)
    {
        if (atkpos.position.x < gameObject.transform.position.x)
        {
            enemyrb.velocity = Vector2.right * knockbackamount;
        }
        else if(atkpos.position.x > gameObject.transform.position.x)
        {
            enemyrb.velocity = Vector2.left * knockbackamount;
        }
    }

    void Death()
    {
        isDead = true;                          // 죽음을 트루어로 전환
        gameObject.tag = "Untagged";
        Instantiate(deathFX, gameObject.GetComponent<Transform>().position, Quaternion.identity);
        gameObject.SetActive(false);

        DataHub.GetSprit(spirit, gold);//보상획득
        iG_UIMgr.DispSprit(spirit, gold);//보상 UI 보여주기
        enemyMovement.enabled = false;

        EventCtrl.TriggerGameObjectEvent("TargetDie", gameObject);//타워 타겟 리셋
        EventCtrl.TriggerEnemyDieCountEvent("EnemyDieCount");//적 킬카운트 추가
        switch (deathsoundcode)
        {
            case 0: SoundMgr.Instance.playsound(7, 4, 1); break;
            case 1: SoundMgr.Instance.playsound(7, 13, 1); break;
        }
        Destroy(gameObject,0.5f);
    }
    void Alli1Skill(float alli1damage)
    {
        if (transform.position.x < 9.8)
        {
            TakeDamage(alli1damage * 3, 0, 0,null, 0, 0);
        }
    }
    void Alli2Skill()
    {
        if (DataHub.alii_2_Lv > 90)
        {
            enemyMovement.Stun(4);
        }
        else if (DataHub.alii_2_Lv > 70)
        {
            enemyMovement.Stun(3);
        }
        else if (DataHub.alii_2_Lv >= 50)
        {
            enemyMovement.Stun(2);
        }
    }
}
