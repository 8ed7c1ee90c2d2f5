/*
 * Drives the InGame battle through the Play base class: a test stores values with Saved or
 * ObscuredPrefs, enters the battle with ToBattle (after optional menu clicks), plays commands
 * through Do (click, wait, drag, release, key) and reads back text, sprite positions, named
 * objects and saved values. Some tests set a state directly, by moving an enemy, raising its
 * health or calling TakeDamage. Absence is checked by GameObject.Find giving null, and polling
 * loops have an upper count, so a missing outcome fails instead of hanging.
 */
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The battle, scene InGame.</summary>
public class BattleTests : Play
{
    static PlayerHealth Hero => GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>();

    [Fact]
    public void StageOpensAndSpawnsItsWavesHealingTheDoor()
    {
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 50);
        Saved(("TOWER_2_LV", 5));
        ToBattle("click start_Skill", "click skillselect 0");
        Assert.Null(GameObject.Find("Door[0]"));
        Assert.Contains("Open", GameObject.Find("IG_UIMgr").GetComponent<IG_UIMgr>().Door[0].triggers);
        Assert.Equal("1 Stage", Text("txtstage"));
        Assert.Equal("music 2", SoundMgr.Instance.speakers[0].clip.name);
        // By 1.5 s the single wave is announced and the door reads 55, five above the stored 50,
        // with TOWER_2_LV saved as 5.
        Do("wait 1.5");
        Assert.Equal("Wave 1 / 1", Text("waveCount"));
        Assert.Equal("55/100", Text("txtNesuxHP"));
        Do("wait 2");
        Assert.Equal(3, Sprites("Enemy0").Count);
        Assert.Equal(2, Sprites("Enemy2").Count);
        Assert.All(Sprites("Enemy"), e => Assert.InRange(e.x, 6, 10.5f));

