// The start's builders of the title screen ("First") and the main menu ("Main"): the objects that the
// scripts look up, their fields as the scene would fill them, and the buttons wired to the handlers.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Build;

static partial class Scenes
{
    /// <summary>
    /// First and Main each call this, so each of those scenes builds its own tagged DataHub with
    /// empty skill and weapon code lists.
    /// </summary>
    static DataHub Hub()
    {
        var hub = Obj("DataHub", tag: "DataHub").AddComponent<DataHub>();
        (hub.skillCode, hub.weaponCode) = (new List<int>(), new List<int>());
        return hub;
    }

    /// <summary>
    /// Adds the event system and the drag threshold component on a single object. Both scenes call
    /// this last.
    /// </summary>
    static void Events()
    {
        var events = Obj("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<PhysicalDragThreshold>();
    }

    /// <summary>The cloud window: its texts, CloudQuit, and SaveData / SaveFromCloud on the scene's
    /// PlayCloudDataManager, shown in save or load mode.</summary>
    static GameObject CloudWindow(GameObject parent, UnityEngine.Events.UnityAction quit, out List<GameObject> on, out List<GameObject> down)
    {
        // The window starts inactive under parent. The PlayCloudDataManager is a separate root
        // object, so it stays active while the window is hidden.
        var window = Obj("cloudWindow", parent, active: false);
        var cloud = Obj("PlayCloudDataManager").AddComponent<PlayCloudDataManager>();
        cloud.savedData = Ui<Text>("savedData", window);
        Btn(window, "CloudQuit", quit);
        // The out parameters are the caller's fields, so forCloudOn and forCloudDown are set
        // directly, each holding one button.
        on = new List<GameObject> { Btn(window, "SaveData", cloud.SaveData).gameObject };
        down = new List<GameObject> { Btn(window, "SaveFromCloud", cloud.SaveFromCloud).gameObject };
        return window;
    }

    /// <summary>
    /// The name follows the "field[i]" form that Fill gives list items. First passes inactive,
    /// while Main and InGame pass active.
    /// </summary>
    static Animator Door(GameObject parent, int i, bool active) => Ui<Animator>("Door[" + i + "]", parent, active);

    public static void First()
    {
        Hub();
        // The sound manager is tagged SoundMgr and gets nine AudioSources on its own object, plus
        // 92 sound clips and 3 music clips named by index.
        var sound = Obj("SoundMgr", tag: "SoundMgr").AddComponent<SoundMgr>();
        sound.speakers = List(9, i => sound.gameObject.AddComponent<AudioSource>());
        sound.sounds = List(92, i => new AudioClip("sound " + i));
        sound.musics = List(3, i => new AudioClip("music " + i));

        var root = Obj("FirstUiMgr");
        var ui = root.AddComponent<FirstUiMgr>();
        var language = root.AddComponent<First_Language>();
        ui.first_Language = language;
        // First stores its doors as GameObjects and starts them hidden; Main keeps the Animators
        // and starts them shown.
        ui.Door = List(2, i => Door(root, i, false).gameObject);
        ui.log = Ui<Image>("log", root, false);
        ui.logtxt = Ui<Text>("logtxt", ui.log.gameObject);
        // The same Text object is given both to the UI manager and to the language component.
        ui.nametxt = language.nametxt = Ui<Text>("nametxt", root);

        Btn(root, "Continue", ui.Continue);
        Btn(root, "Newgame", ui.Newgame);
        Btn(root, "Language", ui.Language);
        Btn(root, "bt_reset", ui.bt_reset);
        Btn(root, "quitdownbt", ui.quitdownbt);
        // The NG panel and resetwindow each hold a button named bt_reset_yes. Both call the same
        // handler, so whichever one a click finds by name, the outcome is the same.
        ui.NG = Obj("NG", root);
        Btn(ui.NG, "bt_reset_yes", ui.bt_reset_yes);
        ui.LG = Obj("LG", root);
        for (int i = 0; i < 4; i++)
        {
            // The code is copied because the for loop's variable is shared. Languages 0–3 each get
            // a button.
            int code = i;
            // The scene's language buttons also refresh the title's labels.
            Btn(ui.LG, "LanguageChange " + i, () => { ui.LanguageChange(code); language.languagechanger(); });
        }
        Btn(ui.LG, "Musicmute", ui.Musicmute);
        ui.musicmutecheck = Obj("musicmutecheck", ui.LG);
        Btn(ui.LG, "Soundmute", ui.Soundmute);
        ui.soundmutecheck = Obj("soundmutecheck", ui.LG);
        // The reset window and the quit window start inactive. The quit window holds quitYES and
        // the two Cloud buttons, whose Animators become cloudon and clouddown.
        ui.resetwindow = Ui<Animator>("resetwindow", root, false);
        Btn(ui.resetwindow.gameObject, "bt_reset_yes", ui.bt_reset_yes);
        ui.quitWindow = Ui<Animator>("quitWindow", root, false);
        Btn(ui.quitWindow.gameObject, "quitYES", ui.quitYES);
        ui.cloudon = Btn(ui.quitWindow.gameObject, "Cloud 0", () => ui.Cloud(0)).gameObject.AddComponent<Animator>();
        ui.clouddown = Btn(ui.quitWindow.gameObject, "Cloud 1", () => ui.Cloud(1)).gameObject.AddComponent<Animator>();
        ui.cloudWindow = CloudWindow(root, ui.CloudQuit, out ui.forCloudOn, out ui.forCloudDown);
        ui.localData = Ui<Text>("localData", ui.cloudWindow);
        ui.cloudText = Ui<Text>("cloudText", ui.cloudWindow);
        // With no counts given, every list of fillable type still empty on FirstUiMgr gets eight
        // blanks.
        Fill(ui);
        // The language component gets 15 texts and 3 fonts.
        Fill(language, ("first_text", 15), ("fonts", 3));
        Events();
    }

    public static void Main()
    {
        // The hub is kept so it can be handed to MainUIMgr as its dataHub.
        var hub = Hub();
        var root = Obj("MainUIMgr");
        root.AddComponent<CACULATOR>();
        var ui = root.AddComponent<MainUIMgr>();
        var skill = root.AddComponent<skillCACULATOR>();
        root.AddComponent<Alliance_status>();
        // Each Fill gets its own sizes: 4 ally images, 71 menu texts with 3 fonts and 1
        // font-change entry, and five entries in each of the eight skill-tree lists.
        Fill(root.AddComponent<IG_UIskinchanger>(), ("alliimg", 4));
        Fill(root.AddComponent<Main_language>(), ("main_text", 71), ("fonts", 3), ("fontchange", 1));
        Fill(skill, ("tr_wor_skill", 5), ("tr_wor_skill_up", 5), ("tr_mag_skill", 5), ("tr_mag_skill_up", 5),
                    ("st_wor_skill", 5), ("st_wor_skill_up", 5), ("st_mag_skill", 5), ("st_mag_skill_up", 5));
        ui.dataHub = hub;
        ui.Door = List(2, i => Door(root, i, true));
        ui.log = Ui<Image>("log", root, false);
        ui.logtxt = Ui<Text>("logtxt", ui.log.gameObject);
        // The black backdrop starts inactive and fully transparent.
        ui.blackback = Ui<Image>("blackback", root, false);
        ui.blackback.color = new Color(0, 0, 0, 0);

        // The top-level menu buttons sit directly on the root.
        Btn(root, "training", ui.training);
        Btn(root, "shop", ui.shop);
        Btn(root, "start", ui.start);
        Btn(root, "cheat", ui.cheat);
        Btn(root, "quitdownbt", ui.quitdownbt);
        Btn(root, "go_main", ui.go_main);

        ui.TR = Obj("TR", root);
        Btn(ui.TR, "training_Hero", ui.training_Hero);
        Btn(ui.TR, "training_Skill", ui.training_Skill);
        Btn(ui.TR, "training_Alli", ui.training_Alli);
        Btn(ui.TR, "training_Tower", ui.training_Tower);
        ui.TR_Hero = Obj("TR_Hero", root);
        ui.TR_SkillSelect = Obj("TR_SkillSelect", root);
        // Two skill trees, one per hero index. Both trees hold skillLvUp buttons with the same
        // names and the same codes 0–4.
        ui.TR_SkillTree = List(2, i => Obj("TR_SkillTree[" + i + "]", root));
        ui.TR_Alliance = Obj("TR_Alliance", root);
        ui.TR_Tower = Obj("TR_Tower", root);
        // Hero level-up buttons and skill-hero select buttons for codes 0 and 1, each with its own
        // copy of the code.
        for (int i = 0; i < 2; i++)
        {
            int code = i;
            Btn(ui.TR_Hero, "characterLvUp " + i, () => ui.characterLvUp(code));
            Btn(ui.TR_SkillSelect, "training_Skill_Heroselect " + i, () => ui.training_Skill_Heroselect(code));
        }
        for (int i = 0; i < 5; i++)
        {
            int code = i;
            foreach (var tree in ui.TR_SkillTree) Btn(tree, "skillLvUp " + i, () => ui.skillLvUp(code));
        }
        // Four ally level-up buttons, codes 0–3.
        for (int i = 0; i < 4; i++)
        {
            int code = i;
            Btn(ui.TR_Alliance, "alliLvup " + i, () => ui.alliLvup(code));
        }
        // A foreach variable is new on each pass, so the tower codes 0, 2, 3, 4, 5 and 6 need no
        // copy.
        foreach (int i in new[] { 0, 2, 3, 4, 5, 6 }) Btn(ui.TR_Tower, "towerLvUp " + i, () => ui.towerLvUp(i));

        // The shop panel has one skill-reset button per hero code, 0 and 1.
        ui.SP = Obj("SP", root);
        Btn(ui.SP, "shop_Skill", ui.shop_Skill);
        ui.SP_Skill = Obj("SP_Skill", root);
        for (int i = 0; i < 2; i++)
        {
            int code = i;
            Btn(ui.SP_Skill, "skillreset " + i, () => ui.skillreset(code));
        }

        ui.ST = Obj("ST", root);
        Btn(ui.ST, "start_Hero", ui.start_Hero);
        Btn(ui.ST, "start_Weapon", ui.start_Weapon);
        Btn(ui.ST, "start_Skill", ui.start_Skill);
        Btn(ui.ST, "start_Stage", ui.start_Stage);
        Btn(ui.ST, "SceneToInGame", ui.SceneToInGame);
        ui.ST_Hero = Obj("ST_Hero", root);
        // Each hero animator object holds a hero image. The selecCharacter button is placed on
        // ST_Hero, not on the animator object, and the list keeps only the animator objects.
        ui.heroanim = List(2, i =>
        {
            var hero = Ui<Animator>("heroanim[" + i + "]", ui.ST_Hero).gameObject;
            Ui<Image>("hero", hero);
            Btn(ui.ST_Hero, "selecCharacter " + i, () => ui.selecCharacter(i));
            return hero;
        });
        // Each weapon panel has only a weaponselect 0 button. Each skill panel has skillselect
        // buttons 0–4, both calling the same handler codes.
        ui.ST_Weapon = List(2, i => Obj("ST_Weapon[" + i + "]", root));
        ui.ST_Skill = List(2, i => Obj("ST_Skill[" + i + "]", root));
        foreach (var panel in ui.ST_Weapon) Btn(panel, "weaponselect 0", () => ui.weaponselect(0));
        for (int i = 0; i < 5; i++)
        {
            int code = i;
            foreach (var panel in ui.ST_Skill) Btn(panel, "skillselect " + i, () => ui.skillselect(code));
        }
        ui.ST_Stage = Obj("ST_Stage", root);
        // The stage numbers are i × 10 + 1, giving 1, 11, 21, 31 and 41. Each button gets a Text
        // child such as "21 Stage", which Host.Show prints.
        ui.stageButtons = List(5, i =>
        {
            int stage = i * 10 + 1;
            var button = Btn(ui.ST_Stage, "selectStage " + stage, () => ui.selectStage(stage));
            Ui<Text>("stage " + stage, button.gameObject).text = stage + " Stage";
            return button;
        });

        // Main's quit window also has quitNO, alongside the same quit, cloud and mute controls as
        // First's.
        ui.quitWindow = Ui<Animator>("quitWindow", root, false);
        var quit = ui.quitWindow.gameObject;
        Btn(quit, "quitYES", ui.quitYES);
        Btn(quit, "quitNO", ui.quitNO);
        ui.cloudon = Btn(quit, "Cloud 0", () => ui.Cloud(0)).gameObject.AddComponent<Animator>();
        ui.clouddown = Btn(quit, "Cloud 1", () => ui.Cloud(1)).gameObject.AddComponent<Animator>();
        Btn(quit, "Musicmute", ui.Musicmute);
        ui.musicmutecheck = Obj("musicmutecheck", quit);
        Btn(quit, "Soundmute", ui.Soundmute);
        ui.soundmutecheck = Obj("soundmutecheck", quit);
        // The cloud window is built exactly as in First, with the local and cloud texts added
        // inside it.
        ui.cloudWindow = CloudWindow(root, ui.CloudQuit, out ui.forCloudOn, out ui.forCloudDown);
        ui.localData = Ui<Text>("localData", ui.cloudWindow);
        ui.cloudText = Ui<Text>("cloudText", ui.cloudWindow);
        // Single-item lists get one blank each, the skill checks five and the selected skill
        // images three. Any other empty list falls back to eight.
        Fill(ui, ("worlv", 1), ("maglv", 1), ("clelv", 1), ("txt_gold", 1), ("txt_courage", 1), ("txt_wisdom", 1),
                 ("worweaponCheck", 1), ("magweaponCheck", 1), ("worskillCheck", 5), ("magskillCheck", 5), ("selectedskillimage", 3));
        // Called last, after every UI object has been built.
        Events();
    }
}
