/*
 * Moves a skill object along its local right axis at the configured speed and damages the enemy
 * bodies its trigger touches, up to hitcount hits in total.
 */
using UnityEngine;

public class normalskill : MonoBehaviour
{
    /// <summary>
    /// When true, the collider stays on for the object's whole life. Otherwise it turns off after
    /// about 0.1 s, giving a single brief hit window.
    /// </summary>
    public bool continuingskill;
    skillcool_dam skillcool_Dam;
    private float timer;
    int hits;
    private float _stuntime;
    private float amount;
    float skilldam;

    // Use this for initialization
    void Start()
    {
        hits = 0;
        skillcool_Dam = gameObject.GetComponent<skillcool_dam>();
        skilldam = skillcool_Dam.damage;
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

        if (!continuingskill)
        {
            if (timer < 0.1f)
            {
                timer += Time.deltaTime;
            }
            else if (timer > 0.1f)
            {
                // Disables the box collider if there is one, otherwise the circle collider; one of
                // the two must be present.
                if (gameObject.GetComponent<BoxCollider2D>())
                {
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }
                else
                {
                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                }
            }
        }
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "EnemyBody")
        {
            if (hits < skillcool_Dam.hitcount)
            {
                // Damage is an integer drawn from damage ± damagegap inclusive, so 100 and 10 give
                // 90 to 110. The stun roll from Start applies to every hit.
                amount = Random.Range((int)skilldam - (int)skillcool_Dam.damagegap, (int)skilldam + (int)skillcool_Dam.damagegap + 1);
                if (other)
                {
                    other.gameObject.GetComponentInParent<EnemyHealth>().TakeDamage(amount, skillcool_Dam.knockbackamount, _stuntime, gameObject.transform, skillcool_Dam.freezingTime, skillcool_Dam.freezamount);
                }
                SoundMgr.Instance.playsound(2, skillcool_Dam.soundcode1, skillcool_Dam.volum1);
                hits++;
            }

        }
    }
}
