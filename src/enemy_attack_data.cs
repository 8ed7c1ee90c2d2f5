/*
 * Inspector-set tuning for one enemy attack, read by enemy_explosion, enemy_normal_attack and
 * enemy_shoot_attack; stunrate is a percent chance from 0 to 100.
 */
using UnityEngine;

public class enemy_attack_data : MonoBehaviour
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
    public float freezecooldown;
    public int soundcode0;
    public int soundcode1;
    public float volum0;
    public float volum1;
}
