/*
 * A detection trigger that makes the unit lock onto the first Enemy-tagged collider it overlaps
 * while it has no target, and forget that target when it leaves the trigger.
 */
using UnityEngine;

public class AllianceTrace : MonoBehaviour
{

    private AllianceMovement allianceMovement;

    private void Start()
    {
        allianceMovement = GetComponentInParent<AllianceMovement>();
    }


    private void OnTriggerStay2D(Collider2D other)
    {

        if (allianceMovement.traceTarget == null && other.tag == "Enemy")
        {
            allianceMovement.traceTarget = other.gameObject;
            allianceMovement.isTracing = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (allianceMovement.traceTarget == other.gameObject)
        {
            allianceMovement.isTracing = false;
            allianceMovement.traceTarget = null;
        }
    }
}
