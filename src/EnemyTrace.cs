/*
 * Lets a child trigger choose its parent EnemyMovement's target: the first Player- or
 * Alliance-tagged collider in range is locked on, and the target's exit clears it.
 */
using UnityEngine;

public class EnemyTrace : MonoBehaviour
{
    EnemyMovement enemyMovement;
    void Start()
    {
        enemyMovement = GetComponentInParent<EnemyMovement>();
    }

    /// <summary>
    /// Using Stay rather than Enter lets a unit that is already inside be picked up as soon as the
    /// old target is cleared.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        //타겟이 현재 비어있으면
        if (enemyMovement.traceTarget == null) {
            //범위 내에 들어온 게임오비젝트 태그가 Player이면
            if (other.tag == "Player" || other.tag == "Alliance") {

                //추적 타겟을 범위 내에 들어온 오브젝트로 설정하고
                enemyMovement.traceTarget = other.gameObject;
                enemyMovement.nexusInRange = false;
                //isTracing을 true로 만들어서 실행
                enemyMovement.isTracing = true;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        //콜라이더 범위에서 벗어난 개체가 traceTarget일 경우
        if (enemyMovement.traceTarget == other.gameObject) {
            //다른 공유기능을 위해 추적 중지
            enemyMovement.isTracing = false;

            //타겟도 없애서 다른 개체 오브젝트 요것쪽 범위 내에 들어오면 그 오브젝트에 타겟 줘야하니까 수행
            enemyMovement.traceTarget = null;

            
        }
    }

}
