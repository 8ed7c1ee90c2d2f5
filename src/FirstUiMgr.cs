/*
 * Runs the title screen: it hides the other panels before opening one, shows messages in the
 * current language, toggles the reset and quit windows, and fills the cloud save or load panel
 * with a summary of local progress. DataHub's static fields supply the language code, whether
 * saved data exists and the progress values, and SoundMgr.Instance plays every click and holds the
 * music and sound flags. Continue, a confirmed new game and a confirmed reset all end in
 * DoorClose, which clears Opened and loads the Main scene, so Escape and the quit button stop
 * working once the doors start closing.
 */
using System.Collections;
using System.Collections.Generic; //리스트컬랙션
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class FirstUiMgr : MonoBehaviour
{
    public List<GameObject> Door;

    [Header("")]
    public GameObject cloudWindow;
    public List<GameObject> forCloudOn;
    public List<GameObject> forCloudDown;
    public Text localData;

    [Header("")]
    public GameObject NG;
    public GameObject LG;
    [Header("")]
    public Animator resetwindow;

    public Animator quitWindow;

    public Animator clouddown;
    public Animator cloudon;

    public Text nametxt;

    public Image log;
    public Image title;

    public Text logtxt;

    public Image blackback;

    [Header("")]
    public GameObject musicmutecheck;
    public GameObject soundmutecheck;

    public Text cloudText;
    bool Opened;

    private DataHub dataHub;
    bool titlefull;
    public First_Language first_Language;

    void Awake()
    {
        // When two or more objects carry the tag, only the one at index 1 is destroyed.
        int count = GameObject.FindGameObjectsWithTag("DataHub").Length; // 씬안에서 오브젝트를 찾아보고
        if (count >= 2)
        { // 그 오브젝트가 중복이면 두 번째 것을 없앰
            GameObject[] objs = GameObject.FindGameObjectsWithTag("DataHub");
            Destroy(objs[1]);
        }
        count = GameObject.FindGameObjectsWithTag("SoundMgr").Length; // 씬안에서 오브젝트를 찾아보고
        if (count >= 2)
        { // 그 오브젝트가 중복이면 두 번째 것을 없앰
            GameObject[] objs = GameObject.FindGameObjectsWithTag("SoundMgr");
            Destroy(objs[1]);
        }
    }

    private void Start()
    {
        // Looked up by GameObject name, so the object must be named DataHub as well as tagged.
        if (!dataHub)
        { dataHub = GameObject.Find("DataHub").GetComponent<DataHub>(); }

        first_Language = GetComponent<First_Language>();

        // Opened gates the Escape key and the quit button until DoorClose clears it.
        Opened = true;
        StartCoroutine(titletwinkle());

        falseAll();

        if(SoundMgr.Instance != null)
        { SoundMgr.Instance.playmusic(0); }

        // Invoke takes the method name as a string, so renaming mutecheck would quietly stop this
        // call.
        Invoke("mutecheck", 0.5f);
    }

    public void mutecheck()
    {
        // Each checkmark is visible while its channel is on.
        musicmutecheck.SetActive(SoundMgr.Instance.musicOn);
        soundmutecheck.SetActive(SoundMgr.Instance.soundOn);
    }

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

    public void Continue()
    {
        SoundMgr.Instance.playsound(1, 12, 1f);

        // DataHub.firstshot being false means there is no saved data, so Continue only shows a
        // message in the current language and never loads Main.
        if (!DataHub.firstshot)
        {
            switch (DataHub.LanguageCode)
            {
                case 0:
                    Log("저장된 데이터가 없습니다!");
                    break;
                case 1:
                    Log("There is no saved data!");
                    break;
                case 2:
                    Log("保存されたデータがありません！");
                    break;
                case 3:
                    Log("沒有保存的數據！");
                    break;
            }
        }
        else if (DataHub.firstshot)
        {
            StartCoroutine(DoorClose());
        }
    }

    public void Newgame()
    {
        SoundMgr.Instance.playsound(1, 12, 1f);

        // With no saved data a new game goes straight to Main; otherwise the NG panel is shown
        // first so existing progress is not lost without a second step.
        if (!DataHub.firstshot)
        {
            StartCoroutine(DoorClose());
        }
        else if (DataHub.firstshot)
        {
            falseAll();
            NG.SetActive(true);
            switch (DataHub.LanguageCode)
            {
                case 0:
                    nametxt.text = "새 게임";
                    break;
                case 1:
                    nametxt.text = "New game";
                    break;
                case 2:
                    nametxt.text = "新しいゲーム";
                    break;
                case 3:
                    nametxt.text = "新遊戲";
                    break;
            }
            nametxt.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the language panel with its title in the current language; the choice itself is made
    /// in LanguageChange.
    /// </summary>
    public void Language()
    {
        SoundMgr.Instance.playsound(1, 12, 1f);
        falseAll();
        LG.SetActive(true);

        switch (DataHub.LanguageCode)
        {
            case 0:
                nametxt.text = "언어";
                break;
            case 1:
                nametxt.text = "Language";
                break;
            case 2:
                nametxt.text = "言語";
                break;
            case 3:
                nametxt.text = "語言";
                break;
        }

        nametxt.gameObject.SetActive(true);
    }

    public void LanguageChange(int idx)
    {
        SoundMgr.Instance.playsound(1, 12, 1f);
        // The code is kept in DataHub for this session and stored under LANGUAGECODE so it
        // survives a restart.
        DataHub.LanguageCode = idx;
        ObscuredPrefs.SetInt("LANGUAGECODE", DataHub.LanguageCode);

        // Codes 0 and 1 share fonts[0], code 2 uses fonts[1] and code 3 uses fonts[2]; any other
        // idx keeps the current font. Only logtxt's font changes here.
        switch (DataHub.LanguageCode)
        {
            case 0:
                logtxt.font = first_Language.fonts[0];
                break;
            case 1:
                logtxt.font = first_Language.fonts[0];
                break;
            case 2:
                logtxt.font = first_Language.fonts[1];
                break;
            case 3:
                logtxt.font = first_Language.fonts[2];
                break;
        }
    }

    public void Log(string message)
    {
        // The background and text are reset to full alpha because Update fades them every frame;
        // from 255 the background reaches 0 after about 2 s at 0.5 per second and is then hidden.
        log.color = new Color32(0, 0, 0, 255);
        log.gameObject.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
        logtxt.text = message;
        log.gameObject.SetActive(true);

        SoundMgr.Instance.playsound(7, 2, 0.3f);
    }

    public void bt_reset()
    {
        SoundMgr.Instance.playsound(1, 35, 1f);
        // One button both opens and closes the reset window, depending on whether it is active.
        if (!resetwindow.gameObject.activeSelf)
        {
            StartCoroutine(resetdown());
        }
        else if (resetwindow.gameObject.activeSelf)
        {
            StartCoroutine(resetup());
        }
    }

    public void bt_reset_yes()
    {
        SoundMgr.Instance.playsound(1, 35, 1f);
        // DeleteAll wipes all saved progress, so the language and the music and sound flags are
        // written back at once and only these settings survive the reset.
        ObscuredPrefs.DeleteAll();
        ObscuredPrefs.SetInt("LANGUAGECODE", DataHub.LanguageCode);
        ObscuredPrefs.SetBool("MUSICON", SoundMgr.Instance.musicOn);
        ObscuredPrefs.SetBool("SOUNDON", SoundMgr.Instance.soundOn);
        StartCoroutine(DoorClose());
    }

    public void quitYES()
    {
        SoundMgr.Instance.playsound(1, 35, 1f);
        // Prefs are saved before Application.Quit so pending values are written to storage.
        ObscuredPrefs.Save();
        Application.Quit();
    }

    public void quitdownbt()
    {
        SoundMgr.Instance.playsound(1, 12, 1f);
        // Ignored once DoorClose has started.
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

    IEnumerator resetdown()
    {
        // The window is activated before the trigger is set so its Animator can receive it.
        resetwindow.gameObject.SetActive(true);
        resetwindow.SetTrigger("down");
        yield return null;
    }

    IEnumerator resetup()
    {
        resetwindow.SetTrigger("up");
        // The 0.7 s wait lets the up animation play before the window is hidden.
        yield return new WaitForSeconds(0.7f);
        resetwindow.gameObject.SetActive(false);
    }

    IEnumerator quitedown()
    {
        SoundMgr.Instance.playsound(1, 14, 1f);
        // falseAll also hides quitWindow, so it is turned back on right after.
        falseAll();

        quitWindow.gameObject.SetActive(true);
        quitWindow.SetTrigger("down");
        yield return new WaitForSeconds(0.2f);
        // The two cloud buttons slide out 0.2 s and 0.3 s after the window starts dropping.
        clouddown.SetTrigger("out");
        yield return new WaitForSeconds(0.1f);
        cloudon.SetTrigger("out");

    }

    IEnumerator quiteup()
    {
        SoundMgr.Instance.playsound(1, 60, 1f);
        // Reverses quitedown: the cloud buttons come back first, then the window rises and is
        // hidden 0.9 s after the start.
        clouddown.SetTrigger("in");
        yield return new WaitForSeconds(0.1f);
        cloudon.SetTrigger("in");
        yield return new WaitForSeconds(0.2f);
        quitWindow.SetTrigger("up");
        yield return new WaitForSeconds(0.6f);
        quitWindow.gameObject.SetActive(false);

    }

    IEnumerator DoorClose()
    {
        // Cleared first so Escape and the quit button cannot open the quit window during the
        // transition.
        Opened = false;

        SoundMgr.Instance.playsound(1, 24, 1f);
        for (int i = 0; i < Door.Count; i++)
        {
            Door[i].SetActive(true);
            // IsStay is cleared before Close is triggered on every door, and each door is
            // activated first so its Animator can respond.
            Door[i].GetComponent<Animator>().SetBool("IsStay", false);
            Door[i].GetComponent<Animator>().SetTrigger("Close");
        }
        // The second sound plays 0.3 s in, and Main loads 0.7 s after the doors start closing.
        yield return new WaitForSeconds(0.3f);
        SoundMgr.Instance.playsound(1, 20, 1f);
        yield return new WaitForSeconds(0.4f);

        SceneManager.LoadScene("Main");
    }

    /// <summary>
    /// code 0 opens the panel in save mode (the forCloudOn objects and a save question) and code 1
    /// in load mode (forCloudDown and a load question). It requires an authenticated cloud session,
    /// and LoadData is called whenever the panel opens.
    /// </summary>
    public void Cloud(int code)
    {
        if (PlayCloudDataManager.Instance.isAuthenticated)
        {
            PlayCloudDataManager.Instance.LoadData();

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
            // This runs for any code, so an unknown code still refreshes localData without opening
            // a panel.
            Cloudtextchange0();
            Cloudtextchange1(code);
        }
        else
        {
            // This message is not localized, and once login is requested the panel does not open;
            // the player has to press the button again.
            Log("Try Login");
            PlayCloudDataManager.Instance.Login();
        }
    }

    public void CloudQuit()
    {
        falseAll();
    }

    void falseAll()
    {
        // dataHub is looked up here as well as in Start.
        if (!this.dataHub)
        { dataHub = GameObject.Find("DataHub").GetComponent<DataHub>(); }

        // resetwindow and blackback are not touched here, so the reset window stays open whenever
        // another panel opens.
        NG.gameObject.SetActive(false);
        LG.gameObject.SetActive(false);
        log.gameObject.SetActive(false);
        nametxt.gameObject.SetActive(false);
        quitWindow.gameObject.SetActive(false);

        cloudWindow.gameObject.SetActive(false);

        for (int i = 0; i < forCloudOn.Count; i++)
        {
            forCloudOn[i].SetActive(false);
        }
        for (int i = 0; i < forCloudDown.Count; i++)
        {
            forCloudDown[i].SetActive(false);
        }
    }

    /// <summary>
    /// The title alpha rises by about 1 per second until it reaches 1, then falls until it reaches
    /// 0.3, so each half of the cycle lasts about 0.7 s. Each pass starts a new copy of itself, so
    /// the loop runs for as long as this object is active.
    /// </summary>
    IEnumerator titletwinkle()
    {
        if (titlefull == false) { title.color += new Color(0, 0, 0, 1f * Time.deltaTime); if (title.color.a >= 1) { titlefull = true; } }
        else if (titlefull == true) { title.color -= new Color(0, 0, 0, 1f * Time.deltaTime); if (title.color.a <= 0.3f) { titlefull = false; } }
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(titletwinkle());
    }

    private void Cloudtextchange0()
    {
        // Builds the local progress summary shown next to the cloud prompt: a header, a separator,
        // then gold, courage and wisdom with no labels, then the level of each unit and the best
        // stage. Line spacing is 1.5, 1.5, 1.4 or 1.3 depending on the language.
        switch (DataHub.LanguageCode)
        {
            case 0:
                localData.lineSpacing = 1.5f;
                localData.text = ("저장된 데이터" + '\n' + "----------" + '\n' + DataHub.gold + '\n'
                    + DataHub.courage + '\n' + DataHub.wisdom + '\n' + "전사 : " + DataHub.worLv + '\n' + "마법사 : " + DataHub.magLv + '\n'
                    + "창병 : " + DataHub.alii_0_Lv + '\n' + "궁병 : " + DataHub.alii_1_Lv + '\n' + "망치병 : " + DataHub.alii_2_Lv + '\n'
                    + "성직자 : " + DataHub.alii_3_Lv + '\n' + "최고 스테이지 : " + DataHub.bestStageLevel);
                break;
            case 1:
                localData.lineSpacing = 1.5f;
                localData.text = ("Device data" + '\n' + "----------" + '\n' + DataHub.gold + '\n'
                    + DataHub.courage + '\n' + DataHub.wisdom + '\n' + "Worrior : " + DataHub.worLv + '\n' + "Wizard : " + DataHub.magLv + '\n'
                    + "Spearman : " + DataHub.alii_0_Lv + '\n' + "Archer : " + DataHub.alii_1_Lv + '\n' + "Hammerman : " + DataHub.alii_2_Lv + '\n'
                    + "Cleric : " + DataHub.alii_3_Lv + '\n' + "Best stage : " + DataHub.bestStageLevel);
                break;
            case 2:
                localData.lineSpacing = 1.4f;
                localData.text = ("デバイスデータ" + '\n' + "----------" + '\n' + DataHub.gold + '\n'
                    + DataHub.courage + '\n' + DataHub.wisdom + '\n' + "戦士 : " + DataHub.worLv + '\n' + "ウィザード : " + DataHub.magLv + '\n'
                    + "スピアマン : " + DataHub.alii_0_Lv + '\n' + "弓兵 : " + DataHub.alii_1_Lv + '\n' + "ハンマーマン : " + DataHub.alii_2_Lv + '\n'
                    + "聖職者 : " + DataHub.alii_3_Lv + '\n' + "最高のステージ : " + DataHub.bestStageLevel);
                break;
            case 3:
                localData.lineSpacing = 1.3f;
                localData.text = ("設備數據" + '\n' + "----------" + '\n' + DataHub.gold + '\n'
                    + DataHub.courage + '\n' + DataHub.wisdom + '\n' + "戰士 : " + DataHub.worLv + '\n' + "巫師: " + DataHub.magLv + '\n'
                    + "斯皮爾曼 : " + DataHub.alii_0_Lv + '\n' + "弓箭手 : " + DataHub.alii_1_Lv + '\n' + "錘子人 : " + DataHub.alii_2_Lv + '\n'
                    + "牧師 : " + DataHub.alii_3_Lv + '\n' + "最好的舞台 : " + DataHub.bestStageLevel);
                break;
        }
    }

    private void Cloudtextchange1(int code)
    {
        // The outer switch picks the save or load question by the code passed to Cloud, and the
        // inner switch picks the language.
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

    private void Update()
    {
        // Escape toggles the quit window in the same way as quitdownbt, but without the click
        // sound.
        if (Input.GetKeyDown(KeyCode.Escape) && Opened == true)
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

        // The black overlay fades at 0.5 alpha per second and is deactivated once its alpha
        // reaches 0, which takes 2 s from full opacity.
        if (blackback.color.a <= 0)
        {
            blackback.gameObject.SetActive(false);
        }
        else if (blackback.gameObject.activeSelf)
        {
            blackback.color -= new Color(0, 0, 0, 0.5f * Time.deltaTime);
        }

        if (log.gameObject.activeSelf)
        {
            log.color -= new Color(0, 0, 0, 0.5f * Time.deltaTime);
            // The text fades faster than the background, 0.7 against 0.5 per second, so it is gone
            // after about 1.4 s.
            logtxt.color -= new Color(0, 0, 0, 0.7f * Time.deltaTime);
            if (log.color.a <= 0)
            {
                log.gameObject.SetActive(false);
            }
        }
    }
}
