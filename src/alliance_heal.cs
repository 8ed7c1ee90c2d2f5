/*
 * A healing burst built like the explosion. It plays a start sound and restores damage points of
 * health to the player or to allies it touches in about its first 0.1 s. Then it disables its
 * circle collider and is destroyed after attackdestroytime.
 */
using UnityEngine;
public class alliance_heal : MonoBehaviour
{
    alliance_attack_data alliance_Attack_Data;
    private float timer;
    private float _stuntime;
    int hits;
    void Start()
    {
        alliance_Attack_Data = gameObject.GetComponent<alliance_attack_data>();
        hits = 0;
        int stunValue = Random.Range(0, 100);
        if (stunValue < alliance_Attack_Data.stunrate)
        {
            _stuntime = alliance_Attack_Data.stuntime;
        }
        else
        {
            _stuntime = 0f;
        }
        SoundMgr.Instance.playsound(3, alliance_Attack_Data.soundcode0, alliance_Attack_Data.volum0);
        Destroy(gameObject, alliance_Attack_Data.attackdestroytime);
    }

    void Update()
    {
        if (timer < 0.1f)
        {
            timer += Time.deltaTime;
        }
        else if (timer > 0.1f)
        {
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Player and ally hits share one counter, so hitcount caps the total number of bodies
        // healed; with hitcount 2, a player and one ally are healed and a second ally is skipped.
        if (other.tag == "PlayerBody" && hits < alliance_Attack_Data.hitcount )
        {
            if (other)
            {
                other.GetComponentInParent<PlayerHealth>().Heal(alliance_Attack_Data.damage);
            }
            hits++;
        }

        if (other.tag == "AlliBody" && hits < alliance_Attack_Data.hitcount)
        {
            if (other)
            {
                other.GetComponentInParent<AllianceHealth>().Heal(alliance_Attack_Data.damage);
            }
            hits++;
        }
    }
}
