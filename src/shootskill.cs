/*
 * Flies a projectile forward at the configured speed, spawning a muzzle effect on start. The first
 * enemy body it touches takes random damage, then the projectile spawns the optional explosion and
 * destroys itself. Touching a Nexus or PlayerBD collider does the same without dealing damage.
 */
using UnityEngine;

public class shootskill : MonoBehaviour
{

    public GameObject muzzle;
    public GameObject explosion;
    skillcool_dam skillcool_Dam;
    int hits;
    private float _stuntime;
    private float amount;
    float skilldam;

    // Use this for initialization
    void Start()
    {
        skillcool_Dam = gameObject.GetComponent<skillcool_dam>();
        skilldam = skillcool_Dam.damage;
        Instantiate(muzzle, gameObject.transform.position, gameObject.transform.rotation);
        hits = 0;
        if (explosion)
        {
            // Writes this projectile's damage into the explosion object's skillcool_dam before any
            // copy is made, so spawned explosions carry that value.
            explosion.GetComponent<skillcool_dam>().damage = skillcool_Dam.damage;
        }
        int rate = Random.Range(0, 100);
        if (rate < skillcool_Dam.stunrate)
        {
            _stuntime = skillcool_Dam.stuntime;
        }
        else
        {
            _stuntime = 0;
        }
        SoundMgr.Instance.playsound(1, skillcool_Dam.soundcode0, skillcool_Dam.volum0);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.right * skillcool_Dam.speed * Time.deltaTime;

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "EnemyBody")
        {
            if (hits < skillcool_Dam.hitcount)
            {
                // Uses the inclusive damage ± damagegap range, the same formula as the other
                // skills.
                amount = Random.Range((int)skilldam - (int)skillcool_Dam.damagegap, (int)skilldam + (int)skillcool_Dam.damagegap + 1);
                if (other)
                {
                    other.gameObject.GetComponentInParent<EnemyHealth>().TakeDamage(amount, skillcool_Dam.knockbackamount, _stuntime, gameObject.transform, skillcool_Dam.freezingTime, skillcool_Dam.freezamount);
                }

                hits++;
                if (explosion)
                    Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                Destroy(gameObject);
            }

        }
        else if (other.tag == "Nexus" || other.tag == "PlayerBD")
        {
            if (hits < skillcool_Dam.hitcount)
            {
                if (explosion)
                    Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }
}
