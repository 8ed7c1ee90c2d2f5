/*
 * Reports to the parent EnemyMovement what its attack trigger currently overlaps, switching the
 * enemy between chasing its target, attacking it and attacking the nexus.
 */
using UnityEngine;

public class EnemyAttackRange : MonoBehaviour
{
    private EnemyMovement enemyMovement;
    // Start is called before the first frame update
    void Start()
    {
        enemyMovement = GetComponentInParent<EnemyMovement>();
    }

    void OnTriggerStay2D(Collider2D other)
    {
        // Only the object being chased counts, and other players or allies in the area are
        // ignored. Reaching the target stops tracing and drops any nexus attack.
        if(other.tag == "Player" || other.tag == "Alliance")
        {
            if (enemyMovement.traceTarget == other.gameObject)
            {
                enemyMovement.nexusInRange = false;
                enemyMovement.isTracing = false;
                enemyMovement.playerInRange = true;
            }
        }

        // The nexus only becomes the attack target while the enemy has nothing to chase.
        if (other.tag == "Nexus" && enemyMovement.traceTarget == null)
        {
            enemyMovement.nexusInRange = true;
        }
    }

    /// <summary>
    /// When the chased target leaves, the enemy goes back to tracing it.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Alliance")
        {
            if (enemyMovement.traceTarget == other.gameObject)
            {
                enemyMovement.playerInRange = false;
                enemyMovement.isTracing = true;
            }
        }

        if (other.tag == "Nexus")
        {
            enemyMovement.nexusInRange = false;
        }
    }
}
