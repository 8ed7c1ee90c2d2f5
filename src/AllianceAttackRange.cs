/*
 * An attack-range trigger on the unit or a child of it that tells its AllianceMovement when the
 * enemy it is already tracing enters or leaves striking range.
 */
using UnityEngine;
public class AllianceAttackRange : MonoBehaviour
{
    private AllianceMovement allianceMovement;

    private AllianceHealth allianceHealth;

    private void Start()
    {
        allianceMovement = GetComponentInParent<AllianceMovement>();
    }
    
    private void OnTriggerStay2D(Collider2D other)
    {
        // Other colliders are ignored; while the target overlaps, tracing stops and the attack
        // state takes over.
        if (allianceMovement.traceTarget == other.gameObject)
        {
            allianceMovement.isTracing = false;
            allianceMovement.enemyInRange = true;
        }
    }
    
    private void OnTriggerExit2D(Collider2D other)
    {
        if (allianceMovement.traceTarget == other.gameObject)
        {
            allianceMovement.enemyInRange = false;
            allianceMovement.isTracing = true;
        }
    }
}
