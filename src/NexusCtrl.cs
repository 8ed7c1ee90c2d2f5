/*
 * Keeps the base's health. Start derives the maximum from the tower level and restores the saved
 * value, capped to that maximum. TakeDamage lowers it and triggers game over once health reaches
 * zero, while heal and towerheal raise it back. Every change rewrites the slider and each text in
 * txtNesuxHP as "current/max". towerheal charges healcost, which only healcostcaculator sets, so
 * the cost has to be computed before a repair is bought.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class NexusCtrl : MonoBehaviour
{
    IG_CAM iG_CAM;
    public float startingHealth = 100f;
    public float currentHealth;
    public Slider healthSlider;
    public List<Text> txtNesuxHP;
    public Text txthealcost;
    public GameMgr Gamemgr;
    /// <summary>
    /// Gold price of a full repair; it stays 0 until healcostcaculator runs.
    /// </summary>
    int healcost;
    IG_UIMgr iG_UIMgr;
    void Start()
    {
        Gamemgr  = GameObject.Find("GameMgr").GetComponent<GameMgr>();
        iG_CAM = GameObject.Find("Main Camera").GetComponent<IG_CAM>();
        iG_UIMgr = GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>();

        // Maximum health grows by 10 per level of tower 0, so level 3 gives 100 + 30 = 130.
        startingHealth = 100 + DataHub.tower_0_Lv*10;

        if (ObscuredPrefs.HasKey("NEXUSHEALTH"))
        {
            currentHealth = ObscuredPrefs.GetFloat("NEXUSHEALTH", 0);
            // A stored value above the current maximum is clamped, so the bar never starts past
            // full.
            if(currentHealth>startingHealth)
            {
                currentHealth = startingHealth;
            }
        }
        else
        {
            currentHealth = startingHealth;
        }

         healthSlider.maxValue = startingHealth;
        healthSlider.value = currentHealth;

        for (int i = 0; i < txtNesuxHP.Count; i++)
        {
            txtNesuxHP[i].text = currentHealth.ToString() +"/"+ startingHealth.ToString();
        }
    }
    public void TakeDamage(float Damage)
    {
        currentHealth -= Damage;
        SoundMgr.Instance.playsound(8, Random.Range(21, 24), 1f);

        // The isGameOver check makes GameOver run only on the first hit that reaches zero; later
        // hits still subtract from currentHealth.
        if (currentHealth <= 0f && Gamemgr.isGameOver == false)
        {
            currentHealth = 0;
            Gamemgr.GameOver();
        }

        iG_CAM.shaker(0.1f, 0.1f);
        healthSlider.value = currentHealth;
        for (int i = 0; i < txtNesuxHP.Count; i++)
        {
            txtNesuxHP[i].text = currentHealth.ToString() + "/" + startingHealth.ToString();
        }

        
        // Once the game is over, the texts and slider are pinned at 0 whatever value currentHealth
        // holds.
        if (Gamemgr.isGameOver == true)
        {
            for (int i = 0; i < txtNesuxHP.Count; i++)
            {
                txtNesuxHP[i].text = 0 + "/" + startingHealth.ToString();
            }
            healthSlider.value = 0;
        }
    }
    public void heal(float healamount)
    {
        currentHealth += healamount;
        if(currentHealth> startingHealth)
        {
            currentHealth = startingHealth ;
        }
        for (int i = 0; i < txtNesuxHP.Count; i++)
        {
            txtNesuxHP[i].text = currentHealth.ToString() + "/" + startingHealth.ToString();
        }
        healthSlider.value = currentHealth;
        // The healed value is stored under NEXUSHEALTH, which Start reads back on the next load.
        ObscuredPrefs.SetFloat("NEXUSHEALTH", currentHealth);
    }
    public void towerheal()
    {
        if (DataHub.gold < healcost)
        {
            SoundMgr.Instance.playsound(1, 2, 0.3f);
        }
        else
        {
            // A repair always refills to the maximum, so nothing is charged when health is already
            // full.
            if (currentHealth < startingHealth)
            {
                DataHub.gold -= healcost;
                ObscuredPrefs.SetInt("GOLD", DataHub.gold);
                var healamount = startingHealth - currentHealth;
                heal(healamount);
                // Recomputing after the refill brings the shown cost down to 0, because health now
                // equals the maximum.
                healcostcaculator();
                SoundMgr.Instance.playsound(1, 25, 1f);
            }
        }
    }

    public void healcostcaculator()
    {
        // Each value is truncated to int before subtracting: with maximum 130 and current 95.5,
        // the cost is 8 * (130 - 95) = 280 gold.
        healcost = 8 * ((int)startingHealth - (int)currentHealth);

        // Language codes 0 to 3 pick both the text and its font; any other code leaves the
        // previous text in place.
        switch (DataHub.LanguageCode)
        {
            case 0:
                txthealcost.font = iG_UIMgr.fonts[0];
                txthealcost.text = "수리비용 : "+healcost+ "   현재 골드 : "+DataHub.gold;
                break;
            case 1:
                txthealcost.font = iG_UIMgr.fonts[0];
                txthealcost.text = "Repair cost : " + healcost + "   Current Gold : " + DataHub.gold;
                break;
            case 2:
                txthealcost.font = iG_UIMgr.fonts[1];
                txthealcost.text = "修理費用 : " + healcost + "   現在ゴールド : " + DataHub.gold;
                break;
            case 3:
                txthealcost.font = iG_UIMgr.fonts[2];
                txthealcost.text = "修理費用 : " + healcost + "   目前的黃金 : " + DataHub.gold;
                break;
        }
    }
}
