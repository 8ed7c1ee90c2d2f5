/*
 * Runs one enemy as a small state machine. CheckEnemyState turns flags into a state once per
 * frame, EnemyAction acts on that state, and ChangeMovement rerolls a wander flag every three
 * seconds. traceTarget, isTracing and nexusInRange are also written from outside, where the child
 * EnemyTrace trigger picks targets, and the "TargetDie" event clears them when the tracked unit
 * dies. Each plain hit adds mana, and at 100 the next hit spawns the skill effect instead and
 * empties the bar. Stun and Freeze start timers that Update counts down before it restores the
 * flags, speed and attack delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class EnemyMovement : MonoBehaviour {
    //변수 //변수 //변수 //변수 //변수 //변수 //변수 //변수
    //enum으로 상태를 나누고
    public EnemyState enemyState;

    /// <summary>
    /// CheckEnemyState checks these in a fixed priority: game over, then dead or stunned, then
    /// attack, trace, base attack and finally wandering. A stunned enemy is reported as dead.
    /// </summary>
    public enum EnemyState {
        normal,  // 범위 이동
        trace,   // 타겟 추적 
        attack,  // 타겟 공격
        nexusattack, // 넥서스 공격
        dead,   // 죽을 시
        defeat // 넥서스 파괴 시
    }

    //이동 및 공격 주기
    public float speed = 1;
    /// <summary>
    /// castingdelay is a realtime wait before switching to attack, and atkdelay is a realtime pause
    /// after each strike. slimedelay is a scaled-time wait between the attack trigger and the
    /// spawned effect.
    /// </summary>
    public float castingdelay = 0;
    public float atkdelay = 0;
    public float slimedelay;

    //추적중인 타겟 , 추적중인지, 공격중인지 확인 bool 변수
    public GameObject traceTarget;
    public bool isTracing = false;
    /// <summary>
    /// This class only ever sets playerInRange to false. nexusInRange is only read here, and
    /// EnemyTrace clears it when it locks onto a unit.
    /// </summary>
    public bool playerInRange = false;
    public bool nexusInRange = false;

    //자신의 컴포넌트 변수
    Animator anim = null;
    EnemyHealth enemyHealth;
    public bool faceright = false;

    //공격 이펙트 게임 오브젝트
    public GameObject atkFx;
    public GameObject skillFx;

    //적 기능 변수 // 마나량 // 스킬, 스턴, 둔화
    public Slider manaslider;
    /// <summary>
    /// mana stays within 0 to 100. Only an exact 100 makes the next hit use skillFx.
    /// </summary>
    private int mana = 0;
    public int getmanavalue;

    public GameObject stunFX;
    public GameObject freezeFX;

    /// <summary>
    /// stuntime and freezetime keep the longest remaining duration, so a shorter new debuff never
    /// cuts a running one short.
    /// </summary>
    private float stuntime;
    private bool isstun = false;

    private float freezetime;
    private bool isfreeze = false;

    /// <summary>
    /// These base values are captured in Start. Freeze lowers speed and raises atkdelay from them,
    /// and Update restores them.
    /// </summary>
    private float startspeed;
    private float startatkdelay;

    //전역변수
    GameMgr gameMgr;
    IG_UIMgr iG_UIMgr;

    // 이동 방식 변경 주기
    private int movementFlag = 0;

    // 초기화 //초기화 //초기화 //초기화 //초기화 //초기화 //초기화
    void Awake() {
        anim = GetComponentInChildren<Animator>();
        enemyHealth = GetComponent<EnemyHealth>();
    }

    void Start() {
        // Both objects must exist in the scene under exactly these names, otherwise GetComponent
        // is called on null.
        gameMgr = GameObject.Find("GameMgr").GetComponent<GameMgr>();
        iG_UIMgr = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();
        startspeed = speed;
        startatkdelay = atkdelay;

        mana = 0;
        // The slider's 0 to 100 range matches the mana cap used in EnemyAction.
        manaslider.maxValue = 100;
        manaslider.value = mana;
    }

    //코루틴이랑 델리게이트 활성화 및 비활성화
    void OnEnable() {
        // The coroutines start in OnEnable, so they begin again every time the object is
        // re-enabled.
        StartCoroutine(CheckEnemyState());
        StartCoroutine(EnemyAction());
        StartCoroutine(ChangeMovement());
        // 타겟 사망 확인
        EventCtrl.StartListeningGameObjectEvent("TargetDie", TargetDie);
    }

    void OnDisable() {
        StopAllCoroutines();
        // 타겟 사망 리스너 리셋
        EventCtrl.StopListeningGameObjectEvent("TargetDie", TargetDie);
    }

    // 타겟이 사망하면 실행 되는 코드(매개변수 gameobject)
    public void TargetDie(GameObject value) {
        // 매개변수 gameobject value가 타겟과 일치하는지 확인
        if (traceTarget == value) {
            enemyState = EnemyState.normal;
            isTracing = false;
            playerInRange = false;
            traceTarget = null;

            // Stopping every coroutine abandons any castingdelay, slimedelay or atkdelay wait in
            // progress, so the enemy returns to wandering at once. ChangeMovement's
            // self-restarting chain also stops, which is why all three coroutines are started
            // again.
            StopAllCoroutines();
            //코루틴 실행
            StartCoroutine(CheckEnemyState());
            StartCoroutine(EnemyAction());
            StartCoroutine(ChangeMovement());
        }
    }

    //True상황이면 딜레이주는 코드(이펙트가 나오고 사라지는 시간동안)
    IEnumerator CheckEnemyState() {
        while (true) {
            // Yielding first means the state is evaluated once per frame, starting the frame after
            // the coroutine starts.
            yield return null;
            if (gameMgr.isGameOver) {
                enemyState = EnemyState.defeat;
            }

            // 현재 체력이 0이하면 dead상태
            else if (enemyHealth.isDead || isstun) {
                enemyState = EnemyState.dead;
            }

            //현재 적 범위 안에 공격 가능 플레이어가 있다면
            else if (playerInRange) {
                // This realtime wait ignores Time.timeScale, and no flag is checked again until it
                // ends.
                yield return new WaitForSecondsRealtime(castingdelay);
                enemyState = EnemyState.attack;
            }

            //현재 추적 중 타겟이 있다면
            else if (isTracing) {
                enemyState = EnemyState.trace;
            }

            else if (nexusInRange) {
                enemyState = EnemyState.nexusattack;
            }
            //아무 기능도 수행하지 않을 경우 자신의 범위 내에서 왔다 갔다
            else {
                enemyState = EnemyState.normal;
            }
        }
    }
    //enemyAction함수

    IEnumerator EnemyAction() {
        // The loop exits once isDead is true, so the dead case mostly runs while the enemy is
        // stunned.
        while (!enemyHealth.isDead) {
            switch (enemyState) {
                //배회중일땐 walking 애니메이션
                case EnemyState.normal:
                    // An enemy right of x = 9 always walks left whatever movementFlag says. In
                    // this state enemies never walk right.
                    if (this.transform.position.x > 9) {
                        anim.SetBool("IsWalking", true);
                        makeleft();
                        transform.position += Vector3.left * speed * Time.deltaTime;
                    }
                    else if (movementFlag == 1 && !playerInRange) {
                        anim.SetBool("IsWalking", movementFlag == 1);
                        makeleft();
                        transform.position += Vector3.left * speed * Time.deltaTime;
                    }
                    else {
                        anim.SetBool("IsWalking", false);
                    }
                    break;

                //사용자 감지시
                case EnemyState.trace:
                    // Unity's null check also treats a destroyed target as null, which drops the
                    // enemy back to wandering.
                    if (traceTarget == null) {
                        enemyState = EnemyState.normal;
                    }
                    else {
                        //애니메이션 재생
                        anim.SetBool("IsWalking", isTracing);

                        //타겟 위치에 따른 자신 X축만 회전
                        if (traceTarget.transform.position.x < this.transform.position.x) {
                            makeleft();
                        }
                        else if (traceTarget.transform.position.x > this.transform.position.x) {
                            makeright();
                        }
                        //타겟까지 이동, 스피드값, deltaTime
                        transform.position = Vector3.MoveTowards(transform.position, traceTarget.transform.position, speed * Time.deltaTime);

                    }
                    break;

                case EnemyState.attack:
                    //isTracing 먼저 판별
                    if (isTracing) {
                        playerInRange = false;
                    }
                    else if (playerInRange && traceTarget) {
                        //멈춰있는 자세로 공격시킬거야.
                        anim.SetBool("IsWalking", false);


                        //움직이는 타겟에 따라서 회전
                        if (traceTarget.transform.position.x < this.transform.position.x) {
                            makeleft();
                        }
                        else if (traceTarget.transform.position.x > this.transform.position.x) {
                            makeright();
                        }

                        anim.SetTrigger("attacking");

                        // This scaled wait does not finish while Time.timeScale is 0.
                        yield return new WaitForSeconds(slimedelay);

                        // Worked example with getmanavalue 30: hits bring mana to 30, 60, 90 and
                        // then 100 (capped), and the fifth hit fires skillFx and resets mana to 0.
                        if (mana == 100 && !isstun) {
                            // While paused, no effect spawns, but mana still resets or grows.
                            if (iG_UIMgr.pause == false) {
                                Instantiate(skillFx, gameObject.transform.position, gameObject.transform.rotation);
                            }
                            mana = 0;
                            manaslider.value = mana;
                        }
                        else if (!isstun) {
                            if (iG_UIMgr.pause == false) {
                                Instantiate(atkFx, gameObject.transform.position, gameObject.transform.rotation);
                            }
                            // Mana only builds when a skillFx prefab is assigned, so an enemy
                            // without a skill keeps an empty bar.
                            if (skillFx) {
                                mana += getmanavalue;
                                if (mana > 100) {
                                    mana = 100;
                                }
                                manaslider.value = mana;
                            }
                        }
                    }
                    else {
                        playerInRange = false;
                    }

                    // Freeze lengthens atkdelay for its duration.
                    yield return new WaitForSecondsRealtime(atkdelay);

                    break;

                case EnemyState.nexusattack:
                    // The base attack always faces left and needs no target. Nothing in this case
                    // clears nexusInRange.
                    makeleft();
                    anim.SetBool("IsWalking", false);
                    anim.SetTrigger("attacking");

                    yield return new WaitForSeconds(slimedelay);

                    if (mana == 100 && !isstun) {
                        if (iG_UIMgr.pause == false) {
                            Instantiate(skillFx, gameObject.transform.position, gameObject.transform.rotation);
                        }
                        mana = 0;
                        manaslider.value = mana;
                    }
                    else if (!isstun) {
                        if (iG_UIMgr.pause == false) {
                            Instantiate(atkFx, gameObject.transform.position, gameObject.transform.rotation);
                        }
                        if (skillFx) {
                            mana += getmanavalue;
                            if (mana > 100) {
                                mana = 100;
                            }
                            manaslider.value = mana;
                        }
                    }

                    yield return new WaitForSecondsRealtime(atkdelay);

                    break;

                //죽으면 걷기 애니메이션 멈춤
                case EnemyState.dead:
                    anim.SetBool("IsWalking", false);
                    break;

                //넥서스 파괴 시 걷기 애니메이션 멈춤
                case EnemyState.defeat:
                    anim.SetBool("IsWalking", false);
                    break;
            }
            // This per-frame yield keeps the non-waiting states to one step per frame.
            yield return null;
        }
    }
    //회전하는코드
    void makeright(){
        this.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // makeleft sets the same bar sizes with X negated, so the two methods must be changed
        // together.
        enemyHealth.healthSlider.transform.localScale = new Vector3(0.005f, 0.01f, 0f);
        manaslider.transform.localScale = new Vector3(0.005f, 0.007f, 0f);
        faceright = true;
    }

    void makeleft() {
        this.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        enemyHealth.healthSlider.transform.localScale = new Vector3(-0.005f, 0.01f, 0f);
        manaslider.transform.localScale = new Vector3(-0.005f, 0.007f, 0f);
        faceright = false;
    }

    // change movement pattern
    IEnumerator ChangeMovement() {
        // The integer Random.Range excludes its upper bound, so the result is 1 or 2.
        movementFlag = Random.Range(1, 3);
        yield return new WaitForSeconds(3.0f);
        // The coroutine restarts itself by name instead of looping, so StopAllCoroutines ends the
        // chain.
        StartCoroutine("ChangeMovement");
    }

    // debuff
    public void Stun(float time) {
        isstun = true;
        if (stuntime < time) {
            stuntime = time;
        }
        stunFX.SetActive(true);
    }

    /// <summary>
    /// Example: with startspeed 1, amount 0.3 gives speed 0.7 and atkdelay startatkdelay + 0.3. A
    /// later amount of 0.2 would give 0.8, which is not below 0.7, so it is ignored.
    /// </summary>
    public void Freeze(float time, float amount) {
        isfreeze = true;
        if(freezetime < time) {
            freezetime = time;
        }
        if (startspeed - amount < speed) {
            speed = startspeed - amount;
            atkdelay = startatkdelay + amount;
        }
        if(speed < 0f) {
            // If amount exceeds startspeed, speed becomes 0.1 instead of staying negative.
            speed = 0.1f;
        }
        freezeFX.SetActive(true);
    }

    /// <summary>
    /// Both timers count down in scaled time. Each flag and effect clears on the first frame its
    /// timer is at or below zero, and freeze's end restores the base values.
    /// </summary>
    void Update() {
        if (stuntime > 0f) {
            stuntime -= Time.deltaTime;
        }
        else if (stuntime <= 0f && isstun){
            isstun = false;
            stunFX.SetActive(false);
        }

        if(freezetime > 0f) {
            freezetime -= Time.deltaTime;
        }
        else if(freezetime <= 0f && isfreeze) {
            isfreeze = false;
            freezeFX.SetActive(false);
            speed = startspeed;
            atkdelay = startatkdelay;
        }
    }
}
