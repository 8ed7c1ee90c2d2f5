/*
 * Holds per-skill tuning read by the skill scripts and destroys its object destroytime seconds
 * after start.
 */
using UnityEngine;

public class skillcool_dam : MonoBehaviour
{
    public float cooldown;
    public float casting;
    public float speed;
    public float destroytime;
    public float knockbackamount;
    public float damage;
    public float damagegap;
    public float stuntime;
    /// <summary>
    /// Percent chance out of 100 to stun, compared with a roll of 0 to 99.
    /// </summary>
    public int stunrate;
    public int hitcount;
    public float freezingTime;
    public float freezamount;

    public int soundcode0;
    public int soundcode1;
    public float volum0;
    public float volum1;

    private void Start()
    {
        Destroy(gameObject, destroytime);
    }
}