        // The enemy is moved to x 30 and switched off and on, which the stub's Behaviour turns
        // into OnDisable then OnEnable on an active, awake object. In the next 0.5 s it must walk
        // left about half its speed; 0.45 to 0.6 times speed allows for frame steps.
        var enemy = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyMovement>();
        enemy.transform.position = new Vector3(30, 0, 0);
        enemy.enabled = false;
        enemy.enabled = true;
        Do("wait 0.5");
        Assert.InRange(30 - enemy.transform.position.x, 0.45f * enemy.speed, 0.6f * enemy.speed);
    }

    [Fact]
    public void BossStageSpawnsItsBosses()
    {
        Saved(("STARTLEVEL", 20), ("BESTSTAGE_LV", 19));
        ToBattle();
        Assert.Equal("20 Stage", Text("txtstage"));
        Do("wait 17");
        Assert.Equal(4, Sprites("Boss1").Count);
        Assert.Equal("Wave 1 / 3", Text("waveCount"));
    }

    [Fact]
    public void JoystickWalksTheHeroAndTheCameraFollowsWithinItsBounds()
    {
        ToBattle();
        var start = Sprites("Hero")[0];
        // A 100-pixel drag held for 1 s moves the hero about 3 units right (2.8 to 3.2), and its
        // right vector points along +x.
        Do("drag 100 0", "wait 1");
        var hero = GameObject.FindGameObjectWithTag("Player");
        Assert.InRange(Sprites("Hero")[0].x - start.x, 2.8f, 3.2f);
        Assert.True(hero.transform.right.x > 0.99f);
        Do("drag -40 0", "wait 0.5");
        Assert.True(hero.transform.right.x < -0.99f);
        Do("release");
        var stopped = Sprites("Hero")[0];
        // Dragging 300 up for 3 s gives about 9 units, the same 3 per second as the 100-pixel
        // drag, and the 2 s after release add nothing.
        Do("drag 0 300", "wait 3", "release", "wait 2");
        Assert.InRange(Sprites("Hero")[0].y - stopped.y, 8.9f, 9.1f);
        // The camera's y stays at 1 though the hero climbed about 9, and its x stays within -3..3,
        // so it follows only inside its bounds.
        var cam = GameObject.Find("Main Camera").transform.position;
        Assert.Equal(1f, cam.y, 3);
        Assert.InRange(cam.x, -3f, 3f);
    }

    [Fact]
    public void NormalAttackHitsInFrontAndCoolsDown()
    {
        ToBattle();
        Do("click ATK_Button");
        var cooldown = GameObject.Find("ATKcoolDownImg").GetComponent<Image>();
        Assert.True(cooldown.fillAmount > 0.9f);
        var attack = GameObject.Find("worattack01");
        Assert.True(attack.transform.right.x > 0.99f);
        Assert.Equal(20f, attack.GetComponent<skillcool_dam>().damage);
        // Within 0.5 s the cooldown image is no longer found, so the normal attack's cooldown is
        // over by then.
        Do("wait 0.5");
        Assert.Null(GameObject.Find("ATKcoolDownImg"));

        Fight(20);
        Assert.NotEqual("0", Text("txtGold[0]"));
    }

    [Fact]
    public void SkillCastsItsBarThenStrikesWithTheTrainedDamage()
    {
        Saved(("WORRIOR_LV", 10), ("WOR_SKILL_LV1", 3));
        ToMain();
        string trained = Text("tr_wor_skill[1]");
        Do("click start", "click start_Skill", "click skillselect 1", "click SceneToInGame", "wait 3");
        Do("click Skill1_Button");
        Assert.NotNull(GameObject.Find("castingframe"));
        Assert.Null(GameObject.Find("stab"));
        Do("wait 0.2");
        // The panel line is "3.Lv", a newline and the damage to one decimal, so the stab must deal
        // the figure the training screen showed.
        Assert.Equal(trained, "3.Lv\n" + GameObject.Find("stab").GetComponent<skillcool_dam>().damage.ToString("N1"));
        // After a second click and 0.3 s more, the cast bar is gone and the cooldown fill is above
        // 0.7; 2.6 s later the cooldown image is gone.
        Do("wait 0.1", "click Skill1_Button", "wait 0.3");
        Assert.Null(GameObject.Find("castingframe"));
        Assert.True(GameObject.Find("SkillCoolDownImg[0]").GetComponent<Image>().fillAmount > 0.7f);
        Do("wait 2.6");
        Assert.Null(GameObject.Find("SkillCoolDownImg[0]"));

        Do("click Skill1_Button");
        // Any damage during the cast drops it at once, and no stab comes in the next 1.5 s.
        Hero.TakeDamage(1, 0, 1, Hero.transform, 0, 0, 0);
        Assert.Null(GameObject.Find("castingframe"));
        Do("wait 1.5");
        Assert.Null(GameObject.Find("stab"));
    }

    [Fact]
    public void TripleSlashesStrikeAgainAfterEachDelay()
    {
        ToBattle("click start_Skill", "click skillselect 0");
        Do("wait 2");
        var enemy = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyHealth>();
        enemy.currentHealth = 10000;
        // At 10000 health the enemy survives every slash, and at 1.2 units right of the hero it
        // stands in reach of all seven hit triggers counted below.
        enemy.transform.position = Hero.transform.position + new Vector3(1.2f, 0, 0);
        Do("click Skill1_Button", "wait 1.2");
        Assert.Equal(7, enemy.GetComponentInChildren<Animator>().triggers.FindAll(t => t == "hit").Count);
    }

    [Fact]
    public void DashPushesTheWayTheStickPointsThenCoolsDown()
    {
        ToBattle();
        var start = Sprites("Hero")[0];
        // The stick held down when dash is clicked sets the dash's way: after 1 s the hero is more
        // than 1.5 units lower.
        Do("drag 0 -100", "click DASH_Button", "release", "wait 1");
        var dashed = Sprites("Hero")[0];
        Assert.True(start.y - dashed.y > 1.5f);
        Assert.NotNull(GameObject.Find("DashcoolDownImg"));
        // A second click while the cooldown shows leaves y unchanged to one decimal; the image is
        // gone 1.2 s later, so the cooldown ends by 3.2 s after the first dash.
        Do("click DASH_Button", "wait 1");
        Assert.Equal(dashed.y, Sprites("Hero")[0].y, 1);
        Do("wait 1.2");
        Assert.Null(GameObject.Find("DashcoolDownImg"));
    }

    [Fact]
    public void AlliesCostCommandAndFoodThenFightAndFreeTheirFood()
    {
        ToBattle();
        Do("click CreateAlli0");
        Assert.Equal("0 / 1", Text("txtalliCount"));
        Do("wait 4", "click CreateAlli0");
        Assert.Equal("1 / 1", Text("txtalliCount"));
        Assert.Single(Sprites("Spearman"));
        Assert.StartsWith("0.", Text("txtAlliCost"));
        Do("wait 8", "click CreateAlli3");
        Assert.Single(Sprites("Spearman"));
        Assert.Empty(Sprites("Cleric"));
        Assert.True(Sprites("Spearman")[0].x > -5);

        var ally = GameObject.FindGameObjectWithTag("Alliance").GetComponent<AllianceHealth>();
        var mana = ally.GetComponent<AllianceMovement>().manaslider;
        bool full = false, skill = false;
        // Polls up to 30 s in half-second steps. skill is worked out before full is updated, so
        // mana must read 100 in an earlier step and 0 in a later one.
        for (int i = 0; i < 60 && !skill; i++)
        {
            Do("wait 0.5");
            skill = full && mana.value == 0;
            full |= mana.value == 100;
        }
        Assert.True(skill);
        Assert.NotEqual("0", Text("txtGold[0]"));
        // Killing the ally with 1000 damage frees its slot at once, back to 0 / 1.
        ally.TakeDamage(1000, 0, 0, ally.transform, 0, 0);
        Assert.Equal("0 / 1", Text("txtalliCount"));
    }

    [Fact]
    public void AllySkillsHurtStunAndHeal()
    {
        Saved(("ALLI_2_LV", 50));
        ToBattle();
        Do("wait 4");
        // 40 damage leaves the hero at 60, so Alli3Skill must heal 25.
        Hero.TakeDamage(40, 0, 0, Hero.transform, 0, 0, 0);
        Do("click Alli3Skill");
        Assert.Equal("85.0 / 100", Text("PlayerHPtxt"));
        Do("click Alli2Skill");
        Assert.All(GameObject.FindGameObjectsWithTag("Enemy"), e => Assert.True(e.GetComponent<EnemyMovement>().stunFX.activeSelf));
        Do("click Alli1Skill");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.Equal("50", Text("txtGold[0]"));
        Do("wait 0.6");
        // After 0.6 s each skill's event is taken from EventCtrl's private static dictionaries,
        // and its listeners from a private field two base types up, where the stub's
        // UnityEventBase keeps them.
        foreach (var (dictionary, name) in new[] { ("Event_dictionary_Alli1_Skill", "Alli1Skill"), ("Event_dictionary_Alli2_Skill", "Alli2Skill") })
        {
            var e = ((System.Collections.IDictionary)typeof(EventCtrl).GetField(dictionary, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[name];
            var listeners = (System.Collections.IList)e.GetType().BaseType.BaseType.GetField("listeners", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(e);
            // The cast to Object throws for a target that is not a UnityEngine Object, and the
            // bool test fails for a null or destroyed one, so every listener must belong to a live
            // object.
            foreach (System.Delegate l in listeners) Assert.True((Object)l.Target);
        }
    }

    [Fact]
    public void EnemiesTraceHitAndCastTheirSkillAtTheHero()
    {
        Saved(("STARTLEVEL", 6), ("BESTSTAGE_LV", 5));
        ToBattle();
        Do("drag 100 0", "wait 2.5", "release");
        var hero = GameObject.FindGameObjectWithTag("Player");
        bool traced = false, skill = false;
        var full = new System.Collections.Generic.List<EnemyMovement>();
        // Polls up to 30 s. An enemy counts as having used its skill only if an earlier step
        // recorded it at full mana and it now reads 0. full grows after the check, and repeats in
        // it do not change the result.
        for (int i = 0; i < 60 && !(traced && skill); i++)
        {
            Do("wait 0.5");
            var enemies = System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("Enemy"), e => e.GetComponent<EnemyMovement>());
            traced |= System.Array.Exists(enemies, e => e.traceTarget == hero);
            skill |= full.Exists(e => e.manaslider.value == 0);
            full.AddRange(System.Array.FindAll(enemies, e => e.manaslider.value == 100));
        }
        Assert.True(traced);
        Assert.True(skill);
        Assert.NotEqual("100 / 100", Text("PlayerHPtxt"));
    }

    [Fact]
    public void HeroDiesAndComesBackBlinkingAndUnhurt()
    {
        ToBattle();
        Hero.TakeDamage(1000, 0, 0, Hero.transform, 0, 0, 0);
        Assert.Empty(Sprites("Hero"));
        Assert.Equal("0 / 100", Text("PlayerHPtxt"));
        Assert.Equal("resurrection", GameObject.Find("castingIMG").GetComponent<Image>().sprite.name);
        Assert.NotNull(GameObject.Find("castingframe"));
        Assert.Contains("[ATK_Button] locked", Screen);
        Do("wait 5.1");
        // After 5.1 s the hero is back at exactly (-4, 0) with full HP, its sprite alpha below 0.8
        // while it blinks. After 2 s more the alpha is back to 1.
        Assert.Equal(new Vector2(-4, 0), Sprites("Hero")[0]);
        Assert.Equal("100 / 100", Text("PlayerHPtxt"));
        Assert.True(Hero.GetComponentInChildren<SpriteRenderer>().color.a < 0.8f);
        Do("wait 2");
        Assert.Equal(1f, Hero.GetComponentInChildren<SpriteRenderer>().color.a);
        Assert.True(Shows("[ATK_Button]"));
    }

    [Fact]
    public void ClearingTheStagePaysEachKillAndOpensTheNextStage()
    {
        Saved(("GOLD", 0), ("COURAGE", 0));
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 90);
        ToBattle();
        Fight(60);
        Assert.Equal("1 Stage Clear!", Text("endStage"));
        Assert.Equal("Go to the next stage.", Text("EDW"));
        // With gold, courage and door starting at 0, 0 and 90, the clear pays 50 gold and 25
        // courage and saves the door at 94.
        Assert.Equal(50, ObscuredPrefs.GetInt("GOLD"));
        Assert.Equal(25, ObscuredPrefs.GetInt("COURAGE"));
        Assert.Equal(94, ObscuredPrefs.GetFloat("NEXUSHEALTH"));
        Do("click GetGameClear", "wait 3");
        Assert.Equal("2 Stage", Text("txtstage"));

        ToBattle();
        // A fresh battle is won by 1000 damage with a null source to each enemy still above 0
        // health, every 0.1 s for at most 10 s. Text gives null until endStage shows, which ends
        // the loop.
        for (int i = 0; i < 100 && Text("endStage") == null; i++)
        {
            foreach (var e in GameObject.FindGameObjectsWithTag("Enemy"))
                if (e.GetComponent<EnemyHealth>().currentHealth > 0) e.GetComponent<EnemyHealth>().TakeDamage(1000, 0, 0, null, 0, 0);
            Do("wait 0.1");
        }
        Assert.Equal("1 Stage Clear!", Text("endStage"));
    }

    [Fact]
    public void FallenDoorLosesTheStageAndReturnsToTheMainMenu()
    {
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 4);
        Saved(("STARTLEVEL", 3), ("BESTSTAGE_LV", 1));
        ToBattle();
        Do("drag 0 100", "wait 3", "release");
        for (int i = 0; i < 60 && Text("endStage") == null; i++) Do("wait 1");
        Assert.Equal("3 Stage Defeat!", Text("endStage"));
        // Losing stage 3 saves 2 as the best stage and leaves the stored door health at 4.
        Assert.Equal(2, ObscuredPrefs.GetInt("BESTSTAGE_LV"));
        Assert.Equal("Return to the main screen.", Text("EDW"));
        Assert.Equal(4, ObscuredPrefs.GetFloat("NEXUSHEALTH"));
        Do("click GetGameDefeat", "wait 1.5");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void TowerHealRefillsTheDoorForEightGoldAPointOrRefuses()
    {
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 40);
        Saved(("GOLD", 100));
        ToBattle();
        // Pause, quitYES and 1 s bring up the repair panel: 60 missing points at 8 gold each is
        // 480. With 100 gold, towerheal changes nothing.
        Do("click Pause", "click quitYES", "wait 1");
        Assert.Equal("Repair cost : 480   Current Gold : 100", Text("txthealcost"));
        Do("click towerheal");
        Assert.Equal("40/100", Text("txtNesuxHP"));

        Saved(("GOLD", 1000));
        ToBattle();
        // With 1000 gold the repair fills the door and takes 480, leaving 520.
        Do("click Pause", "click quitYES", "wait 1", "click towerheal");
        Assert.Equal("100/100", Text("txtNesuxHP"));
        Assert.Equal(520, ObscuredPrefs.GetInt("GOLD"));
        Assert.Equal(100, ObscuredPrefs.GetFloat("NEXUSHEALTH"));
    }

    [Fact]
    public void PauseStopsTimeAndItsYesGivesUp()
    {
        ToBattle();
        Do("wait 2", "click Pause");
        Assert.Equal("Would you give up and go back to the main?", Text("QTW"));
        var enemies = Sprites("Enemy");
        Do("wait 1");
        Assert.Equal(enemies, Sprites("Enemy"));
        Do("click Pause", "wait 0.5");
        Assert.NotEqual(enemies, Sprites("Enemy"));
        // Escape stops time again, and quitYES then ends the stage as a defeat.
        Do("key escape");
        Assert.Equal(0, Time.timeScale);
        Do("click quitYES", "wait 1");
        Assert.Equal("1 Stage Defeat!", Text("endStage"));
        Do("click GetGameDefeat", "wait 1.5");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void HeroIsKnockedBackStunnedAndSlowedForTheirTime()
    {
        ToBattle();
        var skills = GameObject.Find("GameMgr").GetComponent<Skillgenerator>();
        // Hit from the Door's transform, the hero has an x velocity of 3, the attack button locks
        // and the normal attack cooldown reads 1.
        Hero.TakeDamage(5, 3, 1, GameObject.Find("Door").transform, 2, 1, 0.5f);
        Assert.Equal(3, Hero.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(Shows("[ATK_Button] locked"));
        Assert.Equal(1f, skills.normalATKcooldown);
        Do("wait 0.02");
        Assert.NotEqual(-10f, GameObject.Find("Main Camera").transform.position.z);
        var cam = GameObject.Find("Main Camera").GetComponent<IG_CAM>();
        // A lens child is swapped in as camTransform so that a new 0.1 by 0.1 shake can be
        // watched: 0.2 s later its local position is back at zero.
        cam.camTransform = new GameObject("lens").transform;
        cam.camTransform.parent = cam.transform;
        cam.shaker(0.1f, 0.1f);
        Do("wait 0.2");
        Assert.Equal(0f, cam.camTransform.localPosition.magnitude);
        Do("wait 1.1");
        Assert.True(Shows("[ATK_Button]"));
        var before = Sprites("Hero")[0];
        Do("drag 100 0", "wait 0.5", "release");
        // 1.3 s after the hit a 0.5 s walk covers about 1 unit, 2 per second against the normal 3.
        // One second later the cooldown is back to 0.5 and the same walk covers about 1.5.
        Assert.InRange(Sprites("Hero")[0].x - before.x, 0.95f, 1.1f);
        Do("wait 1");
        Assert.Equal(0.5f, skills.normalATKcooldown);
        before = Sprites("Hero")[0];
        Do("drag 100 0", "wait 0.5", "release");
        Assert.InRange(Sprites("Hero")[0].x - before.x, 1.45f, 1.6f);
    }

    [Fact]
    public void CastingHoldsTheAttackAndADashEndsTheCast()
    {
        Saved(("WORRIOR_LV", 40));
        ToBattle("click start_Skill", "click skillselect 4");
        Do("click Skill1_Button", "click ATK_Button");
        Assert.Null(GameObject.Find("worattack01"));
        // A dash ends the cast, so no groundcrash comes. After 4.5 s a new cast lands groundcrash
        // within 0.8 s.
        Do("click DASH_Button", "wait 1");
        Assert.Null(GameObject.Find("castingframe"));
        Assert.Null(GameObject.Find("groundcrash"));
        Do("wait 4.5", "click Skill1_Button", "wait 0.8");
        Assert.NotNull(GameObject.Find("groundcrash"));
    }

    [Fact]
    public void StoredDoorHealthIsHeldWithinTheDoorsMaximum()
    {
        // 500 is stored, but with TOWER_0_LV 2 the door's maximum is 120, and the shown health is
        // cut to it.
        ObscuredPrefs.SetFloat("NEXUSHEALTH", 500);
        Saved(("TOWER_0_LV", 2));
        ToBattle();
        Assert.Equal("120/120", Text("txtNesuxHP"));
    }

    [Fact]
    public void ColdSlowsTheEnemiesItHitsForItsTime()
    {
        Saved(("CHARACTERCODE", 1), ("MAGICIAN_LV", 20), ("STARTLEVEL", 41), ("BESTSTAGE_LV", 40));
        ToBattle("click start_Skill", "click skillselect 2");
        Do("drag 100 0", "wait 3", "release");
        // Waits in 0.25 s steps, up to 20 s, until an enemy is less than 2.5 units right of the
        // hero or anywhere left of it. Hero's position is read again on each step.
        for (int i = 0; i < 80 && !Sprites("Enemy").Exists(e => e.x - Sprites("Hero")[0].x < 2.5f); i++) Do("wait 0.25");
        Do("click Skill1_Button", "wait 1.6");
        var slowed = System.Array.FindAll(GameObject.FindGameObjectsWithTag("Enemy"), e => e.GetComponent<EnemyMovement>().speed < 1);
        Assert.NotEmpty(slowed);
        Assert.All(slowed, e => Assert.Equal(0.5f, e.GetComponent<EnemyMovement>().speed, 3));
        Assert.All(slowed, e => Assert.Equal(1.7f, e.GetComponent<EnemyMovement>().atkdelay, 3));
        // Hit enemies read 0.5 speed and 1.7 attack delay, then 1 and 1.2 after 3.5 s: the cold
        // halves speed and adds 0.5 to the delay for its time.
        Do("wait 3.5");
        Assert.All(slowed, e => Assert.Equal(1f, e.GetComponent<EnemyMovement>().speed));
        Assert.All(slowed, e => Assert.Equal(1.2f, e.GetComponent<EnemyMovement>().atkdelay));
    }
}
