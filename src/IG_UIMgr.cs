/*
 * Runs the in-game HUD for one stage. Start collects the skill, control and ally buttons, shows
 * only as many skill buttons as DataHub.skillCode has entries, and plays a door intro that then
 * starts enemy and boss spawning on GameMgr. Button handlers forward to Skillgenerator or GameMgr
 * and turn on a cooldown overlay or the casting bar, which Update fills each frame from those
 * components' timers and hides when spent. GetGameClear and GetGameDefeat share one GameEnd guard,
 * close the doors and reload InGame or load Main, while Clear and Defeat fill the result window.
 * Pause toggles a quit window and freezes Time.timeScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IG_UIMgr : MonoBehaviour
{
    public GameObject quitWindow;
    public GameObject endWindow;

    /// <summary>
    /// Animator of endWindow, looked up in Start; Clear and Defeat set its "down" trigger and
    /// DoorClose sets "up", so Start must have run before any of them.
    /// </summary>
    private Animator anim;

    public Animator healtower;
    public Animator leftflag;
    public Animator rightflag;
    public Animator stage;

    public Image ATKcoolDownImg;
    public Image DashcoolDownImg;

    /// <summary>
    /// Start and Update index entries 0 to 2 directly, so at least three images are required;
    /// skill(idx) uses the same index as the skill slot.
    /// </summary>
    public List<Image> SkillCoolDownImg;

    //Ccooltime
    public List<Image> AlliCCoolDownImg;

    /// <summary>
    /// The casting frame, bar and text are shared by skill casts and reserrction; Update advances
    /// the bar by frame time and hides the frame once the bar is full.
    /// </summary>
    public GameObject castingframe;
    public Slider castingbar;
    public Text castingtxt;

    GameMgr gameMgr;
    Skillgenerator skillgenerator;

    public GameObject bt_Clear;
    public GameObject bt_Defeat;

    /// <summary>
    /// Each label in these lists gets the same running total from DispSprit.
    /// </summary>
    public List<Text> txtSpirit;
    public List<Text> txtGold;
    public Text endStage;
    public Text txtstage;
    public Text EDW;
    public Text QTW;
    /// <summary>
    /// Start appends the buttons it finds by name after any entries already set in the Inspector;
    /// Clear and Defeat make every entry non-interactable.
    /// </summary>
    public List<Button> skillbuttons;
    public List<Button> controllbuttons;
    public List<Button> allibuttons;

    /// <summary>
    /// Running resource totals, zeroed in Start and changed only by DispSprit.
    /// </summary>
    int curSpirit;
    int curGold;

    public List<Animator> Door;
    public List<Font> fonts;
    public List<Text> ig_text;
    /// <summary>
    /// Set true when Pause opens the quit window and false when Pause closes it.
    /// </summary>
    public bool pause;

    public GameObject musicmutecheck;
    public GameObject soundmutecheck;
    /// <summary>
    /// True only between the end of DoorOpen and the start of DoorClose; Update lets Escape reach
    /// Pause only while it is true, so the quit window cannot open during the door animations.
    /// </summary>
    bool Opened;


    DataHub dataHub;
    PlayerHealth playerHealth;

    /// <summary>
    /// Wires scene objects up by name and tag; GameObject.Find returns null when nothing matches,
    /// so each named object must exist or the GetComponent call throws.
    /// </summary>
    private void Start()
    {
        dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        playerHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>();

        skillbuttons.Add(GameObject.Find("Skill1_Button").GetComponent<Button>());
        skillbuttons.Add(GameObject.Find("Skill2_Button").GetComponent<Button>());
        skillbuttons.Add(GameObject.Find("Skill3_Button").GetComponent<Button>());

        controllbuttons.Add(GameObject.Find("ATK_Button").GetComponent<Button>());
        controllbuttons.Add(GameObject.Find("DASH_Button").GetComponent<Button>());

        // All skill buttons are hidden, then the first dataHub.skillCode.Count are shown again;
        // with two skill codes, buttons 0 and 1 appear and button 2 stays hidden. The count must
        // not exceed the number of buttons in the list.
        for (int a = 0; a < skillbuttons.Count; a++)
        {
            skillbuttons[a].gameObject.SetActive(false);
        }
        for (int a = 0; a < dataHub.skillCode.Count; a++)
        {
            skillbuttons[a].gameObject.SetActive(true);
        }

        allibuttons.Add(GameObject.Find("CreateAlli0").GetComponent<Button>());
        allibuttons.Add(GameObject.Find("CreateAlli1").GetComponent<Button>());
        allibuttons.Add(GameObject.Find("CreateAlli2").GetComponent<Button>());
        allibuttons.Add(GameObject.Find("CreateAlli3").GetComponent<Button>());

        skillgenerator = GameObject.Find("GameMgr").GetComponent<Skillgenerator>();
        quitWindow.SetActive(false);
        gameMgr = GameObject.Find("GameMgr").GetComponent<GameMgr>();
        anim = endWindow.GetComponent<Animator>();

        // An active overlay is what Update uses to decide whether to recompute its fill, and
        // skill() uses an active skill overlay to withhold a new casting bar, so all start hidden.
        ATKcoolDownImg.gameObject.SetActive(false);
        DashcoolDownImg.gameObject.SetActive(false);

        for (int a = 0; a < 3; a++)
        {
            SkillCoolDownImg[a].gameObject.SetActive(false);
        }

        languagechange();
        // The totals are zeroed, then DispSprit(0, 0) writes "0" to every resource label without
        // changing them.
        curSpirit = 0;
        curGold = 0;
        DispSprit(0, 0);
        // The intro coroutine keeps running after Start returns; spawning begins only when it
        // finishes, about two seconds later.
        StartCoroutine(DoorOpen());
        pause = false;

        // The check markers mirror SoundMgr's current music and sound flags.
        musicmutecheck.SetActive(SoundMgr.Instance.musicOn);
        soundmutecheck.SetActive(SoundMgr.Instance.soundOn);

    }

    /// <summary>
    /// Adds the given amounts to the running totals and rewrites every spirit and gold label with
    /// the new sums; negative arguments subtract and nothing clamps. Example: totals 10 and 4, then
    /// DispSprit(5, 3) shows 15 and 7.
    /// </summary>
    public void DispSprit(int spirit, int gold)
    {
        curSpirit += spirit;
        curGold += gold;

        for (int a = 0; a < txtSpirit.Count; a++)
        {
            txtSpirit[a].text = curSpirit.ToString();
        }
        for (int a = 0; a < txtGold.Count; a++)
        {
            txtGold[a].text = curGold.ToString();
        }
    }

    /// <summary>
    /// The attack overlay is turned on after every press; Update hides it again as soon as its
    /// computed fill reaches zero.
    /// </summary>
    public void ATKbt()
    {
        skillgenerator.attack();
        ATKcoolDownImg.gameObject.SetActive(true);
    }

    /// <summary>
    /// Asks Skillgenerator to use skill idx, then shows a casting bar sized to that skill's casting
    /// time only if no cast is showing, the skill's overlay was not already active and the player
    /// is alive. The overlay check reads the state before this call turns the overlay on, so a
    /// press during cooldown shows no new bar.
    /// </summary>
    public void skill(int idx)
    {
        skillgenerator.skill(idx);
        if (!castingframe.activeSelf && !SkillCoolDownImg[idx].gameObject.activeSelf && !playerHealth.isDead)
        {
            castingframe.SetActive(true);
            castingbar.maxValue = skillgenerator.skillcastingtime[idx];
            castingbar.value = 0;
        }
        // Turned on for every call, including calls that showed no casting bar.
        SkillCoolDownImg[idx].gameObject.SetActive(true);
    }
    /// <summary>
    /// Reuses the casting bar to count up to gameMgr.reserrctionTime, restarting it from zero even
    /// if a cast is already on screen.
    /// </summary>
    public void reserrction()
    {
        castingframe.SetActive(true);
        castingbar.maxValue = gameMgr.reserrctionTime;
        castingbar.value = 0;
    }

    /// <summary>
    /// Dashing hides the casting frame; the bar value stays where it stopped until the next skill
    /// or reserrction call sets it to zero.
    /// </summary>
    public void dash()
    {
        skillgenerator.dash();
        DashcoolDownImg.gameObject.SetActive(true);
        castingframe.SetActive(false);
    }

    public void CreateAllibt(int idx)
    {
        SoundMgr.Instance.playsound(1, 12, 1);
        gameMgr.CreateAlli(idx);
    }

    /// <summary>
    /// Time.timeScale is a global value that survives scene loads, so it is restored to 1 before
    /// GameExit; otherwise the freeze set by Pause would carry over.
    /// </summary>
    public void quitYES()
    {
        SoundMgr.Instance.playsound(1, 35, 1);
        Time.timeScale = 1f;
        quitWindow.SetActive(false);
        gameMgr.GameExit();
    }
   

    /// <summary>
    /// Shared guard for GetGameClear and GetGameDefeat: whichever runs first sets it and the other
    /// then does nothing, so only one door close and scene load starts.
    /// </summary>
    bool GameEnd;


    public void GetGameClear()
    {
        if (!GameEnd)
        {
            GameEnd = true;
            SoundMgr.Instance.playsound(1, 35, 1);
            // The stage counter is raised and capped at 50; clearing stage 50 leaves it at 50,
            // which Clear treats as all stages cleared.
            DataHub.stageLevel += 1;
            if (DataHub.stageLevel > 50)
            {
                DataHub.stageLevel = 50;
            }
            // DoorClose(1) ends by reloading the InGame scene.
            StartCoroutine(DoorClose(1));
        }
    }

    public void GetGameDefeat()
    {
        if (!GameEnd)
        {
            GameEnd = true;
            SoundMgr.Instance.playsound(1, 35, 1);
            StartCoroutine(DoorClose(0));
            
        }
    }

    /// <summary>
    /// Builds the clear window: locks every button, shows the stage number and, below 50, the
    /// next-stage button with its text, or at 50 and above bt_Defeat instead. It then drops the
    /// window, sets both flags to variant 0 and slides them and the heal tower out. It reads
    /// DataHub.stageLevel as it stands when called, and GetGameClear raises that value.
    /// </summary>
    public IEnumerator Clear()
    {
        for (int a = 0; a < skillbuttons.Count; a++)
        {
            skillbuttons[a].interactable = false;
        }
        for (int a = 0; a < controllbuttons.Count; a++)
        {
            controllbuttons[a].interactable = false;
        }
        for (int a = 0; a < allibuttons.Count; a++)
        {
            allibuttons[a].interactable = false;
        }
        endStage.text = DataHub.stageLevel.ToString() + " Stage Clear!";
        bt_Defeat.SetActive(false);

        // Because GetGameClear caps the level at 50, the else branch is the final-stage case.
        if (DataHub.stageLevel < 50)
        {
            bt_Clear.SetActive(true);
            // These switches have no default, so a LanguageCode outside 0 to 3 leaves EDW's
            // previous text in place.
            switch (DataHub.LanguageCode)
            {
                case 0:
                    EDW.text = "다음 스테이지로 넘어갑니다.";
                    break;
                case 1:
                    EDW.text = "Go to the next stage.";
                    break;
                case 2:
                    EDW.text = "次の段階に進んでください。";
                    break;
                case 3:
                    EDW.text = "請繼續下一階段。";
                    break;
            }
        }
        else if (DataHub.stageLevel >= 50)
        {
            bt_Defeat.SetActive(true);
            switch (DataHub.LanguageCode)
            {
                case 0:
                    EDW.text = "모든 스테이지 클리어!";
                    break;
                case 1:
                    EDW.text = "Clear all stages!";
                    break;
                case 2:
                    EDW.text = "すべてのステージをクリアする!";
                    break;
                case 3:
                    EDW.text = "清除所有階段！";
                    break;
            }
        }
        endWindow.SetActive(true);
        anim.SetTrigger("down");
        SoundMgr.Instance.playsound(1, 14, 1);

        // WaitForSeconds counts scaled time, so these steps would stall while Time.timeScale is 0.
        yield return new WaitForSeconds(0.4f);
        leftflag.GetComponentInChildren<Flagchanger>().flagchange(0);
        rightflag.GetComponentInChildren<Flagchanger>().flagchange(0);
        leftflag.SetTrigger("leftout");
        rightflag.SetTrigger("rightout");

        yield return new WaitForSeconds(0.2f);

        healtower.SetTrigger("out");
    }
    /// <summary>
    /// Same sequence as Clear, but it always shows bt_Defeat, hides bt_Clear, uses flag variant 1
    /// and the return-to-main message.
    /// </summary>
    public IEnumerator Defeat()
    {
        for (int a = 0; a < skillbuttons.Count; a++)
        {
            skillbuttons[a].interactable = false;
        }
        for (int a = 0; a < controllbuttons.Count; a++)
        {
            controllbuttons[a].interactable = false;
        }
        for (int a = 0; a < allibuttons.Count; a++)
        {
            allibuttons[a].interactable = false;
        }
        endStage.text = DataHub.stageLevel + " Stage Defeat!";
        bt_Defeat.SetActive(true);
        bt_Clear.SetActive(false);

        switch (DataHub.LanguageCode)
        {
            case 0:
                EDW.text = "메인 화면으로 돌아갑니다.";
                break;
            case 1:
                EDW.text = "Return to the main screen.";
                break;
            case 2:
                EDW.text = "メイン画面に戻ります。";
                break;
            case 3:
                EDW.text = "返回主屏幕。";
                break;
        }
        endWindow.SetActive(true);
        anim.SetTrigger("down");
        SoundMgr.Instance.playsound(1, 14, 1);

        yield return new WaitForSeconds(0.4f);
        leftflag.GetComponentInChildren<Flagchanger>().flagchange(1);
        rightflag.GetComponentInChildren<Flagchanger>().flagchange(1);
        leftflag.SetTrigger("leftout");
        rightflag.SetTrigger("rightout");

        yield return new WaitForSeconds(0.2f);

        healtower.SetTrigger("out");
    }
    /// <summary>
    /// Toggles the quit window only while the game is neither over nor cleared: opening sets
    /// Time.timeScale to 0 and pause to true, closing restores 1 and false. The prompt text is
    /// rewritten on every call, and the sound plays even when the toggle is blocked.
    /// </summary>
    public void Pause()
    {
        if (!gameMgr.isGameOver && !gameMgr.isGameClear)
        {
            switch (DataHub.LanguageCode)
            {
                case 0:
                    QTW.text = "포기하고 메인으로 돌아가시겠습니까?";
                    break;
                case 1:
                    QTW.text = "Would you give up and go back to the main?";
                    break;
                case 2:
                    QTW.text = "あきらめてメインに戻りますか?";
                    break;
                case 3:
                    QTW.text = "你會放棄並返回主屏幕？  ";
                    break;
            }
            if (!quitWindow.activeSelf)
            {
                // With timeScale at 0, Time.deltaTime is 0, so the casting bar in Update stops
                // advancing while the window is open.
                Time.timeScale = 0f;
                quitWindow.SetActive(true);
                pause = true;
            }
            else if (quitWindow.activeSelf)
            {
                Time.timeScale = 1.0f;
                quitWindow.SetActive(false);
                pause = false;
            }
        }
        SoundMgr.Instance.playsound(1, 61, 1);
    }


    /// <summary>
    /// Shows the doors held closed for one second, starts the music, opens them, drops the stage
    /// banner and raises it a second later, then hides the doors and starts enemy and boss
    /// spawning.
    /// </summary>
    IEnumerator DoorOpen()
    {
        for (int a = 0; a < Door.Count; a++)
        {
            Door[a].gameObject.SetActive(true);
            Door[a].SetBool("IsStay", true);
        }

        yield return new WaitForSeconds(1f);
        SoundMgr.Instance.playmusic(2);
        for (int a = 0; a < Door.Count; a++)
        {
            Door[a].SetBool("IsStay", false);
            Door[a].SetTrigger("Open");
        }

        SoundMgr.Instance.playsound(1, 24, 1);
        stageDown();
        yield return new WaitForSeconds(1f);
        stageUp();

        for (int a = 0; a < Door.Count; a++)
        {
            Door[a].gameObject.SetActive(false);
        }

        // The spawn coroutines are started on gameMgr, so they run under that component rather
        // than this one.
        gameMgr.StartCoroutine(gameMgr.CreateEnemy());
        gameMgr.StartCoroutine(gameMgr.CreateBoss());
        Opened = true;
    }

    /// <summary>
    /// Clears Opened, pulls the heal tower and flags in, lifts the end window, then shows and
    /// closes the doors, waiting about 1.4 seconds in all (0.1 + 0.1 + 0.5 + 0.3 + 0.4) before
    /// loading a scene. idx 0 loads Main, idx 1 reloads InGame, and any other value loads nothing.
    /// </summary>
    IEnumerator DoorClose(int idx)
    {
        Opened = false;
        healtower.SetTrigger("in");
        yield return new WaitForSeconds(0.1f);


        rightflag.SetTrigger("rightin");
        leftflag.SetTrigger("leftin");

        yield return new WaitForSeconds(0.1f);
        anim.SetTrigger("up");
        SoundMgr.Instance.playsound(1, 60, 1);
        yield return new WaitForSeconds(0.5f);
        SoundMgr.Instance.playsound(1, 24, 1);
        for (int a = 0; a < Door.Count; a++)
        {
            Door[a].gameObject.SetActive(true);
            Door[a].SetBool("IsStay", false);
            Door[a].SetTrigger("Close");
        }
        yield return new WaitForSeconds(0.3f);
        SoundMgr.Instance.playsound(1, 20, 1);
        yield return new WaitForSeconds(0.4f);
        if (idx == 0)
        {
            SceneManager.LoadScene("Main");
        }
        else if (idx == 1)
        {
            SceneManager.LoadScene("InGame");
        }

    }

    void stageUp()
    {
        stage.SetTrigger("up");
        SoundMgr.Instance.playsound(1, 60, 1);
    }

    void stageDown()
    {
        // The text is set before the drop animation so the banner shows the current stage number.
        txtstage.text = DataHub.stageLevel + " Stage";
        stage.SetTrigger("down");
    }


    /// <summary>
    /// Each frame handles Escape, recomputes the fill of every active overlay, hides overlays whose
    /// fill has reached zero, then advances or closes the casting bar.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !gameMgr.isGameClear && !gameMgr.isGameOver && Opened)
        {
            Pause();
        }
        if (ATKcoolDownImg.gameObject.activeSelf)
        {
            // Fill is the remaining share of the cooldown: timer 0.25 over cooldown 1 gives 0.75.
            // Image.fillAmount clamps to 0..1, so once the timer reaches or passes the cooldown
            // the fill is 0 and the overlay is hidden below.
            ATKcoolDownImg.fillAmount = 1f - (skillgenerator.normalATKtimer / skillgenerator.normalATKcooldown);
        }
        if (DashcoolDownImg.gameObject.activeSelf)
        {
            DashcoolDownImg.fillAmount = 1f - (skillgenerator.dashtimer / skillgenerator.dashcooldown);
        }
        if (SkillCoolDownImg[0].gameObject.activeSelf)
        {
            SkillCoolDownImg[0].fillAmount = 1f - (skillgenerator.skilltimer[0] / skillgenerator.skillcooltime[0]);
        }
        if (SkillCoolDownImg[1].gameObject.activeSelf)
        {
            SkillCoolDownImg[1].fillAmount = 1f - (skillgenerator.skilltimer[1] / skillgenerator.skillcooltime[1]);
        }
        if (SkillCoolDownImg[2].gameObject.activeSelf)
        {
            SkillCoolDownImg[2].fillAmount = 1f - (skillgenerator.skilltimer[2] / skillgenerator.skillcooltime[2]);
        }
        if (AlliCCoolDownImg[0].gameObject.activeSelf)
        {
            // The ally overlays divide by 1, so each Allitimer is read directly as the elapsed
            // fraction; 0.4 gives a fill of 0.6.
            AlliCCoolDownImg[0].fillAmount = 1f - (gameMgr.Allitimer[0] / 1f);
        }
        if (AlliCCoolDownImg[1].gameObject.activeSelf)
        {
            AlliCCoolDownImg[1].fillAmount = 1f - (gameMgr.Allitimer[1] / 1f);
        }
        if (AlliCCoolDownImg[2].gameObject.activeSelf)
        {
            AlliCCoolDownImg[2].fillAmount = 1f - (gameMgr.Allitimer[2] / 1f);
        }
        if (AlliCCoolDownImg[3].gameObject.activeSelf)
        {
            AlliCCoolDownImg[3].fillAmount = 1f - (gameMgr.Allitimer[3] / 1f);
        }

        // The hide checks run after the fill updates, so an overlay whose cooldown ends this frame
        // is hidden in the same frame; a hidden overlay keeps its last fill.
        if (ATKcoolDownImg.fillAmount == 0)
        {
            ATKcoolDownImg.gameObject.SetActive(false);
        }
        if (DashcoolDownImg.fillAmount == 0)
        {
            DashcoolDownImg.gameObject.SetActive(false);
        }
        if (SkillCoolDownImg[0].fillAmount == 0)
        {
            SkillCoolDownImg[0].gameObject.SetActive(false);
        }
        if (SkillCoolDownImg[1].fillAmount == 0)
        {
            SkillCoolDownImg[1].gameObject.SetActive(false);
        }
        if (SkillCoolDownImg[2].fillAmount == 0)
        {
            SkillCoolDownImg[2].gameObject.SetActive(false);
        }
        if (AlliCCoolDownImg[0].fillAmount == 0)
        {
            AlliCCoolDownImg[0].gameObject.SetActive(false);
        }
        if (AlliCCoolDownImg[1].fillAmount == 0)
        {
            AlliCCoolDownImg[1].gameObject.SetActive(false);
        }
        if (AlliCCoolDownImg[2].fillAmount == 0)
        {
            AlliCCoolDownImg[2].gameObject.SetActive(false);
        }
        if (AlliCCoolDownImg[3].fillAmount == 0)
        {
            AlliCCoolDownImg[3].gameObject.SetActive(false);
        }

        // Slider clamps value to maxValue, so adding frame time eventually makes the two exactly
        // equal: with maxValue 1.5 and value 1.49, adding 0.02 stores 1.5 and the next frame hides
        // the frame. The text shows two decimals, such as 1.49.
        if (castingframe.activeSelf && castingbar.value != castingbar.maxValue)
        {
            castingbar.value += Time.deltaTime;
            castingtxt.text = castingbar.value.ToString("N2");
        }
        else if (castingbar.value == castingbar.maxValue)
        {
            castingframe.SetActive(false);
        }
    }


    /// <summary>
    /// Sets fonts and the fixed labels for DataHub.LanguageCode: codes 0 and 1 use fonts[0], 2 uses
    /// fonts[1] and 3 uses fonts[2]. ig_text needs at least eight entries; entries 0-1, 2-3 and 4-6
    /// each share one text. Any other code changes nothing.
    /// </summary>
    void languagechange()
    {
        switch (DataHub.LanguageCode)
        {
            //  0,  kor
            case 0:
                EDW.font = fonts[0];
                QTW.font = fonts[0];
                for (int a = 0; a < ig_text.Count; a++)
                {
                    ig_text[a].font = fonts[0];
                }

                ig_text[0].text = "획득한 자원";
                ig_text[1].text = "획득한 자원";
                ig_text[2].text = "현재 문 체력";
                ig_text[3].text = "현재 문 체력";
                ig_text[4].text = "네!";
                ig_text[5].text = "네!";
                ig_text[6].text = "네!";
                ig_text[7].text = "아니요!";
                break;

            //  1, eng
            case 1:
                EDW.font = fonts[0];
                QTW.font = fonts[0];
                for (int a = 0; a < ig_text.Count; a++)
                {
                    ig_text[a].font = fonts[0];
                }

                ig_text[0].text = "Acquired resources";
                ig_text[1].text = "Acquired resources";
                ig_text[2].text = "Current door HP";
                ig_text[3].text = "Current door HP";
                ig_text[4].text = "Yes!";
                ig_text[5].text = "Yes!";
                ig_text[6].text = "Yes!";
                ig_text[7].text = "No!";
                break;

            //  2, jpn
            case 2:
                EDW.font = fonts[1];
                QTW.font = fonts[1];
                for (int a = 0; a < ig_text.Count; a++)
                {
                    ig_text[a].font = fonts[1];
                }

                ig_text[0].text = "獲得した資源";
                ig_text[1].text = "獲得した資源";
                ig_text[2].text = "現在のドアHP";
                ig_text[3].text = "現在のドアHP";
                ig_text[4].text = "はい！";
                ig_text[5].text = "はい！";
                ig_text[6].text = "はい！";
                ig_text[7].text = "いいえ！";
                break;

            //  3, chn
            case 3:
                EDW.font = fonts[2];
                QTW.font = fonts[2];
                for (int a = 0; a < ig_text.Count; a++)
                {
                    ig_text[a].font = fonts[2];
                }
                ig_text[0].text = "獲得資源";
                ig_text[1].text = "獲得資源";
                ig_text[2].text = "目前的門惠普";
                ig_text[3].text = "目前的門惠普";
                ig_text[4].text = "是！";
                ig_text[5].text = "是！";
                ig_text[6].text = "是！";
                ig_text[7].text = "沒有！";
                break;
        }
    }

    /// <summary>
    /// Toggles music in SoundMgr, then copies its new state to the check marker; Soundmute does the
    /// same for sounds.
    /// </summary>
    public void Musicmute()
    {
        SoundMgr.Instance.Musicmute();
        musicmutecheck.SetActive(SoundMgr.Instance.musicOn);
    }

    public void Soundmute()
    {
        SoundMgr.Instance.Soundmute();
        soundmutecheck.SetActive(SoundMgr.Instance.soundOn);
    }
    /// <summary>
    /// The three ally skill handlers only forward to the GameMgr method of the same name.
    /// </summary>
    public void Alli1Skill()
    {
        gameMgr.Alli1Skill();
    }

    public void Alli2Skill()
    {
        gameMgr.Alli2Skill();
    }

    public void Alli3Skill()
    {
        gameMgr.Alli3Skill();
    }
}
