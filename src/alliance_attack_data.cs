/*
 * Tuning values for one attack prefab, read in Start by the explosion, heal, melee and projectile
 * scripts to set damage or healing, knockback, stun, slow, hit limit and sounds.
 */
using UnityEngine;
public class alliance_attack_data : MonoBehaviour
{
    public float damage;
    public float knockbackamount;
    public bool continuingattack;
    public float attackshootspeed;
    public float attackdestroytime;
    public float stuntime;
    public int stunrate;
    public int hitcount;
    public float freezetime;
    public float freezeamount;
    public int soundcode0;
    public int soundcode1;
    public float volum0;
    public float volum1;
}
