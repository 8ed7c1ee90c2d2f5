/*
 * Saves and restores player progress through a Google Play Games saved game. SaveData copies the
 * static DataHub fields into a CloudData struct, binary-serializes it and Base64-encodes it, then
 * SaveToCloud opens the save slot and OnFileOpenToSave commits the string as UTF-8 bytes. LoadData
 * and SaveFromCloud both go through LoadFromCloud, whose coroutine waits on isProcessing until
 * OnGameLoad has placed the decoded string in loadedData. It then passes that string to a callback
 * that either shows a summary or overwrites DataHub and ObscuredPrefs and reloads the First scene.
 * isProcessing and loadedData are shared by the save and load paths, so only one request runs at a
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayCloudDataManager : MonoBehaviour
{
    /// <summary>
    /// Status text for load messages and the cloud summary; LoadData and ProcessCloudData write to
    /// it directly, so it must be assigned.
    /// </summary>
    public Text savedData;
    /// <summary>
    /// Scene instance of DataHub, used only to clear its skillCode list after a restore; every
    /// other DataHub value is reached statically.
    /// </summary>
    DataHub dataHub;

    /// <summary>
    /// SaveData writes every field here, and LoadData and SaveFromCloud read them back, so a new
    /// field needs a matching line in SaveData and SaveFromCloud.
    /// </summary>
    [Serializable]
    public struct CloudData
    {
        public int charactorNum;
        public int worLv;
        public int magLv;
        public int gold;
        public int courage;
        public int wisdom;
        public int bestScore;
        public int startLevel;
        public int stageLevel;
        public int bestStageLevel;
        public int tower_0_Lv;
        public int tower_1_Lv;
        public int tower_2_Lv;
        public int tower_3_Lv;
        public int tower_4_Lv;
        public int tower_5_Lv;
        public int tower_6_Lv;
        public int alii_0_Lv;
        public int alii_1_Lv;
        public int alii_2_Lv;
        public int alii_3_Lv;
        public int worskill_Lv0;
        public int worskill_Lv1;
        public int worskill_Lv2;
        public int worskill_Lv3;
        public int worskill_Lv4;

        public int magskill_Lv0;
        public int magskill_Lv1;
        public int magskill_Lv2;
        public int magskill_Lv3;
        public int magskill_Lv4;

        public int worskillpoint;
        public int magskillpoint;
        public int LanguageCode;
        public bool firstshot;
    }

    /// <summary>
    /// Restricts deserialization to CloudData: any other type name in the stream throws
    /// SerializationException instead of creating that type.
    /// </summary>
    sealed class CloudDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is compared and the assembly name is ignored, so data
            // written by another build of the game still binds to CloudData.
            if (typeName == typeof(CloudData).FullName)
            {
                return typeof(CloudData);
            }
            throw new SerializationException("Unexpected type in cloud data: " + typeName);
        }
    }

    /// <summary>
    /// Holds the values from the most recent save or load; SaveData, LoadData and SaveFromCloud all
    /// overwrite it.
    /// </summary>
    public CloudData clouData = default(CloudData);
    FirstUiMgr firstUiMgr;
    MainUIMgr mainUIMgr;
    // 싱글톤
    private static PlayCloudDataManager instance;

    /// <summary>
    /// Finds an existing manager in the scene on first use, or creates a new GameObject carrying
    /// one, whose Awake then sets up the platform; the result is cached in instance afterwards.
    /// </summary>
    public static PlayCloudDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<PlayCloudDataManager>();
                if (instance == null)
                {
                    instance = new GameObject("PlayGameCloudData").AddComponent<PlayCloudDataManager>();
                }
            }
            return instance;
        }
    }


    /// <summary>
    /// Both saving and loading open this same slot, so a save replaces what the next load reads.
    /// </summary>
    private const string m_saveFileName = "game_save_data";

    /// <summary>
    /// Set when a load or save request starts and cleared by OnGameLoad, OnGameSave or a failed open;
    /// LoadFromCloud will not start another load while it is true.
    /// </summary>
    public bool isProcessing { get; private set; }

    /// <summary>
    /// Carries the string to commit during a save and the decoded string after a load.
    /// </summary>
    public string loadedData { get; private set; }

    public bool isAuthenticated
    {
        // Signed-in state comes straight from Social.localUser, which Login updates.
        get { return Social.localUser.authenticated; }
    }

    /// <summary>
    /// Enables saved games in the configuration, initialises the platform with it and activates it,
    /// so Social.Active becomes a PlayGamesPlatform; the casts in the load and save paths depend on
    /// this.
    /// </summary>
    private void InitiatePlayGames()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .EnableSavedGames()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);

        PlayGamesPlatform.DebugLogEnabled = false;

        PlayGamesPlatform.Activate();
    }

    /// <summary>
    /// Runs the setup in Awake so the platform is active before any Start method calls into Social.
    /// </summary>
    void Awake()
    {
        InitiatePlayGames();
    }

    void Start()
    {
        // Either UI manager may be absent from the scene; every later use of them is null-checked,
        // so this class works in a scene holding either one.
        dataHub=FindObjectOfType<DataHub>();
        mainUIMgr = FindObjectOfType<MainUIMgr>();
        firstUiMgr = FindObjectOfType<FirstUiMgr>();
    }
	
    // 로그인
    public void Login()
    {
        // Only failure is handled: it logs to whichever UI manager is present. A save or load that
        // fell through to Login is not repeated after a successful sign-in.
        Social.localUser.Authenticate((bool success) =>
        {
            if (!success)
            {
                Debug.Log("Fail Login");
                if (mainUIMgr)
                {
                    mainUIMgr.Log("Login Fail");
                }
                if(firstUiMgr)
                {
                    firstUiMgr.Log("Login Fail");
                }
                return;
            }
        });
    }

    void ProcessCloudData(byte[] cloudData)
    {
        // Null bytes mean the slot holds nothing. The message is shown and loadedData keeps its
        // previous value; otherwise the bytes are decoded as UTF-8 into loadedData.
        if (cloudData == null)
        {
            Debug.Log("No Data saved to the cloud");
            savedData.text = "No Data saved to the cloud";
            return;
        }
        loadedData = BytesToString(cloudData);
    }

    // 자동으로 선택한 데이터 세이브 연결
    void LoadFromCloud(Action<string> afterLoadAction)
    {
        // Starts the load only when signed in and idle. Otherwise it only triggers sign-in, and
        // afterLoadAction is never called.
        if (isAuthenticated && !isProcessing)
        {
            StartCoroutine(LoadFromCloudRoutin(afterLoadAction));
        }
        else
        {
            Login();
        }
    }

    /// <summary>
    /// Opens the slot, reading from cache or network and settling conflicts by the longest
    /// playtime. It then polls once per frame until OnGameLoad or a failed open clears isProcessing,
    /// and hands loadedData to the action, including after a failed open or read.
    /// </summary>
    IEnumerator LoadFromCloudRoutin(Action<string> loadAction)
    {
        isProcessing = true;

        Debug.Log("Loading game progress from the cloud.");

        ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            m_saveFileName,
            DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            OnFileOpenToLoad);

        while (isProcessing)
        {
            yield return null;
        }

        loadAction(loadedData);
    }

    // 저장값을 보냄.
    void SaveToCloud(string dataToSave)
    {
        if (isAuthenticated)
        {
            // The string is parked in loadedData before the slot opens, because OnFileOpenToSave
            // takes the bytes to commit from there.
            loadedData = dataToSave;
            isProcessing = true;

            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                m_saveFileName,
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime,
                OnFileOpenToSave);
        }
        else
        {
            Login();
        }
    }

    void OnFileOpenToSave(SavedGameRequestStatus status, ISavedGameMetadata metaData)
    {
        // On success, it commits the UTF-8 bytes of loadedData with an empty metadata update;
        // OnGameSave receives the result. A failed open ends the request.
        if (status == SavedGameRequestStatus.Success)
        {
            byte[] dataToSave = StringToBytes(loadedData);

            SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder();
            SavedGameMetadataUpdate updatedMetaData = builder.Build();
            ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(metaData, updatedMetaData, dataToSave, OnGameSave);
        }
        else
        {
            Debug.LogWarning("Error opening Saved Game" + status);
            isProcessing = false;
            if (mainUIMgr)
            {
                mainUIMgr.Log("Error opening Saved Game");
            }
            if(firstUiMgr)
            {
                firstUiMgr.Log("Error opening Saved Game");
            }
        }
    }
    // 데이터 로드시 호출이 된다.
    void OnFileOpenToLoad(SavedGameRequestStatus status, ISavedGameMetadata metaData)
    {
        // On success, it reads the slot's bytes and passes them to OnGameLoad.
        if (status == SavedGameRequestStatus.Success)
        {
            ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(metaData, OnGameLoad);
        }
        else
        {
            Debug.LogWarning("Error opening Saved Game" + status);
            isProcessing = false;
            if (mainUIMgr)
            {
                mainUIMgr.Log("Error opening Saved Game");
            }
            if (firstUiMgr)
            {
                firstUiMgr.Log("Error opening Saved Game");
            }
        }
    }

    void OnGameLoad(SavedGameRequestStatus status, byte[] bytes)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            ProcessCloudData(bytes);
        }
        else
        {
            Debug.LogWarning("Error Saving" + status);
            if (mainUIMgr)
            {
                mainUIMgr.Log("Error Saving");
            }
            if (firstUiMgr)
            {
                firstUiMgr.Log("Error Saving");
            }
        }

        // Cleared on success and failure alike, which lets the waiting coroutine continue.
        isProcessing = false;
    }


    void OnGameSave(SavedGameRequestStatus status, ISavedGameMetadata metaData)
    {
        if (status != SavedGameRequestStatus.Success)
        {
            Debug.LogWarning("Error Saving" + status);
            if (mainUIMgr)
            {
                mainUIMgr.Log("Error Saving");
            }
            if (firstUiMgr)
            {
                firstUiMgr.Log("Error Saving");
            }
        }
        // isProcessing is cleared whether or not the commit worked, and Cloud(0) is then called on
        // each UI manager present.
        isProcessing = false;
        if (mainUIMgr)
        {
            mainUIMgr.Cloud(0);
        }
        if (firstUiMgr)
        {
            firstUiMgr.Cloud(0);
        }
    }

    // string형을 byte로 변경.
    byte[] StringToBytes(string stringToConvert)
    {
        // The saved payload is Base64 text, so UTF-8 maps each character to a single byte and back
        // unchanged.
        return System.Text.Encoding.UTF8.GetBytes(stringToConvert);
    }

    // byte를 string형으로 변경
    string BytesToString(byte[] bytes)
    {
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    // 클라우드 저장
    public void SaveData()
    {
        // Snapshots every DataHub field into clouData; this field list has to stay in step with
        // the one in SaveFromCloud.
        clouData.charactorNum = DataHub.charactorNum;
        clouData.worLv = DataHub.worLv;
        clouData.magLv = DataHub.magLv;
        clouData.gold = DataHub.gold;
        clouData.courage = DataHub.courage;
        clouData.wisdom = DataHub.wisdom;
        clouData.bestScore = DataHub.bestScore;
        clouData.startLevel = DataHub.startLevel;
        clouData.stageLevel = DataHub.stageLevel;
        clouData.bestStageLevel = DataHub.bestStageLevel;
        clouData.tower_0_Lv = DataHub.tower_0_Lv;
        clouData.tower_1_Lv = DataHub.tower_1_Lv;
        clouData.tower_2_Lv = DataHub.tower_2_Lv;
        clouData.tower_3_Lv = DataHub.tower_3_Lv;
        clouData.tower_4_Lv = DataHub.tower_4_Lv;
        clouData.tower_5_Lv = DataHub.tower_5_Lv;
        clouData.tower_6_Lv = DataHub.tower_6_Lv;
        clouData.alii_0_Lv = DataHub.alii_0_Lv;
        clouData.alii_1_Lv = DataHub.alii_1_Lv;
        clouData.alii_2_Lv = DataHub.alii_2_Lv;
        clouData.alii_3_Lv = DataHub.alii_3_Lv;
        clouData.worskill_Lv0 = DataHub.worskill_Lv0;
        clouData.worskill_Lv1 = DataHub.worskill_Lv1;
        clouData.worskill_Lv2 = DataHub.worskill_Lv2;
        clouData.worskill_Lv3 = DataHub.worskill_Lv3;
        clouData.worskill_Lv4 = DataHub.worskill_Lv4;

        clouData.magskill_Lv0 = DataHub.magskill_Lv0;
        clouData.magskill_Lv1 = DataHub.magskill_Lv1;
        clouData.magskill_Lv2 = DataHub.magskill_Lv2;
        clouData.magskill_Lv3 = DataHub.magskill_Lv3;
        clouData.magskill_Lv4 = DataHub.magskill_Lv4;

        clouData.worskillpoint = DataHub.worskillpoint;
        clouData.magskillpoint = DataHub.magskillpoint;
        clouData.LanguageCode = DataHub.LanguageCode;
        clouData.firstshot = DataHub.firstshot;

        // The struct is serialized to a memory stream and its buffer is Base64-encoded, so the
        // binary data can travel through the string-based save path.
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        MemoryStream memoryStream = new MemoryStream();
        binaryFormatter.Serialize(memoryStream, clouData);
        var encodedData = System.Convert.ToBase64String(memoryStream.GetBuffer());

        SaveToCloud(encodedData);
    }

    // 클라우드 로딩
    public void LoadData()
    {
        // Shows a loading message at once; the callback replaces it with either the summary or a
        // no-data message.
        savedData.text="Loading data from cloud..."; 
        LoadFromCloud((string dataToLoad) =>
        {
            // An empty string covers both an empty slot and a load where nothing was read.
            if (!string.IsNullOrEmpty(dataToLoad))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new CloudDataBinder();
                MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(dataToLoad));
                // Only clouData changes here; DataHub and the stored prefs are left untouched, so
                // this is a preview of the cloud save.
                clouData = (CloudData)binaryFormatter.Deserialize(memoryStream);

                // Each language shows gold, courage and wisdom unlabelled, then labelled character
                // and ally levels and the best stage, each with its own line spacing. Codes
                // outside 0 to 3 leave the loading message in place.
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        savedData.lineSpacing = 1.5f;
                        savedData.text = "클라우드 데이터\n----------\n" +
                                                clouData.gold + "\n" +
                                                clouData.courage + "\n" +
                                                clouData.wisdom + "\n" +
                                                "전사 : " + clouData.worLv + "\n" +
                                                "마법사 : " + clouData.magLv + "\n" +
                                                "창병 : " + clouData.alii_0_Lv + "\n" +
                                                "궁병 : " + clouData.alii_1_Lv + "\n" +
                                                "망치병 : " + clouData.alii_2_Lv + "\n" +
                                                "성직자 : " + clouData.alii_3_Lv + "\n" +
                                                "최고 스테이지 : "+ clouData.bestStageLevel;
                        break;
                    case 1:
                        savedData.lineSpacing = 1.5f;
                        savedData.text =    "Cloud Data\n----------\n" +
                                                clouData.gold + "\n" +
                                                clouData.courage + "\n" +
                                                clouData.wisdom + "\n" +
                                                "Worrior : " + clouData.worLv + "\n" +
                                                "Wizard : " + clouData.magLv + "\n" +
                                                "Spearman : " + clouData.alii_0_Lv + "\n" +
                                                "Archer : " + clouData.alii_1_Lv + "\n" +
                                                "Hammerman : " + clouData.alii_2_Lv + "\n" +
                                                "Cleric : " + clouData.alii_3_Lv + "\n" +
                                                "Best stage : " + clouData.bestStageLevel;
                        break;
                    case 2:
                        savedData.lineSpacing = 1.4f;
                        savedData.text =    "クラウドデータ\n----------\n" +
                                                
                                                clouData.gold + "\n" +
                                                clouData.courage + "\n" +
                                                clouData.wisdom + "\n" +
                                                "戦士 : " + clouData.worLv + "\n" +
                                                "ウィザード : " + clouData.magLv + "\n" +
                                                "スピアマン : " + clouData.alii_0_Lv + "\n" +
                                                "弓兵 : " + clouData.alii_1_Lv + "\n" +
                                                "ハンマーマン : " + clouData.alii_2_Lv + "\n" +
                                                "聖職者 : " + clouData.alii_3_Lv + "\n" +
                                                "最高のステージ : " + clouData.bestStageLevel;
                        break;
                    case 3:
                        savedData.lineSpacing = 1.3f;
                        savedData.text =    "雲數據\n----------\n" +
                                                
                                                clouData.gold + "\n" +
                                                clouData.courage + "\n" +
                                                clouData.wisdom + "\n" +
                                                "戰士 : " + clouData.worLv + "\n" +
                                                "巫師: " + clouData.magLv + "\n" +
                                                "斯皮爾曼 : " + clouData.alii_0_Lv + "\n" +
                                                "弓箭手 : " + clouData.alii_1_Lv + "\n" +
                                                "錘子人 : " + clouData.alii_2_Lv + "\n" +
                                                "牧師 : " + clouData.alii_3_Lv + "\n" +
                                                "最好的舞台 : " + clouData.bestStageLevel;
                        break;
                }
            }
            else
            {
                // The no-data message follows the current language; any other code again leaves
                // the loading message.
                switch (DataHub.LanguageCode)
                {
                    case 0:
                        savedData.text = "클라우드에 저장된 데이터가 없습니다.";
                        break;
                    case 1:
                        savedData.text = "No Data saved to the cloud.";
                        break;
                    case 2:
                        savedData.text = "データはクラウドに保存されませんでした。";
                        break;
                    case 3:
                        savedData.text = "沒有數據保存到雲端。";
                        break;
                }
            }
        });
    }
    // 로드 후 로드된 씬으로 함
    public void SaveFromCloud()
    {
        // Restores the cloud save into the running game: it decodes the save, wipes the stored
        // prefs, writes each field back and reloads the First scene. Nothing changes when no data
        // comes back.
        LoadFromCloud((string dataToLoad) =>
        {
            if (!string.IsNullOrEmpty(dataToLoad))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new CloudDataBinder();
                MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(dataToLoad));
                clouData = (CloudData)binaryFormatter.Deserialize(memoryStream);

                // Clears the stored keys before rewriting them, so keys absent from CloudData,
                // such as NEXUSHEALTH, are gone and the base starts at full health on its next
                // Start.
                ObscuredPrefs.DeleteAll();
                
                // Each value goes into the static DataHub field and is then stored under its pref
                // key, so both the current session and the next launch see it.
                DataHub.charactorNum = clouData.charactorNum;
                ObscuredPrefs.SetInt("CHARACTERCODE", DataHub.charactorNum);
                DataHub.worLv = clouData.worLv;
                ObscuredPrefs.SetInt("WORRIOR_LV", DataHub.worLv);
                DataHub.magLv = clouData.magLv;
                ObscuredPrefs.SetInt("MAGICIAN_LV", DataHub.magLv);
                DataHub.gold = clouData.gold;
                ObscuredPrefs.SetInt("GOLD", DataHub.gold);
                DataHub.courage = clouData.courage;
                ObscuredPrefs.SetInt("COURAGE", DataHub.courage);
                DataHub.wisdom = clouData.wisdom;
                ObscuredPrefs.SetInt("WISDOM", DataHub.wisdom);
                DataHub.bestScore = clouData.bestScore;
                ObscuredPrefs.SetInt("BEST_SCORE", DataHub.bestScore);
                DataHub.startLevel = clouData.startLevel;
                ObscuredPrefs.SetInt("STARTLEVEL", DataHub.startLevel);
                DataHub.stageLevel = clouData.stageLevel;
                DataHub.bestStageLevel = clouData.bestStageLevel;
                ObscuredPrefs.SetInt("BESTSTAGE_LV", DataHub.bestStageLevel);
                DataHub.tower_0_Lv = clouData.tower_0_Lv;
                ObscuredPrefs.SetInt("TOWER_0_LV", DataHub.tower_0_Lv);
                DataHub.tower_1_Lv = clouData.tower_1_Lv;
                ObscuredPrefs.SetInt("TOWER_1_LV", DataHub.tower_1_Lv);
                DataHub.tower_2_Lv = clouData.tower_2_Lv;
                ObscuredPrefs.SetInt("TOWER_2_LV", DataHub.tower_2_Lv);
                DataHub.tower_3_Lv = clouData.tower_3_Lv;
                ObscuredPrefs.SetInt("TOWER_3_LV", DataHub.tower_3_Lv);
                DataHub.tower_4_Lv = clouData.tower_4_Lv;
                ObscuredPrefs.SetInt("TOWER_4_LV", DataHub.tower_4_Lv);
                DataHub.tower_5_Lv = clouData.tower_5_Lv;
                ObscuredPrefs.SetInt("TOWER_5_LV", DataHub.tower_5_Lv);
                DataHub.tower_6_Lv = clouData.tower_6_Lv;
                ObscuredPrefs.SetInt("TOWER_6_LV", DataHub.tower_6_Lv);
                DataHub.alii_0_Lv = clouData.alii_0_Lv;
                ObscuredPrefs.SetInt("ALLI_0_LV", DataHub.alii_0_Lv);
                DataHub.alii_1_Lv = clouData.alii_1_Lv;
                ObscuredPrefs.SetInt("ALLI_1_LV", DataHub.alii_1_Lv);
                DataHub.alii_2_Lv = clouData.alii_2_Lv;
                ObscuredPrefs.SetInt("ALLI_2_LV", DataHub.alii_2_Lv);
                DataHub.alii_3_Lv = clouData.alii_3_Lv;
                ObscuredPrefs.SetInt("ALLI_3_LV", DataHub.alii_3_Lv);
                DataHub.worskill_Lv0 = clouData.worskill_Lv0;
                ObscuredPrefs.SetInt("WOR_SKILL_LV0", DataHub.worskill_Lv0);
                DataHub.worskill_Lv1 = clouData.worskill_Lv1;
                ObscuredPrefs.SetInt("WOR_SKILL_LV1", DataHub.worskill_Lv1);
                DataHub.worskill_Lv2 = clouData.worskill_Lv2;
                ObscuredPrefs.SetInt("WOR_SKILL_LV2", DataHub.worskill_Lv2);
                DataHub.worskill_Lv3 = clouData.worskill_Lv3;
                ObscuredPrefs.SetInt("WOR_SKILL_LV3", DataHub.worskill_Lv3);
                DataHub.worskill_Lv4 = clouData.worskill_Lv4;
                ObscuredPrefs.SetInt("WOR_SKILL_LV4", DataHub.worskill_Lv4);

                DataHub.magskill_Lv0 = clouData.magskill_Lv0;
                ObscuredPrefs.SetInt("MAG_SKILL_LV0", DataHub.magskill_Lv0);
                DataHub.magskill_Lv1 = clouData.magskill_Lv1;
                ObscuredPrefs.SetInt("MAG_SKILL_LV1", DataHub.magskill_Lv1);
                DataHub.magskill_Lv2 = clouData.magskill_Lv2;
                ObscuredPrefs.SetInt("MAG_SKILL_LV2", DataHub.magskill_Lv2);
                DataHub.magskill_Lv3 = clouData.magskill_Lv3;
                ObscuredPrefs.SetInt("MAG_SKILL_LV3", DataHub.magskill_Lv3);
                DataHub.magskill_Lv4 = clouData.magskill_Lv4;
                ObscuredPrefs.SetInt("MAG_SKILL_LV4", DataHub.magskill_Lv4);

                DataHub.worskillpoint = clouData.worskillpoint;
                ObscuredPrefs.SetInt("WOR_SKILL_POINT", DataHub.worskillpoint);
                DataHub.magskillpoint = clouData.magskillpoint;
                ObscuredPrefs.SetInt("MAG_SKILL_POINT", DataHub.magskillpoint);
                DataHub.LanguageCode = clouData.LanguageCode;
                ObscuredPrefs.SetInt("LANGUAGECODE", DataHub.LanguageCode);
                DataHub.firstshot = clouData.firstshot;
                ObscuredPrefs.SetBool("FIRST_SHOT", DataHub.firstshot);
                // Empties the skill list on the DataHub instance found in Start.
                dataHub.skillCode.Clear();

                // Calls Cloud(1) and refreshes the text or language on whichever UI manager is
                // present before the scene reloads.
                if (mainUIMgr)
                {
                    mainUIMgr.Cloud(1);
                    mainUIMgr.DispTXT();
                }
                if (firstUiMgr)
                {
                    firstUiMgr.Cloud(1);
                    firstUiMgr.first_Language.languagechanger();
                }
                // Reloading First makes the scene's objects start again from the restored values.
                SceneManager.LoadScene("First");
            }
        });
    }
}
