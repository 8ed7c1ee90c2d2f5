/*
 * Tracks an ally's health and its slider and plays heal and hit effects. On death it untags and
 * hides the unit, disables its AllianceMovement, raises the TargetDie and AlliDieCount events, and
 * destroys the object three seconds later. Healing comes from heal attacks and from the Alli3Skill
 * event it subscribes to in Start.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class AllianceHealth : MonoBehaviour
{
    public float startingHealth;      
    public AudioClip deathClip;       
    public bool isDead;                

    public Slider healthSlider;
    public List<GameObject> hitFX;
    public GameObject deathFX;
    public GameObject healFX;

    private Animator anim;          

    private float currentHealth;     

    private AllianceMovement allianceMovement;

    private Rigidbody2D allirb;

    private void Start()
    {
        allirb = GetComponent<Rigidbody2D>();
        anim = GetComponentInChildren<Animator>();
        allianceMovement = GetComponent<AllianceMovement>();
        currentHealth = startingHealth;

        // The slider range matches startingHealth, which is also the heal cap.
        healthSlider.maxValue = startingHealth;
        healthSlider.value = currentHealth;

        EventCtrl.StartListeningAlli3SkillEvent("Alli3Skill", Alli3Skill);
    }

    private void OnDestroy()
    {
        EventCtrl.StopListeningAlli3SkillEvent("Alli3Skill", Alli3Skill);
    }

    public void Heal(float healamount)
    {
        if (!isDead)
        {
            currentHealth = currentHealth + healamount;
            if (currentHealth > startingHealth)
            {
                currentHealth = startingHealth;
            }
            healthSlider.value = currentHealth;
            // Turning the effect off and on again re-enables it even when it is still showing from
            // the previous heal.
            healFX.SetActive(false);
            healFX.SetActive(true);
        }
    }
    public void TakeDamage(float Damage, float knockbackamount, float stuntime, Transform enemy, float freezetime, float freezeamount)
    {
        if (isDead)
        {
            return;
        }

        anim.SetTrigger("hit");

        currentHealth -= Damage;
        if(knockbackamount > 0)
        {
            knockback(enemy, knockbackamount);
        }
        // hitFX works as a pool of three: the first inactive effect is shown, and when all three
        // are active this hit shows none. The list needs at least three entries.
        if (!hitFX[0].activeSelf)
        {
            hitFX[0].SetActive(true);
        }
        else if (hitFX[0].activeSelf && !hitFX[1].activeSelf)
        {
            hitFX[1].SetActive(true);
        }
        else if (hitFX[1].activeSelf && !hitFX[2].activeSelf)
        {
            hitFX[2].SetActive(true);
        }
        
        if (stuntime > 0)
        {
            allianceMovement.Stun(stuntime);
        }
        if (freezetime > 0)
        {
            allianceMovement.Freeze(freezetime, freezeamount);
        }
        healthSlider.value = currentHealth;

        // Zero health counts as death. The tag is cleared so tag checks elsewhere no longer match
        // this object, and TargetDie lets units tracing it drop the target.
        if (currentHealth <= 0)
        {
            isDead = true;
            this.gameObject.tag = "Untagged";
            Instantiate(deathFX, this.gameObject.GetComponent<Transform>().position, Quaternion.identity);
            this.gameObject.SetActive(false);
            allianceMovement.enabled = false;
            EventCtrl.TriggerGameObjectEvent("TargetDie", gameObject);
            EventCtrl.TriggerAlliDieCountEvent("AlliDieCount");
            SoundMgr.Instance.playsound(7, 4, 1f);
            Destroy(gameObject, 3f);
        }
    }
    void knockback(Transform enemyPos, float knockbackamount)
    {
        // The push points away from the attacker along x only and replaces the current velocity;
        // equal x positions leave it unchanged.
        if (enemyPos.position.x < gameObject.transform.position.x)
        {
            allirb.velocity = Vector2.right * knockbackamount;
        }
        else if (enemyPos.position.x > gameObject.transform.position.x)
        {

            allirb.velocity = Vector2.left * knockbackamount;
        }
    }
    void Alli3Skill(float alli3heal)
    {
        Heal(alli3heal);
    }

}
