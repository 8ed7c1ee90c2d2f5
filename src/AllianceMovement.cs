/*
 * Drives an ally's behaviour through three coroutines started in OnEnable. CheckAllianceState
 * derives allianceState each frame from the flags, AllianceAction walks, chases or attacks
 * according to that state, and ChangeMovement rerolls the wander direction every three seconds.
 * traceTarget, isTracing and enemyInRange are written by the trace and attack-range triggers,
 * while Stun and Freeze are called from AllianceHealth and counted down in Update. Attacks spawn
 * atkFx and fill mana, and skillFx is spawned once mana reaches 100.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AllianceMovement : MonoBehaviour
{
    public enum AllianceState { normal, trace, attack, dead, clear }
    public AllianceState allianceState;
    public float speed = 1.0f;

    /// <summary>
    /// castingdelay and atkdelay are waited in real time, so they also run out while Time.timeScale
    /// is zero; slimedelay is scaled game time.
    /// </summary>
    public float castingdelay;     
    public float atkdelay;
    public float slimedelay;

    public GameObject traceTarget;
    public bool isTracing;
    public bool enemyInRange;
    public bool faceright;

    public GameObject atkFx;
    public GameObject skillFx;
    public Slider manaslider;
    public int getmanavalue;
    public GameObject stunFX;
    public GameObject freezeFX;

    public bool firstmove;
    private int mana;
    private int movementFlag;
    private int updownFlag;

    private Animator anim;

    private AllianceHealth allianceHealth;

    private GameMgr gameMgr;

    private float stuntime;
    private bool isstun;

    private float freezetime;
    private bool isfreeze;

    private float startspeed;
    private float startatkdelay;

    private IG_UIMgr iG_UIMgr;

    /// <summary>
    /// The animator and health are fetched here because the first step of AllianceAction runs
    /// inside OnEnable, before Start, and already uses them.
    /// </summary>
    void Awake()
    {
        anim = GetComponentInChildren<Animator>();
        allianceHealth = GetComponent<AllianceHealth>();
    }

    void Start()
    {
        gameMgr = GameObject.Find("GameMgr").GetComponent<GameMgr>();
        iG_UIMgr = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();
        // The unslowed speed and attack delay are kept so Freeze can compute slows from them and
        // Update can restore them.
        startspeed = speed;
        startatkdelay = atkdelay;
        mana = 0;
        manaslider.maxValue = 100f;
        manaslider.value = mana;
    }
    void OnEnable()
    {
        StartCoroutine(CheckAllianceState());
        StartCoroutine(AllianceAction());
        StartCoroutine(ChangeMovement());
        EventCtrl.StartListeningGameObjectEvent("TargetDie", TargetDie);
    }
    void OnDisable()
    {
        StopAllCoroutines();
        EventCtrl.StopListeningGameObjectEvent("TargetDie", TargetDie);
    }
    /// <summary>
    /// Reacts only when the dying object is this unit's own target. Restarting all three coroutines
    /// abandons any attack or casting wait in progress and rerolls the wander direction.
    /// </summary>
    public void TargetDie(GameObject value)
    {
        if (traceTarget == value)
        {
           allianceState = AllianceState.normal;
            isTracing = false;
            enemyInRange = false;
            traceTarget = null;
            StopAllCoroutines();
            StartCoroutine(CheckAllianceState());
            StartCoroutine(AllianceAction());
            StartCoroutine(ChangeMovement());

        }
        

    }
    IEnumerator CheckAllianceState()
    {
        while (true)
        {
            yield return null;
            // The priority order is game end, then death or stun (both use the dead state), then
            // range, then tracing. With an enemy in range, the state only becomes attack after
            // castingdelay, and during that wait this loop does not re-check the other flags.
            if(gameMgr.isGameClear || gameMgr.isGameOver)
            {
                allianceState = AllianceState.clear;
            }
            else if (allianceHealth.isDead || isstun)
            {
                allianceState = AllianceState.dead;
                
            }
            else if (enemyInRange)
            {
                yield return new WaitForSecondsRealtime(castingdelay);
                allianceState = AllianceState.attack;
            }
            else if (isTracing)
            {
                allianceState = AllianceState.trace;
            }
            else
            {
                allianceState = AllianceState.normal;
            }
        }
        
    }

    IEnumerator AllianceAction()
    {
        while (true)
        {
            switch (allianceState)
            {
                case AllianceState.normal:
                    // On entry the unit walks right until x reaches 2; after that firstmove stays
                    // true and the unit wanders.
                    if (transform.position.x < 2f && !firstmove)
                    {
                        anim.SetBool("IsWalking", true);
                        makeright();
                        transform.position += Vector3.right * speed * Time.deltaTime;
                    }
                    else
                    {
                        // Beyond x -5.5 or 6 the direction is forced back toward the field.
                        // movementFlag 1 walks left, 2 walks right and 0 stands still.
                        if (transform.position.x < -5.5f)
                        {
                            movementFlag = 2;
                        }
                        if (transform.position.x > 6f)
                        {
                            movementFlag = 1;
                        }
                        firstmove = true;
                        if(movementFlag == 1 && !enemyInRange)
                        {
                            anim.SetBool("IsWalking", (movementFlag == 1));
                            makeleft();
                            moveupdown();
                            transform.position += Vector3.left * speed * Time.deltaTime;
                        }
                        else if (movementFlag == 2 && !enemyInRange)
                        {
                            anim.SetBool("IsWalking", (movementFlag == 2));
                            makeright();
                            moveupdown();
                            transform.position += Vector3.right * speed * Time.deltaTime;
                        }
                        else
                        {
                            anim.SetBool("IsWalking", false);
                        }
                        
                    }
                    break;
                case AllianceState.trace:
                    if (traceTarget == null)
                    {
                        allianceState = AllianceState.normal;
                        break;
                    }
                    anim.SetBool("IsWalking", isTracing);
                    if (traceTarget.transform.position.x < transform.position.x)
                    {
                        makeleft();
                    }
                    else if(traceTarget.transform.position.x > transform.position.x)
                    {
                        makeright();
                    }
                    transform.position = Vector3.MoveTowards(transform.position, traceTarget.transform.position, speed * Time.deltaTime);
                    break;
                case AllianceState.attack:
                    // isTracing is set again when the target leaves range, so the range flag is
                    // cleared here and the state loop moves away from attack.
                    if (isTracing)
                    {
                        enemyInRange = false;
                    }
                    else if(enemyInRange && traceTarget)
                    {
                        anim.SetBool("IsWalking", false);
                        if (traceTarget.transform.position.x < transform.position.x)
                        {
                            makeleft();
                        }
                        else if (traceTarget.transform.position.x > transform.position.x)
                        {
                            makeright();
                        }
                        anim.SetTrigger("attacking");
                        yield return new WaitForSeconds(slimedelay);
                        
                        // Stun is checked after the wind-up, so a unit stunned during slimedelay
                        // skips both the attack and the mana gain. Mana only fills when skillFx is
                        // set: with getmanavalue 30 it reads 30, 60, 90, then caps at 100 on the
                        // fourth attack, and the fifth attack fires the skill and resets it.
                        if(mana == 100 && !isstun)
                        {
                            // While the game is paused, no effect is spawned, yet mana is still
                            // reset or gained.
                            if (!iG_UIMgr.pause)
                            {
                                Instantiate(skillFx, gameObject.transform.position, gameObject.transform.rotation);
                            }
                            mana = 0;
                            manaslider.value = mana;
                        }
                        else if (!isstun)
                        {
                            if (!iG_UIMgr.pause)
                            {
                                Instantiate(atkFx, gameObject.transform.position, gameObject.transform.rotation);
                            }
                            if (skillFx)
                            {
                                mana += getmanavalue;
                                if(mana > 100)
                                {
                                    mana = 100;
                                }
                                manaslider.value = mana;
                            }
                        }
                    }
                    else
                    {
                        enemyInRange = false;
                    }
                    // Every branch of the attack state, including the ones that only clear flags,
                    // waits atkdelay before the loop continues.
                    yield return new WaitForSecondsRealtime(atkdelay);
                    break;
                case AllianceState.dead:
                    anim.SetBool("IsWalking", false);
                    break;
                case AllianceState.clear:
                    anim.SetBool("IsWalking", false);
                    break;
            }
            yield return null;
        }
    }

    void moveupdown()
    {
        // updownFlag 1 drifts up while y is below 4, 2 drifts down while y is above -2.8, and 0
        // keeps the height.
        if(updownFlag == 1 && !enemyInRange)
        {
            if (transform.position.y < 4)
            {
                transform.position += Vector3.up * speed * Time.deltaTime;
            }
        }
        else if(updownFlag == 2 && !enemyInRange)
        {
            if (transform.position.y > -2.8f)
            {
                transform.position += Vector3.down * speed * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Faces right with no rotation and positive slider x scales; makeleft turns 180 degrees around
    /// y and negates those scales, and faceright records the side.
    /// </summary>
    void makeright()
    {
        
        transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        allianceHealth.healthSlider.transform.localScale = new Vector3(0.005f, 0.01f, 0f);
        manaslider.transform.localScale = new Vector3(0.005f, 0.007f, 0f);
        faceright = true;
    }

    void makeleft()
    {
        
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        allianceHealth.healthSlider.transform.localScale = new Vector3(-0.005f, 0.01f, 0f);
        manaslider.transform.localScale = new Vector3(-0.005f, 0.007f, 0f);
        faceright = false;
    }

    IEnumerator ChangeMovement()
    {
        // Random.Range with ints gives 0, 1 or 2, matching idle and the two directions of each
        // flag. The coroutine restarts itself after three seconds, forming an endless loop.
        movementFlag = Random.Range(0, 3);
        updownFlag = Random.Range(0, 3);
        yield return new WaitForSeconds(3f);
        StartCoroutine("ChangeMovement");
    }

    /// <summary>
    /// A new stun replaces the remaining time, even if it is shorter.
    /// </summary>
    public void Stun(float time)
    {
        isstun = true;
        stuntime = time;
        stunFX.SetActive(true);
    }

    /// <summary>
    /// Keeps the longer freeze time but only applies a stronger slow: with startspeed 1, amount 0.3
    /// sets speed to 0.7, and a later amount of 0.2 leaves it at 0.7. atkdelay adds the same
    /// amount to its start value, and a negative speed is raised to 0.1.
    /// </summary>
    public void Freeze(float time, float amount)
    {
        isfreeze = true;
        if (freezetime < time)
        {
            freezetime = time;
        }
        if(startspeed - amount < speed)
        {
            speed = startspeed - amount;
            atkdelay = startatkdelay + amount;
        }
        if (speed < 0)
        {
            speed = .1f;
        }
        freezeFX.SetActive(true); ;
    }

    void Update()
    {
        // Stun ends once the timer reaches zero, and the flag and effect are cleared every frame
        // after that. Freeze restores speed and atkdelay only once, guarded by isfreeze.
        if(stuntime > 0)
        {
            stuntime -= Time.deltaTime;
        }
        else if (stuntime <= 0)
        {
            isstun = false;
            stunFX.SetActive(false);
        }
        if (freezetime > 0)
        {
            freezetime -= Time.deltaTime;

        }
        else if (freezetime <= 0 && isfreeze)
        {
            isfreeze = false;
            freezeFX.SetActive(false);
            speed = startspeed;
            atkdelay = startatkdelay;
        }
    }
}
