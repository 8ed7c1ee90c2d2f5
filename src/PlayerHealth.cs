/*
 * Tracks the player's health, stun, freeze and death, and drives the matching UI, effects and
 * input lock. Start finds scene objects by name, sets maximum health from the chosen character and
 * level, and subscribes to the ally heal event. TakeDamage lowers health and hands off to
 * knockback, Stun and freeze, whose timers Update counts down and then clears. Death deactivates
 * the object and starts a revival coroutine on GameMgr. PowerOverwhelming restores full health and
 * control but keeps isDead true through a two-second blink, so hits in that window cost no health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class PlayerHealth : MonoBehaviour
{
    public bool isDead;
    public bool isStun;

    public List<GameObject> hitFX;

    private float startingHealth;
    private float currentHealth; //체력

    public List<Button> buttons;

    public GameObject reserrctionFX;
    public GameObject deathFX;
    public GameObject stunFX;
    public GameObject freezeFX;
    public GameObject healFX;
    private Slider healthSlider;
    private Text healthtxt;
    private Animator anim;

    private GameMgr gameMgr;
    private IG_UIMgr iG_UI;
    private Skillgenerator skillgenerator;
    private IG_CAM iG_CAM;
    private Rigidbody2D playerrb;
    private PlayerCtrl playerCtrl;
    private float stuntime;
    private skillframeIMG skillframe;
    private float freezetime;
    private bool isfreeze;
    private SpriteRenderer playerimg;

    void Start()
    {
        playerrb = GetComponent<Rigidbody2D>();
        playerCtrl = GetComponent<PlayerCtrl>();
        anim = GetComponentInChildren<Animator>();
        gameMgr = GameObject.Find("GameMgr").GetComponent<GameMgr>();
        iG_UI = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();
        iG_CAM = GameObject.Find("Main Camera").GetComponent<IG_CAM>();
        healthtxt = GameObject.Find("PlayerHPtxt").GetComponent<Text>();
        playerimg = gameObject.GetComponentInChildren<SpriteRenderer>();
        healthSlider = GameObject.Find("PlayerHPbar").GetComponent<Slider>();
        skillframe = GameObject.Find("castingIMG").GetComponent<skillframeIMG>();
        skillgenerator = GameObject.Find("GameMgr").GetComponent<Skillgenerator>();

        // Appends the five action buttons in this order; Stun, Death and PowerOverwhelming toggle
        // every entry in the list together.
        buttons.Add(GameObject.Find("ATK_Button").GetComponent<Button>());
        buttons.Add(GameObject.Find("Skill1_Button").GetComponent<Button>());
        buttons.Add(GameObject.Find("Skill2_Button").GetComponent<Button>());
        buttons.Add(GameObject.Find("Skill3_Button").GetComponent<Button>());
        buttons.Add(GameObject.Find("DASH_Button").GetComponent<Button>());

        // Registers Alli3Skill so each "Alli3Skill" event heals by the float amount it carries.
        EventCtrl.StartListeningAlli3SkillEvent("Alli3Skill", Alli3Skill);

        switch (DataHub.charactorNum)
        {
            case 0:
                // Warrior gains 30 per level, so worLv 3 gives 100 + 90 = 190.
                startingHealth = 100 + (DataHub.worLv * 30);
                break;
            case 1:
                startingHealth = 100;
                // The two branches add 15 for each odd level and 30 for each even level. For magLv
                // 5, 5/2 = 2, giving 100 + 3*15 + 2*30 = 205. For magLv 4 it gives 100 + 2*15 +
                // 2*30 = 190.
                if (DataHub.magLv % 2 == 0)
                {
                    startingHealth += (DataHub.magLv / 2) * 15;
                    startingHealth += (DataHub.magLv / 2) * 30;
                }
                else if(DataHub.magLv % 2 == 1)
                {
                    startingHealth += ((DataHub.magLv / 2)+1) * 15;
                    startingHealth += (DataHub.magLv / 2) * 30;
                }
                break;
        }

        currentHealth = startingHealth;
        healthSlider.maxValue = startingHealth;
        healthSlider.value = currentHealth;
        healthtxt.text = currentHealth.ToString() + " / " + startingHealth.ToString();
    }


    void Update()
    {
        
        // Stun countdown. Once it runs out and no skill is being cast, control, the stun flag, the
        // stun effect and the buttons are restored, and this repeats every frame while not
        // stunned.
        if (stuntime > 0)
        {
            stuntime -= Time.deltaTime;
        }
        else if (stuntime <= 0 && !skillgenerator.isCasting)
        {

            playerCtrl.enabled = true;
            
            isStun = false;

            stunFX.SetActive(false);

            for(int i=0;i < buttons.Count; i++)
            {
                buttons[i].interactable = true;
            }
        }
        // Freeze recovery runs once per freeze because isfreeze gates it; PlayerCtrl.unFreeze puts
        // movement speed back to its starting value.
        if (freezetime > 0)
        {
            freezetime -= Time.deltaTime;
        }
        else if (freezetime <= 0 && isfreeze)
        {
            playerCtrl.unFreeze();
            skillgenerator.unFreeze();
            isfreeze = false;
            freezeFX.SetActive(false);
        }
    }

    public void Heal(float healamount)
    {
        if (!isDead)
        {

            currentHealth += healamount;
            // Clamps to the maximum, so healing 30 at 90 of 100 gives 100.
            if (currentHealth > startingHealth)
            {
                currentHealth = startingHealth;
            }
            healthtxt.text = currentHealth.ToString("N1") + " / " + startingHealth.ToString();
            healthSlider.value = currentHealth;
            // Turning the effect off before on means an effect that is still showing is enabled
            // anew on each heal.
            healFX.SetActive(false);
            healFX.SetActive(true);
        }
    }

    public void TakeDamage(float Damage, float knockbackamount, float stuntime,Transform enemy,float freezetime,float freezeamount,float freezecooldown)
    {
        anim.SetTrigger("hit");
        // Shows the first of three hit effects that is not already showing; when all three are
        // active, no new one appears. The list needs at least three entries.
        if (!hitFX[0].activeSelf)
        {
            hitFX[0].SetActive(true);
        }
        else if(hitFX[0].activeSelf && !hitFX[1].activeSelf)
        {
            hitFX[1].SetActive(true);
        }
        else if (hitFX[1].activeSelf && !hitFX[2].activeSelf)
        {
            hitFX[2].SetActive(true);
        }
        // A dead player still gets the hit animation, effects, shake, freeze and sound below, but
        // loses no health and takes no knockback or stun.
        if (!isDead)
        {
            currentHealth -= Damage;
            if (knockbackamount > 0)
            {
                knockback(enemy, knockbackamount);
            }

            // stuntime here is the parameter, which hides the field of the same name; Stun copies
            // it into the field.
            if (stuntime > 0)
            {
                Stun(stuntime);
            }
        }


        

        iG_CAM.shaker(.1f, .1f);
        healthSlider.value = currentHealth;
        healthtxt.text = currentHealth.ToString("N1") + " / " + startingHealth.ToString();

        // Like stuntime, freezetime here is the parameter; inside freeze the same name refers to
        // the field.
        if (freezetime > 0)
        {
            freeze(freezetime,freezeamount,freezecooldown);
        }

        // The isDead check makes Death run only once per life, even if later hits push health
        // further below zero.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
        SoundMgr.Instance.playsound(7, Random.Range(32, 34), 1f);
    }


    void knockback(Transform enemyPos, float knockbackamount)
    {
        // Pushes along x away from the enemy; when both x positions are equal, velocity is left
        // unchanged.
        if (enemyPos.position.x < gameObject.transform.position.x)
        {
            playerrb.velocity = Vector2.right * knockbackamount;
        }
        else if (enemyPos.position.x > gameObject.transform.position.x)
        {
            playerrb.velocity = Vector2.left * knockbackamount;
        }


    }

    void freeze(float time, float freezeamount,float freezecooldown)
    {
        isfreeze = true;

        // Keeps the longer remaining freeze: with 1.5 s left, a new 1.0 s freeze does not shorten
        // it.
        if (freezetime < time)
        {
            freezetime = time;
        }

        // PlayerCtrl.Freeze lowers speed to its starting value minus the amount unless it is
        // already lower, so repeated freezes do not stack.
        playerCtrl.Freeze(freezeamount);
        skillgenerator.Freeze(freezecooldown);

        freezeFX.SetActive(true);
    }
    void Stun(float time)
    {
        // Overwrites any remaining stun time, so a shorter new stun replaces a longer one.
        // Disabling PlayerCtrl stops its Update and FixedUpdate, which halts input and movement.
        stuntime = time;
        playerCtrl.enabled = false;
        isStun = true;

        stunFX.SetActive(true);

        // Zeroes the cast time and hides the casting frame, cancelling a cast in progress.
        skillgenerator.castingTime = 0;
        iG_UI.castingframe.SetActive(false);

        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = false;
        }
    }

    void Death()
    {
        isDead = true;
        healthtxt.text = 0 + " / " + startingHealth.ToString();

        // Clears the tag; PowerOverwhelming sets it back to "Player" on revival.
        gameObject.tag = "Untagged";

        EventCtrl.TriggerGameObjectEvent("TargetDie",gameObject);


        Instantiate(deathFX, gameObject.GetComponent<Transform>().position, Quaternion.identity);

        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = false;
        }
        skillgenerator.castingTime = 0;
        skillgenerator.isCasting = false;

       // Started on GameMgr because this object is deactivated at the end of Death, and coroutines
       // on an inactive object stop.
       gameMgr.StartCoroutine("Reserrection");

        skillframe.startresurrection();

        for(int i=0;i< hitFX.Count; i++)
        {
            hitFX[i].SetActive(false);
        }
        SoundMgr.Instance.playsound(1, 39, 1f);
        gameObject.SetActive(false);
        
    }

    IEnumerator PowerOverwhelming()
    {
        // Revival does nothing once the game is cleared or over.
        if (!gameMgr.isGameClear && !gameMgr.isGameOver)
        {
            SoundMgr.Instance.playsound(1, 40, 1f);
            gameObject.tag = "Player";
            if (!gameObject.GetComponent<PlayerCtrl>().enabled)
            {
                gameObject.GetComponent<PlayerCtrl>().enabled = true;
            }
            currentHealth = startingHealth;
            healthSlider.value = currentHealth;
            healthtxt.text = currentHealth.ToString() + " / " + startingHealth.ToString();
            stuntime = 0;
            isStun = false;
            stunFX.SetActive(false);
            reserrctionFX.SetActive(true);

            int countTime = 0;
            // Ten steps of 0.2 s alternate alpha between 90 and 180 of 255, blinking for two
            // seconds. isDead stays true until after the loop.
            while (countTime < 10)
            {

                if (countTime % 2 == 0)
                {
                    playerimg.color = new Color32(255, 255, 255, 90);
                }
                else
                {
                    playerimg.color = new Color32(255, 255, 255, 180);
                }
                yield return new WaitForSeconds(.2f);

                countTime++;
            }
            playerimg.color = new Color32(255, 255, 255, 255);

            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].interactable = true;
            }

            isDead = false;
        }
        yield return null;
    }

    void Alli3Skill(float alli3heal)
    {
        Heal(alli3heal);
    }

}
