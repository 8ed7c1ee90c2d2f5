/*
 * Drives the main menu through the shared Play helpers and checks the shown labels against the
 * values stored in ObscuredPrefs. Each test first seeds progress with Saved, then enters the menu
 * with ToMain, then clicks through panels with Do and reads labels with Text. Each Play instance
 * gets a fresh data folder, so one test's saved values never reach the next. Any script error
 * raised along the way fails the test when the instance is disposed.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu, scene Main.</summary>
public class MainMenuTests : Play
{
    [Fact]
    public void HeroTrainingSpendsCourageForALevelAndASkillPoint()
    {
        // Courage goes from 1600 to 1100, so the first raise costs 500. The next price then shows
        // 1000.
        Saved(("COURAGE", 1600));
        ToMain();
        Do("click training", "click training_Hero", "click characterLvUp 0");
        Assert.Equal("1.Lv\n\n24\n130", Text("worlv[0]"));
        Assert.Equal("1000", Text("Tr_Hero_worLvprice"));
        Assert.Equal("1100", Text("txt_courage[0]"));
        Assert.Equal(1, ObscuredPrefs.GetInt("WORRIOR_LV"));
        Assert.Equal(1, ObscuredPrefs.GetInt("WOR_SKILL_POINT"));

        // Of these two clicks, the first takes the remaining 1100 down to 100 and the second is
        // refused, so the level stops at 2.
        Do("click characterLvUp 0", "click characterLvUp 0");
        Assert.Equal("Not enough resources.", Text("logtxt"));
        Assert.Equal(2, DataHub.worLv);
        Assert.Equal(100, ObscuredPrefs.GetInt("COURAGE"));
    }

    [Fact]
    public void SkillPointsStopAtLevelFifty()
    {
        // Two raises take the hero from 49 to 51 but add only one point, so the raise past fifty
        // grants none.
        Saved(("WORRIOR_LV", 49), ("WOR_SKILL_POINT", 0));
        ToMain();
        Do("click training", "click training_Hero", "click characterLvUp 0", "click characterLvUp 0");
        Assert.Equal(51, ObscuredPrefs.GetInt("WORRIOR_LV"));
        Assert.Equal(1, ObscuredPrefs.GetInt("WOR_SKILL_POINT"));
    }

    [Fact]
    public void SkillTrainingNeedsClassLevelPointsAndRoom()
    {
        // Skill 0 already sits at 20, which the menu treats as its cap. Skill 2 asks for more than
        // class level 10.
        Saved(("WORRIOR_LV", 10), ("WOR_SKILL_POINT", 1), ("WOR_SKILL_LV0", 20));
        ToMain();
        Do("click training", "click training_Skill", "click training_Skill_Heroselect 0");
        Assert.Equal("skill points : 1", Text("nametxt"));
        Do("click skillLvUp 2");
        Assert.Equal("Not enough class level.", Text("logtxt"));
        Do("click skillLvUp 0");
        Assert.Equal("Max level", Text("logtxt"));
        // A successful raise costs the single point, so the next click on the same skill is
        // refused.
        Do("click skillLvUp 1");
        Assert.Equal("skill points : 0", Text("nametxt"));
        Assert.Equal("1.Lv\n103.7", Text("tr_wor_skill[1]"));
        Assert.Equal(1, ObscuredPrefs.GetInt("WOR_SKILL_LV1"));
        Do("click skillLvUp 1");
        Assert.Equal("Not enough skill point", Text("logtxt"));
    }

    [Fact]
    public void AllianceTrainingSpendsGold()
    {
        // One raise takes gold from 1500 to 600, a cost of 900. The next price of 1300 is more
        // than what is left.
        Saved(("GOLD", 1500), ("ALLI_2_LV", 1));
        ToMain();
        Do("click training", "click training_Alli", "click alliLvup 2");
        Assert.Equal("2.Lv\n\n24\n150", Text("alliance_2_status"));
        Assert.Equal("1300", Text("alliance_2_Lvprice"));
        Assert.Equal(600, ObscuredPrefs.GetInt("GOLD"));
        Do("click alliLvup 2");
        Assert.Equal("Not enough resources.", Text("logtxt"));
        Assert.Equal(2, ObscuredPrefs.GetInt("ALLI_2_LV"));
    }

    [Fact]
    public void DoorDevelopmentRaisesLevelsWithinTheirCaps()
    {
        Saved(("GOLD", 3000), ("TOWER_6_LV", 5));
        // The door's health is a float pref, so it is written with SetFloat rather than through
        // Saved.
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 55);
        ToMain();
        Do("click training", "click training_Tower", "click towerLvUp 0");
        Assert.Equal("1.Lv", Text("Tr_Tower_0Lv"));
        Assert.Equal("Increase the maximum health of the door.\n(Now 110)\n(Next 120)", Text("Tr_Tower_0Lvexplain"));
        // A door-health raise adds 10 to the stored value, from 55 to 65.
        Assert.Equal(65, ObscuredPrefs.GetFloat("NEXUSHEALTH"));
        Do("click towerLvUp 2");
        Assert.Equal("1000", Text("Tr_Tower_2Lvprice"));
        // Tower 6 was seeded at 5, which the menu treats as its maximum.
        Do("click towerLvUp 6");
        Assert.Equal("Max level", Text("logtxt"));
        // The second raise of tower 3 is refused, and of the 3000 gold seeded, 1400 remains.
        Do("click towerLvUp 3", "click towerLvUp 3");
        Assert.Equal("Not enough resources.", Text("logtxt"));
        Assert.Equal(1400, ObscuredPrefs.GetInt("GOLD"));
    }

    [Fact]
    public void SkillResetGivesThePointsBackOnce()
    {
        // Magician skill 0 at level 2 plus the one free point gives 3 points after the reset.
        Saved(("GOLD", 5000), ("MAGICIAN_LV", 3), ("MAG_SKILL_POINT", 1), ("MAG_SKILL_LV0", 2));
        ToMain();
        Do("click shop", "click shop_Skill");
        Assert.Equal("3000", Text("Sp_mag_Skillresetprice"));
        // The listed price is 3000, and gold drops from 5000 to 2000.
        Do("click skillreset 1");
        Assert.Equal(3, ObscuredPrefs.GetInt("MAG_SKILL_POINT"));
        Assert.Equal(0, ObscuredPrefs.GetInt("MAG_SKILL_LV0", -1));
        Assert.Equal(2000, ObscuredPrefs.GetInt("GOLD"));
        // A second reset is refused and leaves the gold untouched.
        Do("click skillreset 1");
        Assert.Equal("Already reseted.", Text("logtxt"));
        Assert.Equal(2000, ObscuredPrefs.GetInt("GOLD"));
    }

    [Fact]
    public void StartSettingsPickHeroWeaponSkillsAndUnlockedStages()
    {
        Saved(("MAGICIAN_LV", 20), ("BESTSTAGE_LV", 10), ("STARTLEVEL", 1));
        ToMain();
        Do("click start", "click start_Hero", "click selecCharacter 1");
        Assert.Equal("Hero: Wizard", Text("ST_SelectedHero"));
        Do("click start", "click start_Weapon", "click weaponselect 0");
        Do("click start", "click start_Skill", "click skillselect 3");
        Assert.Equal("Not enough class level.", Text("logtxt"));
        // Skill 1 is clicked twice, which selects it and then deselects it, leaving skills 0 and 2
        // in click order.
        Do("click skillselect 2", "click skillselect 0", "click skillselect 1", "click skillselect 1");
        Assert.Equal(new[] { 0, 2 }, GameObject.Find("DataHub").GetComponent<DataHub>().skillCode);
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)GameObject.Find("magskillCheck[2]").GetComponent<Image>().color);

        Do("click start", "click start_Stage");
        // With the best stage at 10, stage 21 shows as locked while stage 11, one past the best,
        // can be picked.
        Assert.Contains("[selectStage 21] locked", Screen);
        Do("click selectStage 11");
        Assert.Equal("Stage: 11", Text("ST_SelectedStage"));
    }

    [Fact]
    public void SavedWeaponIsKept()
    {
        Saved(("WEAPONCODE0", 1));
        ToMain();
        Assert.Equal(new[] { 1 }, GameObject.Find("DataHub").GetComponent<DataHub>().weaponCode);
    }

    [Fact]
    public void BattleStoresTheChoiceOrAsksForAStage()
    {
        Saved(("BESTSTAGE_LV", 5));
        ToMain();
        Do("click start", "click SceneToInGame");
        Assert.Equal("Please select stage.", Text("logtxt"));
        // Only one skill is chosen here, so SKILLCODE0 is written and SKILLCODE1 is not.
        Do("click start_Skill", "click skillselect 0", "click start", "click start_Stage", "click selectStage 1", "click start", "click SceneToInGame", "wait 1");
        Assert.Equal("InGame", Scene);
        Assert.Equal(1, ObscuredPrefs.GetInt("STARTLEVEL"));
        Assert.Equal(0, ObscuredPrefs.GetInt("SKILLCODE0", -1));
        Assert.False(ObscuredPrefs.HasKey("SKILLCODE1"));
    }

    [Fact]
    public void CheatingAddsTenMillionOfEach()
    {
        // The cheat button adds 10,000,000 to each stored amount.
        Saved(("GOLD", 1), ("COURAGE", 2), ("WISDOM", 3));
        ToMain();
        Do("click cheat");
        Assert.Equal("10000001", Text("txt_gold[0]"));
        Assert.Equal("10000002", Text("txt_courage[0]"));
        Assert.Equal(10000003, ObscuredPrefs.GetInt("WISDOM"));
    }

    [Fact]
    public void PanelsFollowTheLevelsAndTheLanguage()
    {
        // Language code 0 makes the menu use its Korean labels. The alliance levels 25, 0 and 57
        // each map to a different skin index.
        Saved(("LANGUAGECODE", 0), ("WORRIOR_LV", 10), ("ALLI_1_LV", 25), ("ALLI_3_LV", 57), ("TOWER_4_LV", 2), ("CHARACTERCODE", 1), ("STARTLEVEL", 11), ("BESTSTAGE_LV", 12));
        ToMain();
        Assert.Equal("훈련소", Text("main_text[0]"));
        Assert.Equal("10.Lv\n\n65\n400", Text("worlv[0]"));
        Assert.Equal("0.Lv\n47.0", Text("tr_wor_skill[0]"));
        Assert.Equal("25.Lv\n\n105\n530", Text("alliance_1_status"));
        Assert.Equal("alli1_skin[2]", GameObject.Find("alliimg[1]").GetComponent<Image>().sprite.name);
        Assert.Equal("alli0_skin[0]", GameObject.Find("alliimg[0]").GetComponent<Image>().sprite.name);
        Assert.Equal("alli3_skin[5]", GameObject.Find("alliimg[3]").GetComponent<Image>().sprite.name);
        Assert.Equal("동료의 생산가능 수가 늘어납니다.\n(현재 3)\n(다음 4)", Text("Tr_Tower_4Lvexplain"));
        Assert.Equal("영웅: 마법사", Text("ST_SelectedHero"));
        Assert.Equal("스테이지: 11", Text("ST_SelectedStage"));
        Assert.Equal("최고 스테이지: 12", Text("ST_BestStage"));
    }

    [Fact]
    public void QuitWindowSavesTheChoiceAndBackToTitleFades()
    {
        ToMain();
        Do("click quitdownbt");
        Assert.Contains("[quitNO]", Screen);
        Do("click quitNO", "wait 1");
        Assert.DoesNotContain("[quitNO]", Screen);
        // Going back to the title fades first, so after 0.3 s the scene is still Main, and by 0.9
        // s it is First.
        Do("click go_main", "wait 0.3");
        Assert.Equal("Main", Scene);
        Do("wait 0.6");
        Assert.Equal("First", Scene);
        // The skill picked just before quitting is stored once quitYES is pressed.
        Do("click Continue", "wait 1.8", "click start", "click start_Skill", "click skillselect 0", "click quitdownbt", "click quitYES");
        Assert.True(Application.quitRequested);
        Assert.Equal(0, ObscuredPrefs.GetInt("SKILLCODE0", -1));
    }
}
