/*
 * Runs the main menu scene. It shows one panel at a time (training, shop, start settings, quit and
 * cloud windows). It spends the currencies held in static DataHub fields on hero, skill, alliance
 * and tower upgrades, and it collects the hero, weapon, skill and stage choices that SceneToInGame
 * saves before loading "InGame". Each upgrade or choice changes DataHub, writes the new values
 * through ObscuredPrefs, and calls DispTXT, which recomputes stats through sibling components and
 * rewrites the labels. Screen changes go through falseAll, which hides every panel and clears
 * every highlight before the caller turns its own panel back on, and the Opened flag set by the
 * door animation gates the quit window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Needs CACULATOR, IG_UIskinchanger, skillCACULATOR and Alliance_status on the same GameObject.
/// Start fetches them with GetComponent, and DispTXT calls the first three with no null check.
/// </summary>
public class MainUIMgr : MonoBehaviour
{
    /// <summary>
    /// Title label above the active panel. The skill-tree screens reuse it to show remaining skill
    /// points. falseAll hides it, so each screen method sets its text and then reactivates it.
    /// </summary>
    public Text nametxt;
    public Animator quitWindow;
    public Animator clouddown;
    public Animator cloudon;
    public GameObject cloudWindow;
    /// <summary>
    /// Objects shown only in the cloud window variant opened with code 0, whose prompt asks whether
    /// to save. falseAll deactivates all of them.
    /// </summary>
    public List<GameObject> forCloudOn;
    /// <summary>
    /// Objects shown only in the cloud window variant opened with code 1, whose prompt asks whether
    /// to load. falseAll deactivates all of them.
    /// </summary>
    public List<GameObject> forCloudDown;
    /// <summary>
    /// Filled by Cloudtextchange0 with a summary of the progress held in DataHub on this device.
    /// </summary>
    public Text localData;

    /// <summary>
    /// The popup image behind Log messages. Log sets it to opaque black, and Update lowers its
    /// alpha by 0.5 per second, so a message stays visible for about two seconds before the object
    /// is deactivated.
    /// </summary>
    [Header("")]
    public Image log;
    /// <summary>
    /// Faded out by Update at 0.7 alpha per second, but only after Opened becomes true, so it stays
    /// fully visible while the doors are opening.
    /// </summary>
    public Image title;
    /// <summary>
    /// Message text inside the log popup. Update fades it at 0.7 per second, faster than the
    /// background's 0.5, so the text disappears first.
    /// </summary>
    public Text logtxt;

    /// <summary>
    /// Every label in each list gets the same text. DispTXT writes the level, a blank line, then
    /// attack and health from CACULATOR.
    /// </summary>
    [Header("")]
    public List<Text> worlv;
    public List<Text> maglv;
    public List<Text> clelv;

    /// <summary>
    /// Next-level previews. DispTXT writes level + 1 together with the "up" values CACULATOR
    /// exposes after caculate/caculate2.
    /// </summary>
    [Header("")]
    public Text TR_worlvup;
    public Text TR_maglvup;
    public Text TR_clelvup;

    /// <summary>
    /// Current alliance stats, built by DispTXT right after alliance_Status.status() fills the
    /// shared alli_N fields.
    /// </summary>
    [Header("")]
    public Text alliance_0_status;
    public Text alliance_1_status;
    public Text alliance_2_status;
    public Text alliance_3_status;

    /// <summary>
    /// Next-level alliance stats, built right after alliance_Status.statusUp() overwrites those
    /// same alli_N fields.
    /// </summary>
    [Header("")]
    public Text alliance_0_upstatus;
    public Text alliance_1_upstatus;
    public Text alliance_2_upstatus;
    public Text alliance_3_upstatus;

    /// <summary>
    /// Shows 500 + level × 400, the same formula alliLvup charges.
    /// </summary>
    [Header("")]
    public Text alliance_0_Lvprice;
    public Text alliance_1_Lvprice;
    public Text alliance_2_Lvprice;
    public Text alliance_3_Lvprice;
    /// <summary>
    /// Scratch price shared by every upgrade and reset method. Each one overwrites it before
    /// comparing funds, so the inspector value only matters until the first button press.
    /// </summary>
    public int LvUprice = 500;

    /// <summary>
    /// Indexed by alliance code. FX_0 plays when the new level is 10, 20, 30 or 40, and FX_1 plays
    /// when it reaches exactly 50.
    /// </summary>
    [Header("")]
    public List<GameObject> TR_ALLI_FX_0;
    /// <summary>
    /// Milestone effect for level 50, indexed by alliance code like TR_ALLI_FX_0.
    /// </summary>
    public List<GameObject> TR_ALLI_FX_1;

    /// <summary>
    /// Per-alliance button effect, restarted on every successful alliance upgrade.
    /// </summary>
    [Header("")]
    public List<GameObject> TR_ALLI_BT_FX;

    /// <summary>
    /// Gold labels. DispTXT writes the same value to each entry.
    /// </summary>
    [Header("")]
    public List<Text> txt_gold;
    /// <summary>
    /// Courage and wisdom labels are written in one loop over this list's count.
    /// </summary>
    public List<Text> txt_courage;
    /// <summary>
    /// Must have at least as many entries as txt_courage, because DispTXT indexes both lists with
    /// the same counter.
    /// </summary>
    public List<Text> txt_wisdom;

    /// <summary>
    /// Hero upgrade prices. DispTXT shows 500 + level × 500, which characterLvUp charges.
    /// </summary>
    [Header("")]
    public Text Tr_Hero_worLvprice;
    public Text Tr_Hero_magLvprice;

    /// <summary>
    /// Tower level labels written by DispTXT as "&lt;level&gt;.Lv".
    /// </summary>
    [Header("")]
    public Text Tr_Tower_0Lv;
    public Text Tr_Tower_1Lv;
    public Text Tr_Tower_2Lv;
    public Text Tr_Tower_3Lv;
    public Text Tr_Tower_4Lv;
    public Text Tr_Tower_5Lv;
    public Text Tr_Tower_6Lv;

    /// <summary>
    /// Tower descriptions. DispTXT writes the current value and the value after one more level.
    /// </summary>
    [Header("")]
    public Text Tr_Tower_0Lvexplain;
    public Text Tr_Tower_1Lvexplain;
    public Text Tr_Tower_2Lvexplain;
    public Text Tr_Tower_3Lvexplain;
    public Text Tr_Tower_4Lvexplain;
    public Text Tr_Tower_5Lvexplain;
    public Text Tr_Tower_6Lvexplain;

    /// <summary>
    /// Tower prices. DispTXT recomputes them from the same per-tower formulas towerLvUp uses.
    /// </summary>
    [Header("")]
    public Text Tr_Tower_0Lvprice;
    public Text Tr_Tower_1Lvprice;
    public Text Tr_Tower_2Lvprice;
    public Text Tr_Tower_3Lvprice;
    public Text Tr_Tower_4Lvprice;
    public Text Tr_Tower_5Lvprice;
    public Text Tr_Tower_6Lvprice;

    /// <summary>
    /// Start-settings summary: chosen hero, chosen start stage and best stage reached.
    /// </summary>
    [Header("")]
    public Text ST_SelectedHero;
    public Text ST_SelectedStage;
    public Text ST_BestStage;

    /// <summary>
    /// Parent panel for all training screens. Each training method activates it together with one
    /// child panel.
    /// </summary>
    [Header("")]
    public GameObject TR;
    public GameObject TR_Explain;
    public GameObject TR_Hero;
    public GameObject TR_SkillSelect;
    /// <summary>
    /// Indexed like skillclass. Entry 0 is opened with the worskillpoint header and entry 1 with
    /// the magskillpoint header.
    /// </summary>
    public List<GameObject> TR_SkillTree;
    public GameObject TR_Alliance;
    public GameObject TR_Tower;

    /// <summary>
    /// Level milestone effects for the hero upgrades. _0 marks levels 10 to 40 in steps of ten, and
    /// _1 marks level 50.
    /// </summary>
    [Header("")]
    public GameObject TR_HERO_WOR_FX_0;
    public GameObject TR_HERO_WOR_FX_1;
    public GameObject TR_HERO_MAG_FX_0;
    public GameObject TR_HERO_MAG_FX_1;

    /// <summary>
    /// Button effects restarted on each successful hero upgrade.
    /// </summary>
    [Header("")]
    public GameObject TR_HERO_WOR_BT_FX;
    public GameObject TR_HERO_MAG_BT_FX;

    /// <summary>
    /// Indexed by skill code 0–4, so each list needs five entries for skillLvUp.
    /// </summary>
    [Header("")]
    public List<GameObject> TR_SKILL_WOR_BT_FX;
    public List<GameObject> TR_SKILL_MAG_BT_FX;

    /// <summary>
    /// Indexed by the tower index passed to towerLvUp.
    /// </summary>
    [Header("")]
    public List<GameObject> TR_TOWER_BT_FX;

    /// <summary>
    /// Index 0 belongs to the wor skill reset and index 1 to the mag skill reset.
    /// </summary>
    [Header("")]
    public List<GameObject> SP_SKILL_RESET_FX;

    /// <summary>
    /// Shop parent panel and its skill-reset subpanel.
    /// </summary>
    [Header("")]
    public GameObject SP;
    public GameObject SP_Skill;

    /// <summary>
    /// Reset prices: level × 1000 below level 50, and a flat 50000 from level 50 on.
    /// </summary>
    [Header("")]
    public Text Sp_wor_Skillresetprice;
    public Text Sp_mag_Skillresetprice;

    /// <summary>
    /// Parent panel for the start-settings screens.
    /// </summary>
    [Header("")]
    public GameObject ST;
    public GameObject ST_Explain;
    public GameObject ST_Hero;
    /// <summary>
    /// Indexed by DataHub.charactorNum. Only the current hero's entry is shown.
    /// </summary>
    public List<GameObject> ST_Weapon;
    public List<GameObject> ST_Skill;
    public GameObject ST_Stage;

    /// <summary>
    /// DispTXT points selectedskill at one of these lists according to DataHub.charactorNum.
    /// </summary>
    [Header("")]
    public List<Sprite> worskillsprite;
    public List<Sprite> magskillsprite;

    /// <summary>
    /// The three slots that show the chosen skills. Code clears slots 0–2 unconditionally, so the
    /// list needs at least three images.
    /// </summary>
    public List<Image> selectedskillimage;
    /// <summary>
    /// Refers to worskillsprite or magskillsprite, whichever DispTXT assigned last. It is indexed
    /// by skill code when the slots are drawn.
    /// </summary>
    public List<Sprite> selectedskill;

    /// <summary>
    /// Check marks indexed by weapon code. Alpha 255 shows a check and alpha 0 hides it; the
    /// objects stay active.
    /// </summary>
    [Header("")]
    public List<Image> worweaponCheck;
    /// <summary>
    /// Skill check marks indexed by skill code, toggled by alpha like the weapon checks.
    /// </summary>
    public List<Image> worskillCheck;

    /// <summary>
    /// Read in the same loop as worweaponCheck in weaponselect, so it needs at least as many
    /// entries.
    /// </summary>
    public List<Image> magweaponCheck;
    public List<Image> magskillCheck;

    /// <summary>
    /// Check marks that mirror SoundMgr's musicOn and soundOn flags.
    /// </summary>
    [Header("")]
    public GameObject musicmutecheck;
    public GameObject soundmutecheck;

    /// <summary>
    /// Prompt text of the cloud window, set by Cloudtextchange1.
    /// </summary>
    [Header("")]
    public Text cloudText;
    /// <summary>
    /// Fade-to-black overlay. gotomain raises its alpha until it reaches 1 and then loads the
    /// "First" scene.
    /// </summary>
    public Image blackback;
    /// <summary>
    /// Indexed by character number. Each entry needs an Animator with an "isSelected" bool and an
    /// Image somewhere in its children.
    /// </summary>
    public List<GameObject> heroanim;

    /// <summary>
    /// The DataHub instance that holds the weaponCode and skillCode lists. All other progress is
    /// read from static DataHub fields. If unassigned, falseAll and DispTXT look it up by the
    /// object name "DataHub".
    /// </summary>
    public DataHub dataHub;


    /// <summary>
    /// Button i covers stages i×10+1 to i×10+10. For example, button 2 starts at stage 21.
    /// </summary>
    public List<Button> stageButtons;
    /// <summary>
    /// Only used as a loop temporary inside Start.
    /// </summary>
    private int stageidx;

    /// <summary>
    /// Door animators driven by DoorOpen and DoorClose with the "IsStay" bool and the
    /// "Open"/"Close" triggers.
    /// </summary>
    public List<Animator> Door;
    /// <summary>
    /// True from the end of DoorOpen until DoorClose starts. The Escape key and quitdownbt ignore
    /// input while it is false.
    /// </summary>
    private bool Opened;
    /// <summary>
    /// Fetched in Start. DispTXT calls caculate and caculate2 on it before reading the wor/mag
    /// attack and health fields.
    /// </summary>
    private CACULATOR cACULATOR;
    /// <summary>
    /// Public, but Start and falseAll both refill it with GetComponent if it is unset.
    /// </summary>
    public skillCACULATOR SkillCACULATOR;
    /// <summary>
    /// Fetched in Start. DispTXT calls status() and statusUp() on it in turn.
    /// </summary>
    private Alliance_status alliance_Status;

    /// <summary>
    /// Selects the tree that skillLvUp changes: 0 uses the worskill_Lv fields and worskillpoint, 1
    /// uses the magskill_Lv fields and magskillpoint. training_Skill_Heroselect sets it.
    /// </summary>
    public int skillclass;

    /// <summary>
    /// Fetched in Start. DispTXT calls skinchanger() on it each time it refreshes.
    /// </summary>
    private IG_UIskinchanger uIskinchanger;

    /// <summary>
    /// If two or more objects carry the DataHub tag, destroys whichever one GameObject.Find returns
    /// under the name "DataHub". Destroy only takes effect at the end of the frame.
    /// </summary>
    private void Awake()
    {
        int numDataHubs = GameObject.FindGameObjectsWithTag("DataHub").Length;

        // One DataHub-tagged object is the normal case and is left alone.
        if (numDataHubs >= 2)
        {
            GameObject obj = GameObject.Find("DataHub");
            Destroy(obj);
        }
    }

    /// <summary>
    /// Order matters here. The stage buttons are locked first, the components DispTXT depends on
    /// are fetched, the door animation starts, then falseAll resets the UI and resolves dataHub
    /// before DispTXT draws the labels.
    /// </summary>
    void Start()
    {
        // A button stays interactable only if its first stage is at most bestStageLevel + 1. With
        // bestStageLevel 20, button 2 (stage 21) stays enabled and button 3 (stage 31) is
        // disabled. This loop only ever disables buttons.
        for (int i = 0; i < stageButtons.Count; i++)
        {
            stageidx = i * 10 + 1;
            if (stageidx > DataHub.bestStageLevel + 1)
            {
                stageButtons[i].interactable = false;
            }
        }

        // These must be assigned before the DispTXT call below, which uses cACULATOR,
        // uIskinchanger and alliance_Status without null checks.
        cACULATOR = GetComponent<CACULATOR>();
        uIskinchanger = GetComponent<IG_UIskinchanger>();

        SkillCACULATOR = GetComponent<skillCACULATOR>();
        alliance_Status = GetComponent<Alliance_status>();

        // Opened stays false until this coroutine has waited one second, so quit input is ignored
        // during the opening.
        StartCoroutine(DoorOpen());

        // falseAll also finds dataHub by name if it is unassigned, and DispTXT reads
        // dataHub.skillCode at its end.
        falseAll();
        DispTXT();
        // Called by name half a second after Start, so the string must match the method name
        // exactly.
        Invoke("mutecheck", 0.5f);

        // Set and saved under FIRST_SHOT every time this Start runs.
        DataHub.firstshot = true;
        ObscuredPrefs.SetBool("FIRST_SHOT", DataHub.firstshot);
    }

    /// <summary>
    /// Copies SoundMgr's current music and sound flags onto the two check marks. Start invokes it
    /// with a half-second delay.
    /// </summary>
    public void mutecheck()
    {
        musicmutecheck.SetActive(SoundMgr.Instance.musicOn);
        soundmutecheck.SetActive(SoundMgr.Instance.soundOn);
    }

    /// <summary>
    /// After SoundMgr changes the music state, the check mark is re-read from musicOn rather than
    /// flipped locally, so it follows SoundMgr's own flag.
    /// </summary>
    public void Musicmute()
    {
        SoundMgr.Instance.Musicmute();
        musicmutecheck.SetActive(SoundMgr.Instance.musicOn);
    }

    /// <summary>
    /// Same pattern as Musicmute, for sound effects and the soundOn flag.
    /// </summary>
    public void Soundmute()
    {
        SoundMgr.Instance.Soundmute();
        soundmutecheck.SetActive(SoundMgr.Instance.soundOn);
    }

    /// <summary>
    /// Activates every door, clears "IsStay", fires "Open" and starts the menu music. After one
    /// second it hides the doors and sets Opened, which unlocks the quit window and the title fade
    /// in Update.
    /// </summary>
    IEnumerator DoorOpen()
    {
        SoundMgr.Instance.playsound(1, 24, 1);
        for (int i = 0; i < Door.Count; i++)
        {
            Door[i].gameObject.SetActive(true);
            Door[i].SetBool("IsStay", false);
            Door[i].SetTrigger("Open");
        }
        SoundMgr.Instance.playmusic(1);
        // The one-second wait must cover the door opening animation, because the doors are
        // deactivated immediately afterward.
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < Door.Count; i++)
        {
            Door[i].gameObject.SetActive(false);
        }
        // From here on, Update fades the title image and Escape is handled.
        Opened = true;
    }

    /// <summary>
    /// Clears Opened first so quit input is ignored during the transition. It replays the doors
    /// with "Close", plays two sounds 0.3 seconds apart, and loads "InGame" 0.7 seconds after
    /// starting.
    /// </summary>
    IEnumerator DoorClose()
    {
        Opened = false;
        SoundMgr.Instance.playsound(1, 24, 1);
        for (int i = 0; i < Door.Count; i++)
        {
            Door[i].gameObject.SetActive(true);
            Door[i].SetBool("IsStay", false);
            Door[i].SetTrigger("Close");
        }
        // The two waits add up to 0.7 seconds between the close trigger and the scene load.
        yield return new WaitForSeconds(0.3f);
        SoundMgr.Instance.playsound(1, 20, 1);
        yield return new WaitForSeconds(0.4f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("InGame");

    }

    /// <summary>
    /// Validates the start settings in order: no weapon shows a weapon message, stageLevel ≤ 0
    /// shows a stage message, and exactly one weapon with a positive stage saves the choices and
    /// closes the doors. Language codes 0 to 3 pick Korean, English, Japanese or Chinese text, and
    /// any other code shows no message.
    /// </summary>
    public void SceneToInGame()
    {
        SoundMgr.Instance.playsound(1, 12, 1);

        // weaponselect replaces the list with a single code, so the only counts reached in
        // practice are 0 and 1.
        if (dataHub.weaponCode.Count < 1)
        {
            switch (DataHub.LanguageCode)
            {
                case 0:
                    Log("무기를 선택해주세요.");
                    break;
                case 1:
                    Log("Please select weapon.");
                    break;
                case 2:
                    Log("Please select weapon.");
                    break;
                case 3:

                    Log("Please select weapon.");
                    break;
            }

        }
        else if (DataHub.stageLevel <= 0)
        {
            // Same language switch as above; codes 1 to 3 share the English stage prompt.
            switch (DataHub.LanguageCode)
            {
                case 0:
                    Log("스테이지를 선택하세요.");
                    break;
                case 1:
                    Log("Please select stage.");
                    break;
                case 2:
                    Log("Please select stage.");
                    break;
                case 3:

                    Log("Please select stage.");
                    break;
            }

        }
        else if ((dataHub.weaponCode.Count == 1) && (DataHub.stageLevel > 0))
        {
            // These keys carry the chosen character, start stage and weapon into the next scene.
            ObscuredPrefs.SetInt("CHARACTERCODE", DataHub.charactorNum);
            ObscuredPrefs.SetInt("STARTLEVEL", DataHub.stageLevel);
            for (int i = 0; i < dataHub.weaponCode.Count; i++)
            {
                ObscuredPrefs.SetInt("WEAPONCODE" + i, dataHub.weaponCode[i]);
            }
            // SKILLCODE0–2 are deleted before the current choices are written. skillselect allows
            // at most three skills, and when fewer are chosen now, keys left from an earlier,
            // longer selection would otherwise remain.
            for (int i = 0; i < 3; i++)
            {
                if (ObscuredPrefs.HasKey("SKILLCODE" + i))
                {
                    ObscuredPrefs.DeleteKey("SKILLCODE" + i);
                }
            }
            for (int i = 0; i < dataHub.skillCode.Count; i++)
            {
                ObscuredPrefs.SetInt("SKILLCODE" + i, dataHub.skillCode[i]);
            }
            // DoorClose loads the "InGame" scene once the close animation has played.
            StartCoroutine(DoorClose());
        }
    }

    //강화
    public void characterLvUp(int i)
    {
        // Case 0 spends courage on worLv and case 1 spends wisdom on magLv. The price is 500 +
        // current level × 500, so level 3 costs 2000. Levels above 999 report the maximum, so 1000
        // is the highest level reachable. Any other i only plays the click sound.
        SoundMgr.Instance.playsound(1, 35, 1);

        switch (i)
        {
            case 0:
                // The price uses the level before the increment, matching the price label DispTXT
                // shows next to the button.
                LvUprice = 500 + DataHub.worLv * 500;
                if (DataHub.worLv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.courage - LvUprice >= 0)
                {
                    // Currency is deducted before the level rises, and the subtraction only
                    // happens when courage ≥ LvUprice.
                    DataHub.courage -= LvUprice;
                    DataHub.worLv++;
                    // Turning the effect off and then on restarts it even if the previous
                    // purchase's effect is still active.
                    TR_HERO_WOR_BT_FX.SetActive(false);
                    TR_HERO_WOR_BT_FX.SetActive(true);


                    // New level 50 plays the large effect. New levels 10, 20, 30 and 40 play the
                    // smaller one. Any other level plays neither.
                    if (DataHub.worLv == 50)
                    {
                        TR_HERO_WOR_FX_1.SetActive(false);
                        TR_HERO_WOR_FX_1.SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.worLv % 10 == 0 && DataHub.worLv < 50)
                    {
                        TR_HERO_WOR_FX_0.SetActive(false);
                        TR_HERO_WOR_FX_0.SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }

                    // One skill point per level gained up to level 50. From level 51 on, no points
                    // are added, which matches the 50-point ceiling skillreset restores.
                    if (DataHub.worLv < 51)
                    {
                        DataHub.worskillpoint++;
                    }

                    // Labels are refreshed before saving, so the next price shown already uses the
                    // new level.
                    DispTXT();

                    // Level, remaining currency and skill points are all saved for each purchase.
                    ObscuredPrefs.SetInt("WORRIOR_LV", DataHub.worLv);
                    ObscuredPrefs.SetInt("COURAGE", DataHub.courage);
                    ObscuredPrefs.SetInt("WOR_SKILL_POINT", DataHub.worskillpoint);

                    SoundMgr.Instance.playsound(7, 83, 0.5f);

                }
                else
                {
                    resourcesLog();
                }

                break;
            case 1:
                // Same flow as case 0, with magLv, wisdom and magskillpoint.
                LvUprice = 500 + DataHub.magLv * 500;
                if (DataHub.magLv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.wisdom - LvUprice >= 0)
                {
                    DataHub.wisdom -= LvUprice;
                    DataHub.magLv++;
                    TR_HERO_MAG_BT_FX.SetActive(false);
                    TR_HERO_MAG_BT_FX.SetActive(true);

                    // Same milestone rule as case 0: 50 plays the large effect, and multiples of
                    // ten below 50 play the small one.
                    if (DataHub.magLv == 50)
                    {
                        TR_HERO_MAG_FX_1.SetActive(false);
                        TR_HERO_MAG_FX_1.SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.magLv % 10 == 0 && DataHub.magLv < 50)
                    {
                        TR_HERO_MAG_FX_0.SetActive(false);
                        TR_HERO_MAG_FX_0.SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }

                    // One skill point per level up to level 50, as in case 0.
                    if (DataHub.magLv < 51)
                    {
                        DataHub.magskillpoint++;
                    }

                    DispTXT();

                    ObscuredPrefs.SetInt("MAGICIAN_LV", DataHub.magLv);
                    ObscuredPrefs.SetInt("WISDOM", DataHub.wisdom);
                    ObscuredPrefs.SetInt("MAG_SKILL_POINT", DataHub.magskillpoint);

                    SoundMgr.Instance.playsound(7, 83, 0.5f);
                }
                else
                {
                    resourcesLog();
                }
                break;
        }
    }

    //강화
    public void skillLvUp(int skillcode)
    {
        // Raises one of five skill levels in the tree chosen by skillclass. The checks run in this
        // order: the class level must unlock the skill, the skill must be below 20, and at least
        // one skill point must remain. Only when all pass is the level raised and a point spent.
        SoundMgr.Instance.playsound(1, 35, 1);

        // Stays 0 for skill codes outside 0–4, so such codes pass the max-level check. The
        // increment switch below has no case for them, so only a point would be spent.
        int skilllevel = 0;

        switch (skillclass)
        {
            case 0:

                switch (skillcode)
                {
                    case 0:
                        skilllevel = DataHub.worskill_Lv0;
                        break;
                    case 1:
                        skilllevel = DataHub.worskill_Lv1;
                        break;
                    case 2:
                        skilllevel = DataHub.worskill_Lv2;
                        break;
                    case 3:
                        skilllevel = DataHub.worskill_Lv3;
                        break;
                    case 4:
                        skilllevel = DataHub.worskill_Lv4;
                        break;
                }
                // A skill unlocks every ten class levels. worLv 27 gives 27 / 10 = 2, which
                // unlocks codes 0, 1 and 2. Code 3 needs worLv 30.
                if (DataHub.worLv / 10 < skillcode)
                {
                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            Log("직업 레벨이 부족합니다.");
                            break;
                        case 1:
                            Log("Not enough class level.");
                            break;
                        case 2:
                            Log("職業レベルが不足します。");
                            break;
                        case 3:

                            Log("沒有足夠的工作水平。");
                            break;
                    }

                }
                else if (skilllevel > 19)
                {
                    // A skill already at level 20 or more reports the maximum, so 20 is the
                    // highest skill level.
                    Log("Max level");
                }

                else if (DataHub.worskillpoint <= 0)
                {
                    // Reached when worskillpoint is zero or negative; same four-language message
                    // pattern as above.
                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            Log("스킬포인트가 부족합니다.");
                            break;
                        case 1:
                            Log("Not enough skill point");
                            break;
                        case 2:
                            Log("スキルポイントが足りません。");
                            break;
                        case 3:

                            Log("技能點是不夠的。");
                            break;
                    }

                }
                else
                {
                    // Each skill level is saved under its own key as soon as it changes.
                    switch (skillcode)
                    {
                        case 0:
                            DataHub.worskill_Lv0++;
                            ObscuredPrefs.SetInt("WOR_SKILL_LV0", DataHub.worskill_Lv0);
                            break;
                        case 1:
                            DataHub.worskill_Lv1++;
                            ObscuredPrefs.SetInt("WOR_SKILL_LV1", DataHub.worskill_Lv1);
                            break;
                        case 2:
                            DataHub.worskill_Lv2++;
                            ObscuredPrefs.SetInt("WOR_SKILL_LV2", DataHub.worskill_Lv2);
                            break;
                        case 3:
                            DataHub.worskill_Lv3++;
                            ObscuredPrefs.SetInt("WOR_SKILL_LV3", DataHub.worskill_Lv3);
                            break;
                        case 4:
                            DataHub.worskill_Lv4++;
                            ObscuredPrefs.SetInt("WOR_SKILL_LV4", DataHub.worskill_Lv4);
                            break;
                    }

                    // Exactly one point is spent per successful level, and it is saved right away.
                    DataHub.worskillpoint--;
                    ObscuredPrefs.SetInt("WOR_SKILL_POINT", DataHub.worskillpoint);

                    // The header shows the points left, the same text training_Skill_Heroselect
                    // writes when the tree opens.
                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            nametxt.text = "스킬 포인트 : " + DataHub.worskillpoint;
                            break;
                        case 1:
                            nametxt.text = "skill points : " + DataHub.worskillpoint;
                            break;
                        case 2:
                            nametxt.text = "スキルポイント : " + DataHub.worskillpoint;
                            break;
                        case 3:

                            nametxt.text = "技能點數 : " + DataHub.worskillpoint;
                            break;
                    }

                    // FX lists are indexed by skill code, so this needs skillcode 0–4.
                    TR_SKILL_WOR_BT_FX[skillcode].SetActive(false);
                    TR_SKILL_WOR_BT_FX[skillcode].SetActive(true);

                    SoundMgr.Instance.playsound(7, 90, 1);

                }
                break;
            case 1:

                // Same flow for the mag tree, reading the magskill_Lv fields and gating on magLv /
                // 10.
                switch (skillcode)
                {
                    case 0:
                        skilllevel = DataHub.magskill_Lv0;
                        break;
                    case 1:
                        skilllevel = DataHub.magskill_Lv1;
                        break;
                    case 2:
                        skilllevel = DataHub.magskill_Lv2;
                        break;
                    case 3:
                        skilllevel = DataHub.magskill_Lv3;
                        break;
                    case 4:
                        skilllevel = DataHub.magskill_Lv4;
                        break;
                }
                // magLv 15 gives 1, so mag skills 0 and 1 are available.
                if (DataHub.magLv / 10 < skillcode)
                {
                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            Log("직업 레벨이 부족합니다.");
                            break;
                        case 1:
                            Log("Not enough class level.");
                            break;
                        case 2:
                            Log("職業レベルが不足します。");
                            break;
                        case 3:

                            Log("沒有足夠的工作水平。");
                            break;
                    }

                }
                else if (skilllevel > 19)
                {
                    Log("Max level");
                }

                else if (DataHub.magskillpoint <= 0)
                {
                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            Log("스킬포인트가 부족합니다.");
                            break;
                        case 1:
                            Log("Not enough skill point");
                            break;
                        case 2:
                            Log("スキルポイントが足りません。");
                            break;
                        case 3:

                            Log("技能點是不夠的。");
                            break;
                    }

                }
                else
                {
                    switch (skillcode)
                    {
                        case 0:
                            DataHub.magskill_Lv0++;
                            ObscuredPrefs.SetInt("MAG_SKILL_LV0", DataHub.magskill_Lv0);
                            break;
                        case 1:
                            DataHub.magskill_Lv1++;
                            ObscuredPrefs.SetInt("MAG_SKILL_LV1", DataHub.magskill_Lv1);
                            break;
                        case 2:
                            DataHub.magskill_Lv2++;
                            ObscuredPrefs.SetInt("MAG_SKILL_LV2", DataHub.magskill_Lv2);
                            break;
                        case 3:
                            DataHub.magskill_Lv3++;
                            ObscuredPrefs.SetInt("MAG_SKILL_LV3", DataHub.magskill_Lv3);
                            break;
                        case 4:
                            DataHub.magskill_Lv4++;
                            ObscuredPrefs.SetInt("MAG_SKILL_LV4", DataHub.magskill_Lv4);
                            break;
                    }

                    // One magskillpoint per successful level, saved immediately.
                    DataHub.magskillpoint--;
                    ObscuredPrefs.SetInt("MAG_SKILL_POINT", DataHub.magskillpoint);

                    switch (DataHub.LanguageCode)
                    {
                        case 0:
                            nametxt.text = "스킬 포인트 : " + DataHub.magskillpoint;
                            break;
                        case 1:
                            nametxt.text = "skill points : " + DataHub.magskillpoint;
                            break;
                        case 2:
                            nametxt.text = "スキルポイント : " + DataHub.magskillpoint;
                            break;
                        case 3:

                            nametxt.text = "技能點數 : " + DataHub.magskillpoint;
                            break;
                    }
                    TR_SKILL_MAG_BT_FX[skillcode].SetActive(false);
                    TR_SKILL_MAG_BT_FX[skillcode].SetActive(true);

                    SoundMgr.Instance.playsound(7, 90, 1);
                }
                break;
        }
        // Runs for every call, including rejected ones, so the labels always match DataHub
        // afterward.
        DispTXT();
    }

    //강화
    public void alliLvup(int allicode)
    {
        // Spends gold on one of four alliance levels. The price is 500 + level × 400, so level 10
        // costs 4500. Levels above 999 report the maximum. Codes other than 0–3 only play the
        // sound and rewrite GOLD.
        SoundMgr.Instance.playsound(1, 35, 1);

        switch (allicode)
        {
            case 0:
                // The price is computed from the current level before the maximum-level check.
                LvUprice = 500 + DataHub.alii_0_Lv * 400;
                if (DataHub.alii_0_Lv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    // Gold is only reduced here. It is saved once, after the switch.
                    DataHub.gold -= LvUprice;
                    DataHub.alii_0_Lv++;
                    TR_ALLI_BT_FX[allicode].SetActive(false);
                    TR_ALLI_BT_FX[allicode].SetActive(true);

                    // Same milestones as the hero upgrades: 50 plays FX_1, and 10/20/30/40 play
                    // FX_0 for this alliance index.
                    if (DataHub.alii_0_Lv == 50)
                    {
                        TR_ALLI_FX_1[allicode].SetActive(false);
                        TR_ALLI_FX_1[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.alii_0_Lv % 10 == 0 && DataHub.alii_0_Lv < 50)
                    {
                        TR_ALLI_FX_0[allicode].SetActive(false);
                        TR_ALLI_FX_0[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }

                    // DispTXT redraws the alliance labels. alliance_Status reads the new level
                    // from DataHub.
                    DispTXT();

                    ObscuredPrefs.SetInt("ALLI_0_LV", DataHub.alii_0_Lv);

                    SoundMgr.Instance.playsound(7, 84, 0.6f);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 1:
                // Same pattern as case 0 for alii_1_Lv.
                LvUprice = 500 + DataHub.alii_1_Lv * 400;
                if (DataHub.alii_1_Lv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.alii_1_Lv++;
                    TR_ALLI_BT_FX[allicode].SetActive(false);
                    TR_ALLI_BT_FX[allicode].SetActive(true);

                    if (DataHub.alii_1_Lv == 50)
                    {
                        TR_ALLI_FX_1[allicode].SetActive(false);
                        TR_ALLI_FX_1[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.alii_1_Lv % 10 == 0 && DataHub.alii_1_Lv < 50)
                    {
                        TR_ALLI_FX_0[allicode].SetActive(false);
                        TR_ALLI_FX_0[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }

                    DispTXT();

                    ObscuredPrefs.SetInt("ALLI_1_LV", DataHub.alii_1_Lv);

                    SoundMgr.Instance.playsound(7, 84, 0.6f);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 2:
                // Same pattern for alii_2_Lv.
                LvUprice = 500 + DataHub.alii_2_Lv * 400;
                if (DataHub.alii_2_Lv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.alii_2_Lv++;
                    TR_ALLI_BT_FX[allicode].SetActive(false);
                    TR_ALLI_BT_FX[allicode].SetActive(true);

                    if (DataHub.alii_2_Lv == 50)
                    {
                        TR_ALLI_FX_1[allicode].SetActive(false);
                        TR_ALLI_FX_1[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.alii_2_Lv % 10 == 0 && DataHub.alii_2_Lv < 50)
                    {
                        TR_ALLI_FX_0[allicode].SetActive(false);
                        TR_ALLI_FX_0[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }

                    DispTXT();

                    ObscuredPrefs.SetInt("ALLI_2_LV", DataHub.alii_2_Lv);

                    SoundMgr.Instance.playsound(7, 84, 0.6f);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 3:
                // Same pattern for alii_3_Lv.
                LvUprice = 500 + DataHub.alii_3_Lv * 400;
                if (DataHub.alii_3_Lv > 999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.alii_3_Lv++;
                    TR_ALLI_BT_FX[allicode].SetActive(false);
                    TR_ALLI_BT_FX[allicode].SetActive(true);

                    if (DataHub.alii_3_Lv == 50)
                    {
                        TR_ALLI_FX_1[allicode].SetActive(false);
                        TR_ALLI_FX_1[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 86, 1);
                    }
                    else if (DataHub.alii_3_Lv % 10 == 0 && DataHub.alii_3_Lv < 50)
                    {
                        TR_ALLI_FX_0[allicode].SetActive(false);
                        TR_ALLI_FX_0[allicode].SetActive(true);

                        SoundMgr.Instance.playsound(1, 85, 1);
                    }
                    DispTXT();

                    ObscuredPrefs.SetInt("ALLI_3_LV", DataHub.alii_3_Lv);

                    SoundMgr.Instance.playsound(7, 84, 0.6f);
                }
                else
                {
                    resourcesLog();
                }
                break;
        }
        // Saved after the switch on every call, so each branch only needs to change DataHub.gold.
        ObscuredPrefs.SetInt("GOLD", DataHub.gold);
    }

    //강화
    public void towerLvUp(int idx)
    {
        // Each tower index has its own price formula and cap. Tower 0: 500 + 300L, tower 2: 300 +
        // 700L, tower 3: 800 + 1000L (these three allow up to level 10000). Tower 4: 500 + 500L up
        // to 35. Tower 5: 700 + 600L up to 25. Tower 6: 2000 + 4000L up to 5. Only indices 0 and
        // 2–6 have a case; any other index just plays the sound and rewrites GOLD.
        SoundMgr.Instance.playsound(1, 35, 1);
        switch (idx)
        {
            case 0:
                // Example: tower_0_Lv 4 costs 500 + 4 × 300 = 1700 gold.
                LvUprice = 500 + DataHub.tower_0_Lv * 300;
                if (DataHub.tower_0_Lv > 9999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_0_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    // If a saved NEXUSHEALTH exists, it is raised by 10, the same step as tower
                    // 0's maximum health in the description (100 + level × 10). No key is created
                    // when none exists.
                    if (ObscuredPrefs.HasKey("NEXUSHEALTH"))
                    {
                        float NEXUSHEALTH = ObscuredPrefs.GetFloat("NEXUSHEALTH", 0);
                        NEXUSHEALTH += 10;
                        ObscuredPrefs.SetFloat("NEXUSHEALTH", NEXUSHEALTH);
                    }

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_0_LV", DataHub.tower_0_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);

                }
                else
                {
                    resourcesLog();
                }
                break;
            case 2:
                // Example: tower_2_Lv 2 costs 300 + 2 × 700 = 1700 gold.
                LvUprice = 300 + DataHub.tower_2_Lv * 700;
                if (DataHub.tower_2_Lv > 9999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_2_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_2_LV", DataHub.tower_2_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 3:
                // Example: tower_3_Lv 1 costs 800 + 1000 = 1800 gold.
                LvUprice = 800 + DataHub.tower_3_Lv * 1000;
                if (DataHub.tower_3_Lv > 9999)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_3_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_3_LV", DataHub.tower_3_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 4:
                LvUprice = 500 + DataHub.tower_4_Lv * 500;
                // Levels above 34 report the maximum, so tower 4 stops at 35. The description then
                // shows 1 + 35 = 36 summonable allies.
                if (DataHub.tower_4_Lv > 34)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_4_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_4_LV", DataHub.tower_4_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 5:
                LvUprice = 700 + DataHub.tower_5_Lv * 600;
                // Levels above 24 report the maximum, so tower 5 stops at 25, which the
                // description shows as 5 + 25 × 3 = 80.
                if (DataHub.tower_5_Lv > 24)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_5_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_5_LV", DataHub.tower_5_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);
                }
                else
                {
                    resourcesLog();
                }
                break;
            case 6:
                LvUprice = 2000 + DataHub.tower_6_Lv * 4000;
                // Tower 6 stops at level 5, where the description shows 0.5 + 5 × 0.5 = 3 per
                // second.
                if (DataHub.tower_6_Lv > 4)
                {
                    Log("Max level");
                }

                else if (DataHub.gold - LvUprice >= 0)
                {
                    DataHub.gold -= LvUprice;
                    DataHub.tower_6_Lv++;
                    TR_TOWER_BT_FX[idx].SetActive(false);
                    TR_TOWER_BT_FX[idx].SetActive(true);

                    DispTXT();

                    ObscuredPrefs.SetInt("TOWER_6_LV", DataHub.tower_6_Lv);

                    SoundMgr.Instance.playsound(7, 26, 1);
                }
                else
                {
                    resourcesLog();
                }
                break;
        }
        // Saved once per call after the switch, as in alliLvup.
        ObscuredPrefs.SetInt("GOLD", DataHub.gold);
    }
    /// <summary>
    /// Refunds every spent skill point of one tree for gold. idx 0 resets the wor tree and idx 1
    /// the mag tree. The price is level × 1000 below level 50 and a flat 50000 from level 50 on. A
    /// tree with no points spent shows the "already reset" message instead of charging.
    /// </summary>
    public void skillreset(int idx)
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        switch (idx)
        {
            case 0:
                // Example: worLv 30 gives a price of 30000, and worLv 60 gives 50000.
                if (DataHub.worLv >= 50)
                {
                    LvUprice = 50000;
                }
                else if (DataHub.worLv < 50)
                {
                    LvUprice = DataHub.worLv * 1000;
                }


                // The full allotment is min(worLv, 50), one point per level up to 50. Holding
                // exactly that many points means nothing is spent, so there is nothing to reset.
                if (DataHub.worLv >= 50 && DataHub.worskillpoint == 50)
                {
                    alreadyreset();
                }
                else if (DataHub.worLv < 50 && DataHub.worskillpoint == DataHub.worLv)
                {
                    alreadyreset();
                }
                else if (0 > DataHub.gold - LvUprice)
                {
                    resourcesLog();
                }
                else if (0 <= DataHub.gold - LvUprice)
                {
                    // Trace: worLv 30, 12 points left, 40000 gold. The reset costs 30000, leaves
                    // 10000 gold, sets all five worskill levels to 0, and sets worskillpoint back
                    // to 30.
                    DataHub.gold -= LvUprice;

                    DataHub.worskillpoint = 0;

                    DataHub.worskill_Lv0 = 0;
                    ObscuredPrefs.SetInt("WOR_SKILL_LV0", DataHub.worskill_Lv0);
                    DataHub.worskill_Lv1 = 0;
                    ObscuredPrefs.SetInt("WOR_SKILL_LV1", DataHub.worskill_Lv1);
                    DataHub.worskill_Lv2 = 0;
                    ObscuredPrefs.SetInt("WOR_SKILL_LV2", DataHub.worskill_Lv2);
                    DataHub.worskill_Lv3 = 0;
                    ObscuredPrefs.SetInt("WOR_SKILL_LV3", DataHub.worskill_Lv3);
                    DataHub.worskill_Lv4 = 0;
                    ObscuredPrefs.SetInt("WOR_SKILL_LV4", DataHub.worskill_Lv4);

                    // Restores the full allotment, capped at 50 like the points characterLvUp
                    // grants.
                    if (DataHub.worLv >= 50)
                    {
                        DataHub.worskillpoint = 50;
                    }
                    else if (DataHub.worLv < 50)
                    {
                        DataHub.worskillpoint = DataHub.worLv;
                    }

                    ObscuredPrefs.SetInt("WOR_SKILL_POINT", DataHub.worskillpoint);

                    // Restarts this tree's reset effect.
                    SP_SKILL_RESET_FX[idx].SetActive(false);
                    SP_SKILL_RESET_FX[idx].SetActive(true);

                    SoundMgr.Instance.playsound(1, 5, 0.6f);

                }


                break;
            case 1:
                // Same pricing rule for magLv.
                if (DataHub.magLv >= 50)
                {
                    LvUprice = 50000;
                }
                else if (DataHub.magLv < 50)
                {
                    LvUprice = DataHub.magLv * 1000;
                }


                // Same "nothing spent" test for the mag tree against min(magLv, 50).
                if (DataHub.magLv >= 50 && DataHub.magskillpoint == 50)
                {
                    alreadyreset();
                }
                else if (DataHub.magLv < 50 && DataHub.magskillpoint == DataHub.magLv)
                {
                    alreadyreset();
                }
                else if (0 > DataHub.gold - LvUprice)
                {
                    resourcesLog();
                }
                else if (0 <= DataHub.gold - LvUprice)
                {
                    // Same reset sequence for the mag tree; every magskill level is saved as 0.
                    DataHub.gold -= LvUprice;

                    DataHub.magskillpoint = 0;

                    DataHub.magskill_Lv0 = 0;
                    ObscuredPrefs.SetInt("MAG_SKILL_LV0", DataHub.magskill_Lv0);
                    DataHub.magskill_Lv1 = 0;
                    ObscuredPrefs.SetInt("MAG_SKILL_LV1", DataHub.magskill_Lv1);
                    DataHub.magskill_Lv2 = 0;
                    ObscuredPrefs.SetInt("MAG_SKILL_LV2", DataHub.magskill_Lv2);
                    DataHub.magskill_Lv3 = 0;
                    ObscuredPrefs.SetInt("MAG_SKILL_LV3", DataHub.magskill_Lv3);
                    DataHub.magskill_Lv4 = 0;
                    ObscuredPrefs.SetInt("MAG_SKILL_LV4", DataHub.magskill_Lv4);

                    if (DataHub.magLv >= 50)
                    {
                        DataHub.magskillpoint = 50;
                    }
                    else if (DataHub.magLv < 50)
                    {
                        DataHub.magskillpoint = DataHub.magLv;
                    }

                    ObscuredPrefs.SetInt("MAG_SKILL_POINT", DataHub.magskillpoint);

                    SP_SKILL_RESET_FX[idx].SetActive(false);
                    SP_SKILL_RESET_FX[idx].SetActive(true);

                    SoundMgr.Instance.playsound(1, 5, 0.6f);
                }


                break;
        }
        // Gold is saved and labels refreshed on every call, even when the reset was refused.
        ObscuredPrefs.SetInt("GOLD", DataHub.gold);
        DispTXT();
    }

    /// <summary>
    /// Shows a message popup. The background and the child text color are reset to fully opaque
    /// first, because Update fades them toward zero. Each call therefore restarts the roughly
    /// two-second display.
    /// </summary>
    public void Log(string message)
    {
        log.color = new Color32(0, 0, 0, 255);
        log.gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
        logtxt.text = message;
        log.gameObject.SetActive(true);

        SoundMgr.Instance.playsound(7, 2, 0.3f);
    }
    /// <summary>
    /// Message for a skill reset attempted when no points are spent. Language codes outside 0–3
    /// show nothing.
    /// </summary>
    void alreadyreset()
    {
        switch (DataHub.LanguageCode)
        {
            case 0:
                Log("이미 초기화 되었습니다.");
                break;
            case 1:
                Log("Already reseted.");
                break;
            case 2:
                Log("既に初期化されました。");
                break;
            case 3:

                Log("它已經初始化了。");
                break;
        }

    }

    /// <summary>
    /// Shared "not enough resources" message for every upgrade and reset. Codes 0 to 3 select
    /// Korean, English, Japanese or Chinese, and other codes show nothing.
    /// </summary>
    void resourcesLog()
    {
        switch (DataHub.LanguageCode)
        {
            case 0:
                Log("자원이 부족합니다.");
                break;
            case 1:
                Log("Not enough resources.");
                break;
            case 2:
                Log("リソースが不足しています。");
                break;
            case 3:

                Log("資源不足。");
                break;
        }

    }
    /// <summary>
    /// Opens the training hub: falseAll, the TR parent with its explanation panel, refreshed
    /// labels, and a localized title. The other screen methods below follow the same pattern with
    /// their own panel.
    /// </summary>
    public void training()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_Explain.gameObject.SetActive(true);
        DispTXT();

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "훈련소";
                break;
            case 1:
                nametxt.text = "Training";
                break;
            case 2:
                nametxt.text = "訓練所";
                break;
            case 3:

                nametxt.text = "培訓中心";
                break;
        }

        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens the hero upgrade screen. The labels it shows are whatever DispTXT last wrote, since
    /// this method does not refresh them.
    /// </summary>
    public void training_Hero()
    {
        SoundMgr.Instance.playsound(7, 87, 0.5f);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_Hero.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "영웅 훈련";
                break;
            case 1:
                nametxt.text = "Hero training";
                break;
            case 2:
                nametxt.text = "ヒーロー訓練";
                break;
            case 3:

                nametxt.text = "英雄訓練";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens the screen where the player picks which hero's skill tree to view.
    /// </summary>
    public void training_Skill()
    {
        SoundMgr.Instance.playsound(7, 5, 0.6f);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_SkillSelect.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "영웅 선택";
                break;
            case 1:
                nametxt.text = "Select hero";
                break;
            case 2:
                nametxt.text = "ヒーロー選択";
                break;
            case 3:

                nametxt.text = "選擇英雄";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens skill tree idx and sets skillclass to match, so later skillLvUp calls act on that
    /// tree. The header shows the tree's remaining points instead of a screen title.
    /// </summary>
    public void training_Skill_Heroselect(int idx)
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_SkillTree[idx].gameObject.SetActive(true);


        switch (idx)
        {
            case 0:
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        nametxt.text = "스킬 포인트 : " + DataHub.worskillpoint;
                        break;
                    case 1:
                        nametxt.text = "skill points : " + DataHub.worskillpoint;
                        break;
                    case 2:
                        nametxt.text = "スキルポイント : " + DataHub.worskillpoint;
                        break;
                    case 3:

                        nametxt.text = "技能點數 : " + DataHub.worskillpoint;
                        break;
                }
                // skillLvUp reads this to decide between the wor and mag fields.
                skillclass = 0;
                SoundMgr.Instance.playsound(7, 17, 1);
                break;
            case 1:
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        nametxt.text = "스킬 포인트 : " + DataHub.magskillpoint;
                        break;
                    case 1:
                        nametxt.text = "skill points : " + DataHub.magskillpoint;
                        break;
                    case 2:
                        nametxt.text = "スキルポイント : " + DataHub.magskillpoint;
                        break;
                    case 3:

                        nametxt.text = "技能點數 : " + DataHub.magskillpoint;
                        break;
                }
                skillclass = 1;
                SoundMgr.Instance.playsound(7, 16, 1);
                break;

        }

        nametxt.gameObject.SetActive(true);
        DispTXT();
    }

    /// <summary>
    /// Opens the alliance upgrade screen.
    /// </summary>
    public void training_Alli()
    {
        SoundMgr.Instance.playsound(7, 88, 0.5f);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_Alliance.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "동맹 훈련";
                break;
            case 1:
                nametxt.text = "Alliance training";
                break;
            case 2:
                nametxt.text = "同盟訓練";
                break;
            case 3:

                nametxt.text = "聯盟培訓";
                break;
        }
        nametxt.gameObject.SetActive(true);

    }

    /// <summary>
    /// Opens the tower upgrade screen; its title calls the towers a door.
    /// </summary>
    public void training_Tower()
    {
        SoundMgr.Instance.playsound(7, 15, 1);
        falseAll();
        TR.gameObject.SetActive(true);
        TR_Tower.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "문 개발";
                break;
            case 1:
                nametxt.text = "Door development";
                break;
            case 2:
                nametxt.text = "ドア開発";
                break;
            case 3:

                nametxt.text = "門開發";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the shop parent panel only.
    /// </summary>
    public void shop()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        SP.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "상점";
                break;
            case 1:
                nametxt.text = "Shop";
                break;
            case 2:
                nametxt.text = "ショップ";
                break;
            case 3:

                nametxt.text = "商店";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens the shop together with its skill-reset subpanel.
    /// </summary>
    public void shop_Skill()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        SP.gameObject.SetActive(true);
        SP_Skill.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "스킬 상점";
                break;
            case 1:
                nametxt.text = "Skill shop";
                break;
            case 2:
                nametxt.text = "スキルショップ";
                break;
            case 3:

                nametxt.text = "技能店";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens the start-settings hub and refreshes its summary labels.
    /// </summary>
    public void start()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        DispTXT();
        ST.gameObject.SetActive(true);
        ST_Explain.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "시작 설정";
                break;
            case 1:
                nametxt.text = "Startup settings";
                break;
            case 2:
                nametxt.text = "起動時の設定";
                break;
            case 3:

                nametxt.text = "啟動設置";
                break;
        }
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens hero selection. falseAll does not touch heroanim, so the current hero is marked
    /// selected and opaque here.
    /// </summary>
    public void start_Hero()
    {
        SoundMgr.Instance.playsound(7, 87, 0.5f);
        falseAll();
        DispTXT();
        ST.gameObject.SetActive(true);
        ST_Hero.gameObject.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "영웅 선택";
                break;
            case 1:
                nametxt.text = "Select hero";
                break;
            case 2:
                nametxt.text = "ヒーロー選択";
                break;
            case 3:

                nametxt.text = "選擇英雄";
                break;
        }

        nametxt.gameObject.SetActive(true);

        heroanim[DataHub.charactorNum].GetComponent<Animator>().SetBool("isSelected", true);
        heroanim[DataHub.charactorNum].GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
    }
    /// <summary>
    /// Opens the current hero's weapon list and reapplies the check marks that falseAll just
    /// cleared, one per code in weaponCode.
    /// </summary>
    public void start_Weapon()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        DispTXT();
        ST.gameObject.SetActive(true);
        ST_Weapon[DataHub.charactorNum].gameObject.SetActive(true);

        switch (DataHub.charactorNum)
        {
            case 0:
                for (int i = 0; i < dataHub.weaponCode.Count; i++)
                {
                    worweaponCheck[dataHub.weaponCode[i]].color = new Color32(255, 255, 255, 255);
                }
                break;
            case 1:
                for (int i = 0; i < dataHub.weaponCode.Count; i++)
                {
                    magweaponCheck[dataHub.weaponCode[i]].color = new Color32(255, 255, 255, 255);
                }
                break;
        }
        // This title is English for every language code.
        nametxt.text = "Select weapon";
        nametxt.gameObject.SetActive(true);
    }
    /// <summary>
    /// Opens the current hero's skill list and reapplies the check marks of the chosen skills after
    /// falseAll cleared them.
    /// </summary>
    public void start_Skill()
    {
        SoundMgr.Instance.playsound(7, 5, 0.6f);
        falseAll();
        DispTXT();
        ST.gameObject.SetActive(true);
        ST_Skill[DataHub.charactorNum].gameObject.SetActive(true);

        switch (DataHub.charactorNum)
        {
            case 0:
                for (int i = 0; i < dataHub.skillCode.Count; i++)
                {
                    worskillCheck[dataHub.skillCode[i]].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                break;
            case 1:
                for (int i = 0; i < dataHub.skillCode.Count; i++)
                {
                    magskillCheck[dataHub.skillCode[i]].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                break;
        }

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "스킬 선택";
                break;
            case 1:
                nametxt.text = "Select skills";
                break;
            case 2:
                nametxt.text = "スキル選択";
                break;
            case 3:

                nametxt.text = "技能選擇";
                break;
        }

        nametxt.gameObject.SetActive(true);

    }

    /// <summary>
    /// Opens stage selection and highlights one button. With startLevel ≤ 1 it highlights button 0;
    /// otherwise it highlights stageLevel / 10, so stage 25 highlights button 2.
    /// </summary>
    public void start_Stage()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        falseAll();
        DispTXT();
        ST.gameObject.SetActive(true);
        ST_Stage.gameObject.SetActive(true);

        int t;
        if (DataHub.startLevel <= 1)
        {
            t = 0;
        }
        else if (DataHub.startLevel > 1)
        {
            t = DataHub.stageLevel / 10;
        }
        else
            t = 0;

        // falseAll dimmed every button to alpha 110; this restores the chosen one to full opacity.
        stageButtons[t].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        stageButtons[t].gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
        // Replaced by the language switch below for codes 0–3, and kept as the title for any other
        // code.
        nametxt.text = "Select stage";

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "스테이지 선택";
                break;
            case 1:
                nametxt.text = "Select stage";
                break;
            case 2:
                nametxt.text = "ステージ選択";
                break;
            case 3:

                nametxt.text = "階段選擇";
                break;
        }

        nametxt.gameObject.SetActive(true);

    }



    /// <summary>
    /// Chooses weapon idx. It hides every check in both weapon lists, shows idx in both, and
    /// replaces weaponCode with that single code, which is what SceneToInGame's count check
    /// expects.
    /// </summary>
    public void weaponselect(int idx)
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        // The loop bound comes from worweaponCheck, so magweaponCheck needs at least as many
        // entries.
        for (int i = 0; i < worweaponCheck.Count; i++)
        {
            worweaponCheck[i].color = new Color32(255, 255, 255, 0);
            magweaponCheck[i].color = new Color32(255, 255, 255, 0);
        }
        worweaponCheck[idx].color = new Color32(255, 255, 255, 255);
        magweaponCheck[idx].color = new Color32(255, 255, 255, 255);

        dataHub.weaponCode.Clear();
        dataHub.weaponCode.Add(idx);
    }

    /// <summary>
    /// Toggles skill i for the current hero. The skill must be unlocked (hero level / 10 ≥ i). A
    /// chosen skill is removed, and an unchosen one is added only while fewer than three are
    /// chosen. The three preview slots are then redrawn from skillCode.
    /// </summary>
    public void skillselect(int i)
    {
        SoundMgr.Instance.playsound(1, 35, 1);

        int skillLv = 0;
        switch (DataHub.charactorNum)
        {
            case 0:
                // worLv 27 gives 2, so skills 0–2 can be chosen; the same rule gates skillLvUp.
                skillLv = DataHub.worLv / 10;
                break;
            case 1:
                skillLv = DataHub.magLv / 10;
                break;
        }
        if(skillLv >= i )
        {
            if (dataHub.skillCode.Contains(i))
            {
                dataHub.skillCode.Remove(i);
                switch (DataHub.charactorNum)
                {
                    case 0:
                        worskillCheck[i].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
                        break;
                    case 1:
                        magskillCheck[i].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
                        break;
                }
            }
            else
            {
                // With three skills already chosen, adding a fourth does nothing. The early return
                // also skips the slot redraw below, which already shows those three.
                if (dataHub.skillCode.Count > 2)
                {
                    return;
                }
                if (!dataHub.skillCode.Contains(i))
                {
                    dataHub.skillCode.Add(i);
                    // Sorting keeps slot order and the saved SKILLCODE order by skill code:
                    // tapping 2 and then 0 gives [0, 2].
                    dataHub.skillCode.Sort();
                    switch (DataHub.charactorNum)
                    {
                        case 0:
                            worskillCheck[i].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                            break;
                        case 1:
                            magskillCheck[i].gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                            break;
                    }
                }

            }
        }
        else
        {
            switch (DataHub.LanguageCode)
            {
                case 0:
                    Log("직업 레벨이 부족합니다.");
                    break;
                case 1:
                    Log("Not enough class level.");
                    break;
                case 2:
                    Log("職業レベルが不足します。");
                    break;
                case 3:

                    Log("沒有足夠的工作水平。");
                    break;
            }
        }

        

        // All three slots are blanked first, so a removed skill leaves no stale icon behind.
        for (int i2 = 0; i2 < 3; i2++)
        {
            selectedskillimage[i2].color = new Color32(0, 0, 0, 0);

        }
        for (int i3 = 0; i3 < dataHub.skillCode.Count; i3++)
        {
            // selectedskill is the current hero's sprite list, set by DispTXT, and is indexed by
            // skill code.
            selectedskillimage[i3].sprite = selectedskill[dataHub.skillCode[i3]];
            selectedskillimage[i3].color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Switches the chosen hero. Skill codes are only cleared when the hero actually changes,
    /// because they index that hero's own sprite and check lists. DispTXT runs before the portraits
    /// update, so selectedskill already points at the new hero's sprites.
    /// </summary>
    public void selecCharacter(int idx)
    {
        if (DataHub.charactorNum != idx)
        {
            dataHub.skillCode.Clear();
        }

        DataHub.charactorNum = idx;
        DispTXT();


        // Every portrait is dimmed to alpha 110 and deselected, then only idx is restored.
        for (int i = 0; i < heroanim.Count; i++)
        {
            heroanim[i].GetComponentInChildren<Animator>().SetBool("isSelected", false);
            heroanim[i].GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 110);
        }
        heroanim[idx].GetComponentInChildren<Animator>().SetBool("isSelected", true);
        heroanim[idx].GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);

        switch (idx)
        {
            case 0:
                SoundMgr.Instance.playsound(7, 17, 1);
                break;
            case 1:
                SoundMgr.Instance.playsound(7, 16, 1);
                break;
        }
    }

    /// <summary>
    /// Sets both stageLevel and startLevel to stage idx and highlights the button that contains it.
    /// Stages 1–10 map to button 0 and stage 11 maps to button 1, via (idx − 1) / 10.
    /// </summary>
    public void selectStage(int idx)
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        DataHub.stageLevel = idx;
        DataHub.startLevel = DataHub.stageLevel;

        for (int i = 0; i < stageButtons.Count; i++)
        {
            stageButtons[i].GetComponent<Image>().color = new Color32(255, 255, 255, 110);
            stageButtons[i].gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 110);
        }

        // Subtracting 1 keeps the tenth stage of each group on its own button: stage 10 gives 0,
        // and stage 11 gives 1.
        int t = (idx - 1) / 10;


        stageButtons[t].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        stageButtons[t].gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);

        DispTXT();
    }

    /// <summary>
    /// Adds 10,000,000 each to gold, courage and wisdom, then saves all three and refreshes the
    /// labels.
    /// </summary>
    public void cheat()
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        DataHub.gold += 10000000;
        DataHub.courage += 10000000;
        DataHub.wisdom += 10000000;

        ObscuredPrefs.SetInt("COURAGE", DataHub.courage);
        ObscuredPrefs.SetInt("WISDOM", DataHub.wisdom);
        ObscuredPrefs.SetInt("GOLD", DataHub.gold);

        DispTXT();
    }
    /// <summary>
    /// Saves the chosen character and skill codes, flushes ObscuredPrefs with Save, and quits the
    /// application.
    /// </summary>
    public void quitYES()
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        ObscuredPrefs.SetInt("CHARACTERCODE", DataHub.charactorNum);
        for (int i = 0; i < dataHub.skillCode.Count; i++)
        {
            ObscuredPrefs.SetInt("SKILLCODE" + i, dataHub.skillCode[i]);
        }
        ObscuredPrefs.Save();
        Application.Quit();
    }
    /// <summary>
    /// Closes the quit window with the reverse animation.
    /// </summary>
    public void quitNO()
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        StartCoroutine(quiteup());
    }
    /// <summary>
    /// Toggles the quit window, the same way Escape does in Update. It does nothing while Opened is
    /// false, that is, during the door animations.
    /// </summary>
    public void quitdownbt()
    {
        if (Opened)
        {
            if (!quitWindow.gameObject.activeSelf)
            {

                StartCoroutine(quitedown());
            }
            else if (quitWindow.gameObject.activeSelf)
            {
                StartCoroutine(quiteup());
            }
        }
    }
    /// <summary>
    /// Hides all panels, then shows the quit window and plays its "down" trigger. The two cloud
    /// animators get "out" 0.2 and 0.3 seconds later.
    /// </summary>
    IEnumerator quitedown()
    {
        SoundMgr.Instance.playsound(7, 14, 1);
        falseAll();
        quitWindow.gameObject.SetActive(true);
        quitWindow.SetTrigger("down");
        yield return new WaitForSeconds(0.2f);
        clouddown.SetTrigger("out");
        yield return new WaitForSeconds(0.1f);
        cloudon.SetTrigger("out");
    }


    /// <summary>
    /// Reverses quitedown: clouds "in" 0.1 seconds apart, window "up" 0.2 seconds later, and
    /// deactivation after a further 0.6 seconds, about 0.9 seconds in total.
    /// </summary>
    IEnumerator quiteup()
    {
        SoundMgr.Instance.playsound(7, 60, 1);
        clouddown.SetTrigger("in");
        yield return new WaitForSeconds(0.1f);
        cloudon.SetTrigger("in");
        yield return new WaitForSeconds(0.2f);
        quitWindow.SetTrigger("up");
        yield return new WaitForSeconds(0.6f);
        // Deactivating the window lets quitdownbt and Escape open it again, since they test
        // activeSelf.
        quitWindow.gameObject.SetActive(false);
    }
    #region 클라우드
    /// <summary>
    /// Opens the cloud window in its save variant (code 0) or load variant (code 1), but only when
    /// PlayCloudDataManager reports an authenticated user. Otherwise it shows a log and starts a
    /// login, so the player has to press the button again after logging in.
    /// </summary>
    public void Cloud(int code)
    {
        if (PlayCloudDataManager.Instance.isAuthenticated)
        {
            switch (code)
            {
                case 0:
                    falseAll();
                    cloudWindow.SetActive(true);
                    for (int i = 0; i < forCloudOn.Count; i++)
                    {
                        forCloudOn[i].SetActive(true);
                    }
                    break;
                case 1:
                    falseAll();
                    cloudWindow.SetActive(true);
                    for (int i = 0; i < forCloudDown.Count; i++)
                    {
                        forCloudDown[i].SetActive(true);
                    }
                    break;
            }
            // LoadData is requested for both variants, before the local summary and the prompt are
            // written.
            PlayCloudDataManager.Instance.LoadData();
            Cloudtextchange0();
            Cloudtextchange1(code);
        }
        else
        {
            Log("Trying to Login");

            PlayCloudDataManager.Instance.Login();
        }

    }
    /// <summary>
    /// Writes the on-device progress summary. The first three lines are gold, courage and wisdom
    /// with no labels, followed by hero and alliance levels and the best stage. Line spacing is
    /// tightened for the Japanese and Chinese texts.
    /// </summary>
    void Cloudtextchange0()
    {
        switch (DataHub.LanguageCode)
        {
            case 0:
                localData.lineSpacing = 1.5f;
                localData.text = "저장된 데이터\n----------\n" +
                     DataHub.gold + "\n" +
                     DataHub.courage + "\n" +
                     DataHub.wisdom + "\n" +
                     "전사 : " + DataHub.worLv + "\n" +
                     "마법사 : " + DataHub.magLv + "\n" +
                     "창병 : " + DataHub.alii_0_Lv + "\n" +
                     "궁병 : " + DataHub.alii_1_Lv + "\n" +
                     "망치병 : " + DataHub.alii_2_Lv + "\n" +
                     "성직자 : " + DataHub.alii_3_Lv + "\n" +
                     "최고 스테이지 : " + DataHub.bestStageLevel.ToString();
                break;
            case 1:
                localData.lineSpacing = 1.5f;
                localData.text = "Device data\n----------\n" +
                     DataHub.gold + "\n" +
                     DataHub.courage + "\n" +
                     DataHub.wisdom + "\n" +
                     "Worrior : " + DataHub.worLv + "\n" +
                     "Wizard : " + DataHub.magLv + "\n" +
                     "Spearman : " + DataHub.alii_0_Lv + "\n" +
                     "Archer : " + DataHub.alii_1_Lv + "\n" +
                     "Hammerman : " + DataHub.alii_2_Lv + "\n" +
                     "Cleric : " + DataHub.alii_3_Lv + "\n" +
                     "Best stage : " + DataHub.bestStageLevel.ToString();
                break;
            case 2:
                localData.lineSpacing = 1.4f;
                localData.text = "デバイスデータ\n----------\n" +
                     DataHub.gold + "\n" +
                     DataHub.courage + "\n" +
                     DataHub.wisdom + "\n" +
                     "戦士 : " + DataHub.worLv + "\n" +
                     "ウィザード : " + DataHub.magLv + "\n" +
                     "スピアマン : " + DataHub.alii_0_Lv + "\n" +
                     "弓兵 : " + DataHub.alii_1_Lv + "\n" +
                     "ハンマーマン : " + DataHub.alii_2_Lv + "\n" +
                     "聖職者 : " + DataHub.alii_3_Lv + "\n" +
                     "最高のステージ : " + DataHub.bestStageLevel.ToString();
                break;
            case 3:
                localData.lineSpacing = 1.3f;
                localData.text = "設備數據\n----------\n" +
                     DataHub.gold + "\n" +
                     DataHub.courage + "\n" +
                     DataHub.wisdom + "\n" +
                     "戰士 : " + DataHub.worLv + "\n" +
                     "巫師: " + DataHub.magLv + "\n" +
                     "斯皮爾曼 : " + DataHub.alii_0_Lv + "\n" +
                     "弓箭手 : " + DataHub.alii_1_Lv + "\n" +
                     "錘子人 : " + DataHub.alii_2_Lv + "\n" +
                     "牧師 : " + DataHub.alii_3_Lv + "\n" +
                     "最好的舞台 : " + DataHub.bestStageLevel.ToString();
                break;
        }
    }
    /// <summary>
    /// Sets the cloud prompt: code 0 asks to save and code 1 asks to load, in the current language.
    /// </summary>
    void Cloudtextchange1(int code)
    {
        switch (code)
        {
            case 0:
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        cloudText.text = "데이터를 저장하시겠습니까?";
                        break;
                    case 1:
                        cloudText.text = "Would you like to Save the data?";
                        break;
                    case 2:
                        cloudText.text = "データを保存しますか？";
                        break;
                    case 3:

                        cloudText.text = "你想保存數據嗎？";
                        break;
                }
                break;
            case 1:
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        cloudText.text = "데이터를 불러오시겠습니까?";
                        break;
                    case 1:
                        cloudText.text = "Would you like to Load the data?";
                        break;
                    case 2:
                        cloudText.text = "データをロードしますか？";
                        break;
                    case 3:
                        cloudText.text = "你想加載數據嗎？";
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Closes the cloud window by resetting the whole menu through falseAll.
    /// </summary>
    public void CloudQuit()
    {
        falseAll();
    }
    /// <summary>
    /// Shows the black overlay and starts the fade that ends in loading the "First" scene.
    /// </summary>
    public void go_main()
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        blackback.gameObject.SetActive(true);
        StartCoroutine(gotomain());
    }

    /// <summary>
    /// Each pass adds 1.5 × deltaTime to the overlay's alpha, waits 0.01 seconds and starts a fresh
    /// copy of itself. Once the alpha reaches 1, it loads the "First" scene.
    /// </summary>
    IEnumerator gotomain()
    {
        if (blackback.color.a < 1)
        {
            blackback.color += new Color(0, 0, 0, 1.5f * Time.deltaTime);
            yield return new WaitForSeconds(0.01f);
            StartCoroutine(gotomain());
        }
        else if (blackback.color.a >= 1)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("First");
        }
            
    }
    #endregion
    /// <summary>
    /// Per frame: Escape toggles the quit window (only while Opened), the title image fades once
    /// the doors have opened, and an active log popup fades out.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Opened == true)
            {
                if (!quitWindow.gameObject.activeSelf)
                {

                    StartCoroutine(quitedown());
                }
                else if (quitWindow.gameObject.activeSelf)
                {
                    StartCoroutine(quiteup());
                }
            }
        }
        // At 0.7 per second, a fully opaque title disappears about 1.4 seconds after the doors
        // open.
        if (title.gameObject.activeSelf&&Opened)
        {
            title.color -= new Color(0, 0, 0, 0.7f * Time.deltaTime);
            if (title.color.a <= 0)
            {
                title.gameObject.SetActive(false);
            }
        }

        // Background and text fade at different rates. Only the background reaching zero
        // deactivates the popup, and Log restores both colors on the next message.
        if (log.gameObject.activeSelf)
        {
            log.color -= new Color(0, 0, 0, 0.5f * Time.deltaTime);
            logtxt.color -= new Color(0, 0, 0, 0.7f * Time.deltaTime);
            if (log.color.a <= 0)
            {
                log.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Resets the menu to a blank state: closes every window and panel, hides every check mark by
    /// alpha, dims every stage button, stops every effect, and hides the title. Each screen method
    /// calls it first and then turns on only what it needs.
    /// </summary>
    void falseAll()
    {
        // Resolves dataHub and SkillCACULATOR lazily. An object named "DataHub" with a DataHub
        // component must exist, or GetComponent is called on null.
        if (!dataHub)
        {
            dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        }

        if (!SkillCACULATOR)
        {
            SkillCACULATOR = GetComponent<skillCACULATOR>();
        }

        cloudWindow.gameObject.SetActive(false);
        quitWindow.gameObject.SetActive(false);
        log.gameObject.SetActive(false);
        TR.gameObject.SetActive(false);
        TR_Explain.gameObject.SetActive(false);
        TR_Hero.gameObject.SetActive(false);
        TR_SkillSelect.gameObject.SetActive(false);

        TR_Alliance.gameObject.SetActive(false);
        TR_Tower.gameObject.SetActive(false);



        SP.gameObject.SetActive(false);
        SP_Skill.gameObject.SetActive(false);

        ST.gameObject.SetActive(false);
        ST_Explain.gameObject.SetActive(false);
        ST_Hero.gameObject.SetActive(false);

        for (int i = 0; i < forCloudOn.Count; i++)
        {
            forCloudOn[i].SetActive(false);

        }
        for (int i = 0; i < forCloudDown.Count; i++)
        {
            forCloudDown[i].SetActive(false);

        }

        for (int i = 0; i < TR_SkillTree.Count; i++)
        {
            TR_SkillTree[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < ST_Weapon.Count; i++)
        {
            ST_Weapon[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < ST_Skill.Count; i++)
        {
            ST_Skill[i].gameObject.SetActive(false);
        }

        // Check marks are hidden with alpha 0 rather than deactivated; the start_ methods and
        // selection methods bring them back the same way.
        for (int i = 0; i < worweaponCheck.Count; i++)
        {
            worweaponCheck[i].color = new Color32(255, 255, 255, 0);
        }
        for (int i = 0; i < worskillCheck.Count; i++)
        {
            worskillCheck[i].color = new Color32(255, 255, 255, 0);
        }
        for (int i = 0; i < magweaponCheck.Count; i++)
        {
            magweaponCheck[i].color = new Color32(255, 255, 255, 0);
        }
        for (int i = 0; i < magskillCheck.Count; i++)
        {
            magskillCheck[i].color = new Color32(255, 255, 255, 0);
        }

        // Every stage button is dimmed to alpha 110. start_Stage and selectStage then restore one
        // of them to full opacity.
        for (int i = 0; i < stageButtons.Count; i++)
        {
            stageButtons[i].GetComponent<Image>().color = new Color32(255, 255, 255, 110);
            stageButtons[i].gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 110);
        }
        for (int i = 0; i < TR_ALLI_BT_FX.Count; i++)
        {
            TR_ALLI_BT_FX[i].SetActive(false);
        }
        for (int i = 0; i < TR_ALLI_FX_0.Count; i++)
        {
            TR_ALLI_FX_0[i].SetActive(false);
        }
        for (int i = 0; i < TR_ALLI_FX_1.Count; i++)
        {
            TR_ALLI_FX_1[i].SetActive(false);
        }
        for (int i = 0; i < TR_SKILL_MAG_BT_FX.Count; i++)
        {
            TR_SKILL_MAG_BT_FX[i].SetActive(false);
        }
        for (int i = 0; i < TR_SKILL_WOR_BT_FX.Count; i++)
        {
            TR_SKILL_WOR_BT_FX[i].SetActive(false);
        }
        for (int i = 0; i < TR_TOWER_BT_FX.Count; i++)
        {
            TR_TOWER_BT_FX[i].SetActive(false);
        }
        for (int i = 0; i < SP_SKILL_RESET_FX.Count; i++)
        {
            SP_SKILL_RESET_FX[i].SetActive(false);
        }

        // The hero effects are turned off here so their next SetActive(true) in characterLvUp
        // starts them from the beginning.
        TR_HERO_WOR_BT_FX.SetActive(false);
        TR_HERO_WOR_FX_0.SetActive(false);
        TR_HERO_WOR_FX_1.SetActive(false);

        TR_HERO_MAG_BT_FX.SetActive(false);
        TR_HERO_MAG_FX_0.SetActive(false);
        TR_HERO_MAG_FX_1.SetActive(false);

        ST_Stage.gameObject.SetActive(false);
        // Hidden here; every screen method reactivates it after setting its text.
        nametxt.gameObject.SetActive(false);

    }


    /// <summary>
    /// Recomputes and redraws every value-dependent label from DataHub: hero, alliance and tower
    /// levels with next-level previews and prices, reset prices, currencies, the start-settings
    /// summary, and the chosen-skill slots. Upgrade, reset and selection methods call it after
    /// changing DataHub.
    /// </summary>
    public void DispTXT()
    {
        if (!dataHub)
        {
            dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        }

        // These must run before the worATK/worHP and "up" fields below are read.
        cACULATOR.caculate();
        cACULATOR.caculate2();

        uIskinchanger.skinchanger();

        for (int i = 0; i < worlv.Count; i++)
        {
            worlv[i].text = DataHub.worLv.ToString() + ".Lv" + "\n" + "\n" + cACULATOR.worATK + "\n" + cACULATOR.worHP;
        }
        for (int i = 0; i < maglv.Count; i++)
        {
            maglv[i].text = DataHub.magLv.ToString() + ".Lv" + "\n" + "\n" + cACULATOR.magATK + "\n" + cACULATOR.magHP;
        }

        TR_worlvup.text = (DataHub.worLv + 1).ToString() + ".Lv" + "\n" + "\n" + cACULATOR.worATKup + "\n" + cACULATOR.worHPup;
        TR_maglvup.text = (DataHub.magLv + 1).ToString() + ".Lv" + "\n" + "\n" + cACULATOR.magATKup + "\n" + cACULATOR.magHPup;

        // Displayed prices repeat the formulas characterLvUp, alliLvup and towerLvUp charge. A
        // formula changed in one place must be changed in the other, or the label and the actual
        // cost will differ.
        Tr_Hero_magLvprice.text = (500 + DataHub.magLv * 500).ToString();
        Tr_Hero_worLvprice.text = (500 + DataHub.worLv * 500).ToString();

        // status() fills the shared alli_N fields with current values, and statusUp() below
        // overwrites the same fields with next-level values. Each set of labels must therefore be
        // built right after its own call.
        alliance_Status.status();
        alliance_0_status.text = DataHub.alii_0_Lv.ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_0_atk + "\n" + alliance_Status.alli_0_starthealth;
        alliance_1_status.text = DataHub.alii_1_Lv.ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_1_atk + "\n" + alliance_Status.alli_1_starthealth;
        alliance_2_status.text = DataHub.alii_2_Lv.ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_2_atk + "\n" + alliance_Status.alli_2_starthealth;
        alliance_3_status.text = DataHub.alii_3_Lv.ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_3_atk + "\n" + alliance_Status.alli_3_starthealth;

        alliance_Status.statusUp();
        alliance_0_upstatus.text = (DataHub.alii_0_Lv + 1).ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_0_atk + "\n" + alliance_Status.alli_0_starthealth;
        alliance_1_upstatus.text = (DataHub.alii_1_Lv + 1).ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_1_atk + "\n" + alliance_Status.alli_1_starthealth;
        alliance_2_upstatus.text = (DataHub.alii_2_Lv + 1).ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_2_atk + "\n" + alliance_Status.alli_2_starthealth;
        alliance_3_upstatus.text = (DataHub.alii_3_Lv + 1).ToString() + ".Lv" + "\n" + "\n" + alliance_Status.alli_3_atk + "\n" + alliance_Status.alli_3_starthealth;

        alliance_0_Lvprice.text = (500 + DataHub.alii_0_Lv * 400).ToString();
        alliance_1_Lvprice.text = (500 + DataHub.alii_1_Lv * 400).ToString();
        alliance_2_Lvprice.text = (500 + DataHub.alii_2_Lv * 400).ToString();
        alliance_3_Lvprice.text = (500 + DataHub.alii_3_Lv * 400).ToString();


        Tr_Tower_0Lvprice.text = (500 + DataHub.tower_0_Lv * 300).ToString();
        Tr_Tower_2Lvprice.text = (300 + DataHub.tower_2_Lv * 700).ToString();
        Tr_Tower_3Lvprice.text = (800 + DataHub.tower_3_Lv * 1000).ToString();
        Tr_Tower_4Lvprice.text = (500 + DataHub.tower_4_Lv * 500).ToString();
        Tr_Tower_5Lvprice.text = (700 + DataHub.tower_5_Lv * 600).ToString();
        Tr_Tower_6Lvprice.text = (2000 + DataHub.tower_6_Lv * 4000).ToString();

        // Same rule as skillreset: level × 1000 below 50, so level 12 shows 12000, and 50000 from
        // level 50.
        if (DataHub.worLv >= 50)
        {
            Sp_wor_Skillresetprice.text = 50000.ToString();
        }
        else if (DataHub.worLv < 50)
        {
            Sp_wor_Skillresetprice.text = (DataHub.worLv * 1000).ToString();
        }

        if (DataHub.magLv >= 50)
        {
            Sp_mag_Skillresetprice.text = 50000.ToString();
        }
        else if (DataHub.magLv < 50)
        {
            Sp_mag_Skillresetprice.text = (DataHub.magLv * 1000).ToString();
        }

        for (int i = 0; i < txt_gold.Count; i++)
        {
            txt_gold[i].text = DataHub.gold.ToString();
        }

        // Runs the skill calculator for skill codes 0–4 on each refresh.
        for (int i = 0; i < 5; i++)
        {
            SkillCACULATOR.caculate(i);
        }
        // txt_wisdom is indexed with txt_courage's count, so it must be at least as long.
        for (int i = 0; i < txt_courage.Count; i++)
        {
            txt_courage[i].text = DataHub.courage.ToString();
            txt_wisdom[i].text = DataHub.wisdom.ToString();
        }

        Tr_Tower_0Lv.text = DataHub.tower_0_Lv + ".Lv";
        Tr_Tower_2Lv.text = DataHub.tower_2_Lv + ".Lv";
        Tr_Tower_3Lv.text = DataHub.tower_3_Lv + ".Lv";
        Tr_Tower_4Lv.text = DataHub.tower_4_Lv + ".Lv";
        Tr_Tower_5Lv.text = DataHub.tower_5_Lv + ".Lv";
        Tr_Tower_6Lv.text = DataHub.tower_6_Lv + ".Lv";

        // Also picks the sprite list for the skill slots by hero. For charactorNum 2 only the hero
        // text is set, and selectedskill keeps whichever list it held before.
        switch(DataHub.LanguageCode)
        {
            case 0:
                switch (DataHub.charactorNum)
                {
                    case 0:
                        ST_SelectedHero.text = "영웅: 전사";
                        selectedskill = worskillsprite;
                        break;
                    case 1:
                        ST_SelectedHero.text = "영웅: 마법사";
                        selectedskill = magskillsprite;
                        break;
                    case 2:
                        ST_SelectedHero.text = "영웅: 성직자";

                        break;
                }
                ST_BestStage.text = "최고 스테이지: " + DataHub.bestStageLevel;
                ST_SelectedStage.text = "스테이지: " + DataHub.startLevel;

                // Worked values: tower_0_Lv 3 shows Now 130, Next 140. tower_3_Lv 2 shows 8 and
                // 10. tower_5_Lv 1 shows 8 and 11. tower_6_Lv 1 shows 1 and 1.5 per second. The
                // other language cases use the same formulas.
                Tr_Tower_0Lvexplain.text = "문의 최대 체력이 증가합니다." + "\n" + "(현재 " + (100 + DataHub.tower_0_Lv * 10) + ")" + "\n(다음 " + (100 + (DataHub.tower_0_Lv + 1) * 10) + ")";
                Tr_Tower_2Lvexplain.text = "웨이브 시작시 문의 체력이 일정량 회복됩니다." + "\n" + "(현재 " + DataHub.tower_2_Lv + ")\n(다음 " + (DataHub.tower_2_Lv + 1) + ")";
                Tr_Tower_3Lvexplain.text = "스테이지 종료시 문의 체력이 일정량 회복됩니다." + "\n" + "(현재 " + (4 + DataHub.tower_3_Lv * 2) + ")\n(다음 " + (4 + (DataHub.tower_3_Lv + 1) * 2) + ")";
                Tr_Tower_4Lvexplain.text = "동료의 생산가능 수가 늘어납니다." + "\n(현재 " + (1 + DataHub.tower_4_Lv) + ")" + "\n(다음 " + (1 + (DataHub.tower_4_Lv + 1)) + ")";
                Tr_Tower_5Lvexplain.text = "명령의 최대 수치가 증가합니다." + "\n(현재 " + (5 + DataHub.tower_5_Lv * 3) + ")" + "\n(다음 " + (5 + (DataHub.tower_5_Lv + 1) * 3) + ")";
                Tr_Tower_6Lvexplain.text = "명령의 증가량이 증가합니다." + "\n(현재 초당 " + (0.5 + DataHub.tower_6_Lv * 0.5) + ")" + "\n(다음 초당 " + (0.5 + (DataHub.tower_6_Lv + 1) * 0.5) + ")";
                break;
            case 1:
                switch (DataHub.charactorNum)
                {
                    case 0:
                        ST_SelectedHero.text ="Hero: Worrior";
                        selectedskill = worskillsprite;
                        break;
                    case 1:
                        ST_SelectedHero.text = "Hero: Wizard";
                        selectedskill = magskillsprite;
                        break;
                    case 2:
                        ST_SelectedHero.text = "Hero: Cleric";

                        break;
                }
                ST_BestStage.text = "Best stage: " + DataHub.bestStageLevel;
                ST_SelectedStage.text = "Stage: " + DataHub.startLevel;

                // English texts: same formulas as the Korean case, with the rate shown as "/sec".
                Tr_Tower_0Lvexplain.text = "Increase the maximum health of the door." + "\n" + "(Now " + (100 + DataHub.tower_0_Lv * 10) + ")" + "\n(Next " + (100 + (DataHub.tower_0_Lv + 1) * 10) + ")";
                Tr_Tower_2Lvexplain.text = "Recovers health each wave." + "\n" + "(Now " + DataHub.tower_2_Lv + ")\n(Next " + (DataHub.tower_2_Lv + 1) + ")";
                Tr_Tower_3Lvexplain.text = "At the end of the stage, door health is recover to a certain amount." + "\n" + "(Now " + (4 + DataHub.tower_3_Lv * 2) + ")\n(Next " + (4 + (DataHub.tower_3_Lv + 1) * 2) + ")";
                Tr_Tower_4Lvexplain.text = "Increase the number of summonable alliance" + "\n(Now " + (1 + DataHub.tower_4_Lv) + ")" + "\n(Next " + (1 + (DataHub.tower_4_Lv + 1)) + ")";
                Tr_Tower_5Lvexplain.text = "Increase the maximum 'command'." + "\n(Now " + (5 + DataHub.tower_5_Lv * 3) + ")" + "\n(Next " + (5 + (DataHub.tower_5_Lv + 1) * 3) + ")";
                Tr_Tower_6Lvexplain.text = "The amount of increase in the 'command' increases." + "\n(Now " + (0.5 + DataHub.tower_6_Lv * 0.5) + "/sec)" + "\n(Next " + (0.5 + (DataHub.tower_6_Lv + 1) * 0.5) + "/sec)";
                break;
            case 2:
                switch (DataHub.charactorNum)
                {
                    case 0:
                        ST_SelectedHero.text = "ヒーロー: 戦士";
                        selectedskill = worskillsprite;
                        break;
                    case 1:
                        ST_SelectedHero.text = "ヒーロー: ウィザード";
                        selectedskill = magskillsprite;
                        break;
                    case 2:
                        ST_SelectedHero.text = "ヒーロー: 성직자";

                        break;
                }
                ST_BestStage.text = "最高のステージ: " + DataHub.bestStageLevel;
                ST_SelectedStage.text = "ステージ: " + DataHub.startLevel;

                // Japanese texts: same formulas as the Korean case.
                Tr_Tower_0Lvexplain.text = "お問い合わせ最大体力が増加します。" + "\n" + "(現在 " + (100 + DataHub.tower_0_Lv * 10) + ")" + "\n(次 " + (100 + (DataHub.tower_0_Lv + 1) * 10) + ")";
                Tr_Tower_2Lvexplain.text = "ウェーブの開始時にお問い合わせ体力が一定量回復します。" + "\n" + "(現在 " + DataHub.tower_2_Lv + ")\n(次 " + (DataHub.tower_2_Lv + 1) + ")";
                Tr_Tower_3Lvexplain.text = "ステージ終了時 ドアの体力が一定量回復します。" + "\n" + "(現在 " + (4 + DataHub.tower_3_Lv * 2) + ")\n(次 " + (4 + (DataHub.tower_3_Lv + 1) * 2) + ")";
                Tr_Tower_4Lvexplain.text = "召喚可能同盟の数を増やす。" + "\n(現在 " + (1 + DataHub.tower_4_Lv) + ")" + "\n(次 " + (1 + (DataHub.tower_4_Lv + 1)) + ")";
                Tr_Tower_5Lvexplain.text = "コマンドの最大値が増加します。" + "\n(現在 " + (5 + DataHub.tower_5_Lv * 3) + ")" + "\n(次 " + (5 + (DataHub.tower_5_Lv + 1) * 3) + ")";
                Tr_Tower_6Lvexplain.text = "コマンドの増加量が増加します。" + "\n(現在 毎秒 " + (0.5 + DataHub.tower_6_Lv * 0.5) + ")" + "\n(次 毎秒 " + (0.5 + (DataHub.tower_6_Lv + 1) * 0.5) + ")";
                break;
            case 3:
                switch (DataHub.charactorNum)
                {
                    case 0:
                        ST_SelectedHero.text = "英雄: 戰士";
                        selectedskill = worskillsprite;
                        break;
                    case 1:
                        ST_SelectedHero.text = "英雄: 巫師";
                        selectedskill = magskillsprite;
                        break;
                    case 2:
                        ST_SelectedHero.text = "英雄: 성직자";

                        break;
                }
                ST_BestStage.text = "最好的舞台: " + DataHub.bestStageLevel;
                ST_SelectedStage.text = "舞台: " + DataHub.startLevel;

                // Chinese texts: same formulas as the Korean case.
                Tr_Tower_0Lvexplain.text = "門的最大健康狀況會增加。" + "\n" + "(現在 " + (100 + DataHub.tower_0_Lv * 10) + ")" + "\n(下一個 " + (100 + (DataHub.tower_0_Lv + 1) * 10) + ")";
                Tr_Tower_2Lvexplain.text = "在波浪開始時，門健康恢復到一定程度。" + "\n" + "(現在 " + DataHub.tower_2_Lv + ")\n(下一個 " + (DataHub.tower_2_Lv + 1) + ")";
                Tr_Tower_3Lvexplain.text = "在階段結束時，門健康恢復到一定程度。" + "\n" + "(現在 " + (4 + DataHub.tower_3_Lv * 2) + ")\n(下一個 " + (4 + (DataHub.tower_3_Lv + 1) * 2) + ")";
                Tr_Tower_4Lvexplain.text = "增加可召集聯盟的數量。" + "\n(現在 " + (1 + DataHub.tower_4_Lv) + ")" + "\n(下一個 " + (1 + (DataHub.tower_4_Lv + 1)) + ")";
                Tr_Tower_5Lvexplain.text = "增加最大'命令'" + "\n(現在 " + (5 + DataHub.tower_5_Lv * 3) + ")" + "\n(下一個 " + (5 + (DataHub.tower_5_Lv + 1) * 3) + ")";
                Tr_Tower_6Lvexplain.text = "'命令'的增加量增加。" + "\n(現在 每秒 " + (0.5 + DataHub.tower_6_Lv * 0.5) + ")" + "\n(下一個 每秒 " + (0.5 + (DataHub.tower_6_Lv + 1) * 0.5) + ")";
                break;
        }



        // Redraws the three chosen-skill slots, the same way skillselect does, using the sprite
        // list just assigned. This keeps the slots right after a hero change.
        for (int i = 0; i < 3; i++)
        {
            selectedskillimage[i].color = new Color32(0, 0, 0, 0);

        }
        for (int i = 0; i < dataHub.skillCode.Count; i++)
        {
            selectedskillimage[i].sprite = selectedskill[dataHub.skillCode[i]];
            selectedskillimage[i].color = new Color32(255, 255, 255, 255);
        }
    }

}
