/*
 * Tests the title scene, scene First, through the same Play helpers: continue and new game, the
 * reset window, the language and sound settings, the quit window and the cloud save panel. Several
 * tests call Start twice to show that a setting or saved progress survives a restart.
 */
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The title screen, scene First.</summary>
public class TitleTests : Play
{
    [Fact]
    public void ContinueOpensTheMainMenuOnlyWithSavedData()
    {
        // With no saved data, Continue is refused and the scene stays First.
        Start();
        Do("click Continue", "wait 1");
        Assert.Equal("There is no saved data!", Text("logtxt"));
        Assert.Equal("First", Scene);

        // New game writes save data, so after the restart Continue closes the doors before the
        // scene changes.
        Do("click Newgame", "wait 1");
        Assert.Equal("Main", Scene);
        Start();
        Do("click Continue");
        Assert.Contains("Close", GameObject.Find("Door[0]").GetComponent<Animator>().triggers);
        Do("wait 1");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void NewGameOverSavedDataAsksThenWipesAllButTheSettings()
    {
        // Because FIRST_SHOT is set, New game asks for confirmation before anything is wiped.
        Saved(("FIRST_SHOT", 1), ("GOLD", 7), ("WORRIOR_LV", 12), ("LANGUAGECODE", 1), ("SOUNDON", 0));
        Start();
        Do("click Newgame");
        Assert.Equal("New game", Text("nametxt"));
        Assert.Equal("First", Scene);

        Do("click bt_reset_yes", "wait 1");
        Assert.Equal("Main", Scene);
        Assert.Equal("901290120", Text("txt_gold[0]"));
        Assert.StartsWith("0.Lv", Text("worlv[0]"));
        // Language and sound survive the wipe, and music reads as on.
        Assert.Equal(1, ObscuredPrefs.GetInt("LANGUAGECODE", -1));
        Assert.False(ObscuredPrefs.GetBool("SOUNDON", true));
        Assert.True(ObscuredPrefs.GetBool("MUSICON", false));
    }

    [Fact]
    public void LanguageChangeRelabelsTheTitleAndIsKept()
    {
        Start();
        Do("click Language");
        Assert.Equal("Language", Text("nametxt"));
        Do("click LanguageChange 3");
        Assert.Equal("繼續", Text("first_text[1]"));
        Assert.StartsWith("設備數據\n", Text("Status"));

        // The language choice is reloaded after the restart.
        Start();
        Assert.Equal(3, DataHub.LanguageCode);
        Assert.Equal("新遊戲", Text("first_text[0]"));
    }

    [Fact]
    public void ResetButtonOpensAndClosesTheResetWindow()
    {
        Start();
        Do("click bt_reset");
        Assert.True(GameObject.Find("resetwindow").activeSelf);
        // The second click closes the window, which is still present after 0.6 s and gone by 0.8
        // s.
        Do("click bt_reset", "wait 0.6");
        Assert.NotNull(GameObject.Find("resetwindow"));
        Do("wait 0.2");
        Assert.Null(GameObject.Find("resetwindow"));
    }

    [Fact]
    public void MusicAndSoundTogglesAreStoredAndMarked()
    {
        Start();
        // Music is playing once 0.6 s have passed.
        Do("wait 0.6", "click Language");
        Assert.True(SoundMgr.Instance.speakers[0].isPlaying);
        Do("click Musicmute", "click Soundmute");
        Assert.False(SoundMgr.Instance.speakers[0].isPlaying);
        Assert.Null(GameObject.Find("musicmutecheck"));
        Assert.Null(GameObject.Find("soundmutecheck"));

        // The muted music stays off after the restart, and its check mark stays hidden.
        Start();
        Do("wait 0.6", "click Language");
        Assert.False(SoundMgr.Instance.musicOn);
        Assert.False(SoundMgr.Instance.speakers[0].isPlaying);
        Assert.Null(GameObject.Find("soundmutecheck"));
        Do("click Musicmute");
        Assert.True(SoundMgr.Instance.speakers[0].isPlaying);
        Assert.NotNull(GameObject.Find("musicmutecheck"));

        // The quit window in the main menu turns sound back on and stores that choice.
        Do("click Newgame", "wait 1.8", "click quitdownbt", "click Soundmute");
        Assert.True(ObscuredPrefs.GetBool("SOUNDON"));
        Assert.NotNull(GameObject.Find("soundmutecheck"));
    }

    [Fact]
    public void QuitWindowOpensAndClosesAndItsYesQuits()
    {
        Start();
        Do("click quitdownbt");
        Assert.Contains("[quitYES]", Screen);
        // Escape closes the quit window, and a second escape opens it again.
        Do("key escape", "wait 1");
        Assert.DoesNotContain("[quitYES]", Screen);
        Do("key escape", "click quitYES");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CloudSignsInSavesAndRestoresTheProgress()
    {
        Saved(("GOLD", 1234));
        Start();
        // The first click on Cloud 0 only tries to sign in, and the second opens the save view.
        Do("click quitdownbt", "click Cloud 0");
        Assert.Equal("Try Login", Text("logtxt"));
        Do("click Cloud 0");
        Assert.StartsWith("Device data\n----------\n1234\n", Text("localData"));
        Assert.Equal("No Data saved to the cloud.", Text("savedData"));
        Assert.Equal("Would you like to Save the data?", Text("cloudText"));
        Do("click SaveData");
        Assert.StartsWith("Cloud Data\n----------\n1234\n", Text("savedData"));
        // Holding the cloud file open with no sharing makes the next save fail.
        using (File.Open(Path.Combine(Application.persistentDataPath, "cloud-game_save_data"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            Do("click SaveData");
            Assert.Equal("Error opening Saved Game", Text("logtxt"));
            Do("click CloudQuit", "click quitdownbt", "click Cloud 1");
        }
        Do("click CloudQuit", "click quitdownbt", "click Cloud 1");
        Assert.StartsWith("Cloud Data\n----------\n1234\n", Text("savedData"));

        // After the cheat, gold stands at 10,001,234. Loading from the cloud restores 1234 and
        // returns to the title.
        Do("click CloudQuit", "click Newgame", "wait 1.8", "click cheat");
        Assert.Equal("10001234", Text("txt_gold[0]"));
        Do("click quitdownbt", "click Cloud 1", "click SaveFromCloud", "wait 0.1");
        Assert.Equal("First", Scene);
        Assert.Equal(1234, ObscuredPrefs.GetInt("GOLD"));
        Assert.StartsWith("Device data\n----------\n1234\n", Text("Status"));
    }

    [Fact]
    public void CloudLoadWithoutASaveChangesNothing()
    {
        Saved(("GOLD", 1234));
        Start();
        Do("click quitdownbt", "click Cloud 1", "click Cloud 1");
        Assert.Equal("Would you like to Load the data?", Text("cloudText"));
        Assert.Equal("No Data saved to the cloud.", Text("savedData"));
        // With nothing saved in the cloud, the load button stays on screen and gold is unchanged.
        Do("click SaveFromCloud", "wait 0.1");
        Assert.True(Shows("[SaveFromCloud]"));
        Assert.Equal(1234, ObscuredPrefs.GetInt("GOLD"));
    }
}
