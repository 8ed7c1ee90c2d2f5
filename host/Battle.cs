// The start's builder of the battle ("InGame"): the door, the hero, the battle screen, and the prefabs
// of the hero, his attacks and skills, the enemies, the bosses and the allies, with plain numbers.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

static partial class Scenes
{
    /// <summary>
    /// Sets Engine.prefabMode to true only while make runs, and the finally block puts back
    /// whatever value was there before, even if make throws. Prefab calls are nested, for example
    /// Slash inside the critical-slash lambda in WarriorSkills. The inner call then restores true
    /// for the outer one, and only the outermost call returns the flag to its earlier value.
    /// </summary>
    static GameObject Prefab(Func<GameObject> make)
    {
        bool was = Engine.prefabMode;
        Engine.prefabMode = true;
        try { return make(); }
        finally { Engine.prefabMode = was; }
    }

    /// <summary>
    /// Adds a box collider to the component's own object and returns the same component, so calls
    /// can be chained. The offset moves the box only along x. Slash passes x = width / 2, so a
    /// 2.5-wide box runs from the object's origin to 2.5 in front of it instead of being centred on
    /// it.
    /// </summary>
    static T Box<T>(T c, float width, float height, float x = 0) where T : Component
    {
        var box = c.gameObject.AddComponent<BoxCollider2D>();
        (box.size, box.offset) = (new Vector2(width, height), new Vector2(x, 0));
        return c;
    }

    /// <summary>
    /// Same as Box with a circle: the radius is set and the centre is moved by x along the
    /// horizontal only, so Blast can place an area some way in front of the caster.
    /// </summary>
    static T Circle<T>(T c, float radius, float x = 0) where T : Component
    {
        var circle = c.gameObject.AddComponent<CircleCollider2D>();
        (circle.radius, circle.offset) = (radius, new Vector2(x, 0));
        return c;
    }

    /// <summary>
    /// Builds an inactive child of parent with a hitFX whose disable value is set. Hero, Enemy and
    /// Ally each make their hit, heal and resurrection effects this way.
    /// </summary>
    static GameObject Effect(string name, GameObject parent, float disable)
    {
        var g = Obj(name, parent, active: false);
        g.AddComponent<hitFX>().disable = disable;
        return g;
    }

    /// <summary>
    /// Each call builds a new object under prefab mode with its destroytime set. InGame makes a
    /// single deathFX this way and hands it to the hero, every enemy and every ally.
    /// </summary>
    static GameObject Gone(string name, float time) => Prefab(() =>
    {
        var g = Obj(name);
        g.AddComponent<destroyself>().destroytime = time;
        return g;
    });

    /// <summary>A unit: the root collider carries its tag, the body collider is what attacks hit, and
    /// a child named like the unit holds its Animator and sprite. Attack ranges are flat boxes, so that
    /// a unit strikes only a target level with it.</summary>
    static GameObject Unit(string name, string tag, string bodyTag)
    {
        // The root object carries the tag passed in, plus the rigidbody and a 0.4-radius circle
        // collider.
        var g = Obj(name, tag: tag);
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<CircleCollider2D>().radius = 0.4f;
        // The Body child is a 0.8 × 1.2 box tagged with bodyTag, separate from the root's tag.
        Obj("Body", g, tag: bodyTag).AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.2f);
        // The look child has the same name as the unit. Hero finds its Animator through
        // GetComponentInChildren. Host.Show lists objects that have a SpriteRenderer, so it
        // reports this child under the unit's name.
        var look = Obj(name, g);
        look.AddComponent<Animator>();
        look.AddComponent<SpriteRenderer>();
        return g;
    }

    // The hero's attacks and skills: skillcool_dam holds cooldown, casting time and the rest.
    static skillcool_dam Skill<T>(float cooldown, float casting, float destroytime, int hitcount, float speed = 0, float knockback = 0)
        where T : Component, new()
    {
        // The object is named after T's type name, so each skill prefab appears as "stab",
        // "tornado" and so on.
        var g = Obj(typeof(T).Name);
        g.AddComponent<T>();
        var d = g.AddComponent<skillcool_dam>();
        (d.cooldown, d.casting, d.destroytime, d.hitcount, d.speed, d.knockbackamount) = (cooldown, casting, destroytime, hitcount, speed, knockback);
        (d.volum0, d.volum1, d.soundcode0, d.soundcode1) = (1, 1, 41, 42);
        // Returns the data component, not the object. Callers reach the object through .gameObject
        // and can chain Box or Circle onto the component.
        return d;
    }

    /// <summary>
    /// A melee skill with destroytime 0.3 and speed 0. Its box starts at the caster and reaches
    /// width forward: stab's width 2.5 gives an offset of 1.25. The inner Skill objects are built
    /// while Prefab holds prefab mode on.
    /// </summary>
    static GameObject Slash<T>(float cooldown, float casting, int hitcount, float width, float height, float knockback = 0) where T : Component, new() =>
        Prefab(() => Box(Skill<T>(cooldown, casting, 0.3f, hitcount, 0, knockback).gameObject.AddComponent<normalskill>(), width, height, width / 2).gameObject);

    /// <summary>
    /// An area skill with destroytime 0.5 and speed 0. Its circle is centred x units ahead;
    /// groundcrash, for example, has radius 2 centred 2 ahead.
    /// </summary>
    static GameObject Blast<T>(float cooldown, float casting, int hitcount, float radius, float x = 0, float knockback = 0) where T : Component, new() =>
        Prefab(() => Circle(Skill<T>(cooldown, casting, 0.5f, hitcount, 0, knockback).gameObject.AddComponent<explosionskill>(), radius, x).gameObject);

    /// <summary>
    /// A projectile with destroytime 3, a single hit and the given speed, on a 0.3-radius circle.
    /// Every Shot builds its own 0.2-second muzzle object. The explosion prefab is built by the
    /// caller before this call and passed in.
    /// </summary>
    static GameObject Shot<T>(float cooldown, float casting, float speed, GameObject explosion) where T : Component, new() => Prefab(() =>
    {
        var shot = Circle(Skill<T>(cooldown, casting, 3, 1, speed).gameObject.AddComponent<shootskill>(), 0.3f);
        (shot.muzzle, shot.explosion) = (Gone("muzzle", 0.2f), explosion);
        return shot.gameObject;
    });

    /// <summary>
    /// Adds the shaker, with time 0.3 and strength 0.2, to a prefab that is already built, and
    /// returns the same object so it can sit directly in a list.
    /// </summary>
    static GameObject Shaking(GameObject prefab)
    {
        var shaker = prefab.AddComponent<Cam_shaker>();
        (shaker.shakeTime, shaker.shakeStrength) = (0.3f, 0.2f);
        return prefab;
    }

    /// <summary>
    /// Five warrior skills in this order: tripleslash, stab, criticalslash, crossslash,
    /// groundcrash.
    /// </summary>
    static List<GameObject> WarriorSkills() => new List<GameObject>
    {
        Prefab(() =>
        {
            // The triple-slash root gets no collider of its own. Its hits come from three
            // children, each a 2 × 1.5 box starting at the caster.
            var triple = Skill<tripleslash>(1.5f, 0.2f, 0.8f, 3);
            for (int i = 0; i < 3; i++)
            {
                var slash = Box(Obj("slash", triple.gameObject).AddComponent<multislash>(), 2, 1.5f, 1);
                var particles = slash.gameObject.AddComponent<ParticleSystem>().main;
                // The particle start delays are staggered by index: 0, 0.2 and 0.4 for the three
                // slashes.
                particles.startDelayMultiplier = i * 0.2f;
            }
            return triple.gameObject;
        }),
        Slash<stab>(3, 0.2f, 3, 2.5f, 1, 4),
        Prefab(() =>
        {
            // Slash returns the object, so the data component is fetched back to add a 50 stun
            // rate and a 1.5 stun time.
            var critical = Slash<criticalslash>(4, 0.4f, 5, 2.5f, 2).GetComponent<skillcool_dam>();
            (critical.stunrate, critical.stuntime) = (50, 1.5f);
            return critical.gameObject;
        }),
        Slash<crossslash>(3, 0.2f, 5, 3, 3),
        Shaking(Blast<groundcrash>(5, 0.7f, 8, 2, 2)),
    };

    /// <summary>
    /// Five wizard skills in this order: firestrike, tornado, coneofcold, bigbang, lighting.
    /// Firestrike's explosion (radius 1.5, 5 hits, cooldown and casting 0) is built first and
    /// handed to Shot.
    /// </summary>
    static List<GameObject> WizardSkills() => new List<GameObject>
    {
        Shot<firestrike>(4, 1.5f, 6, Blast<firestirkeexplosion>(0, 0, 5, 1.5f)),
        Prefab(() =>
        {
            // Slash fixes speed to 0 and destroytime to 0.3. The next line overwrites them with
            // speed 4 and destroytime 2, so the tornado moves and lasts. It is also marked
            // continuing and given a spinning child turning 360 per unit of time.
            var whirl = Slash<tornado>(4, 1, 10, 1.5f, 2, 3);
            (whirl.GetComponent<skillcool_dam>().speed, whirl.GetComponent<skillcool_dam>().destroytime) = (4, 2);
            whirl.GetComponent<normalskill>().continuingskill = true;
            Obj("spin", whirl).AddComponent<rotator>().speed = 360;
            return whirl;
        }),
        Prefab(() =>
        {
            // Cone of cold: a 3 × 2 box with a freezing time of 3 and a freeze amount of 0.5.
            var cold = Slash<coneofcold>(4, 1.5f, 5, 3, 2).GetComponent<skillcool_dam>();
            (cold.freezingTime, cold.freezamount) = (3, 0.5f);
            return cold.gameObject;
        }),
        Shaking(Blast<bigbang>(15, 0, 10, 3, 0, 6)),
        Prefab(() =>
        {
            // Lightning: radius 2 centred 2.5 ahead, cooldown 9, casting 2.5, stun rate 50 and
            // stun time 2.
            var lightning = Blast<lighting>(9, 2.5f, 6, 2, 2.5f).GetComponent<skillcool_dam>();
            (lightning.stunrate, lightning.stuntime) = (50, 2);
            return lightning.gameObject;
        }),
    };

    /// <summary>
    /// Hero is not wrapped in Prefab itself; InGame calls it inside Prefab. The SkinChanger sits on
    /// the look child, and Fill gives its worSkin and magSkin lists six blanks each.
    /// </summary>
    static GameObject Hero(GameObject death)
    {
        var hero = Unit("Hero", "Player", "PlayerBody");
        Fill(hero.GetComponentInChildren<Animator>().gameObject.AddComponent<SkinChanger>(), ("worSkin", 6), ("magSkin", 6));
        hero.AddComponent<PlayerCtrl>().walktrail = Obj("walktrail", hero, active: false);
        var health = hero.AddComponent<PlayerHealth>();
        // Three separate hitFX children, each disabling after 0.2. Resurrection (2) and heal (0.5)
        // follow, and the buttons list starts empty.
        health.hitFX = List(3, i => Effect("hitFX", hero, 0.2f));
        (health.reserrctionFX, health.healFX) = (Effect("reserrctionFX", hero, 2), Effect("healFX", hero, 0.5f));
        (health.stunFX, health.freezeFX) = (Obj("stunFX", hero, active: false), Obj("freezeFX", hero, active: false));
        (health.deathFX, health.buttons) = (death, new List<Button>());
        return hero;
    }

    // Enemy attacks and skills: enemy_attack_data holds their numbers.
    static enemy_attack_data EnemyAttack<T>(float damage, float destroytime, int hitcount, float speed = 0) where T : Component, new()
    {
        // Same pattern as Skill, with enemy_attack_data. Knockback is fixed at 1 and the sound
        // codes at 43 and 44 for every enemy attack.
        var g = Obj(typeof(T).Name);
        g.AddComponent<T>();
        var d = g.AddComponent<enemy_attack_data>();
        (d.damage, d.attackdestroytime, d.hitcount, d.attackshootspeed, d.knockbackamount) = (damage, destroytime, hitcount, speed, 1);
        (d.volum0, d.volum1, d.soundcode0, d.soundcode1) = (1, 1, 43, 44);
        return d;
    }

    /// <summary>
    /// The enemy skill: a 1.5-radius circle lasting 0.5 with 5 hits, stun 50 / 1 and freeze time 2,
    /// amount 0.5, cooldown 1.
    /// </summary>
    static GameObject EnemyBlast(float damage) => Prefab(() =>
    {
        var blast = Circle(EnemyAttack<enemy_explosion>(damage, 0.5f, 5), 1.5f);
        (blast.stunrate, blast.stuntime, blast.freezetime, blast.freezeamount, blast.freezecooldown) = (50, 1, 2, 0.5f, 1);
        return blast.gameObject;
    });

    /// <summary>Monster codes run in tiers of four kinds: 0 melee, 1 fast melee with a skill, 2 archer,
    /// 3 caster whose shots explode, with a skill. Bosses are casters of their tier, stronger.</summary>
    static GameObject Enemy(string name, int tier, int kind, bool boss, GameObject death)
    {
        var enemy = Unit(name, "Enemy", "EnemyBody");
        var move = enemy.AddComponent<EnemyMovement>();
        var health = enemy.AddComponent<EnemyHealth>();
        // Damage grows by 4 per tier and doubles for bosses. A tier-2 enemy deals (4 + 8) = 12;
        // the tier-2 boss deals 24.
        float damage = (4 + tier * 4) * (boss ? 2 : 1);
        bool ranged = kind >= 2;
        (move.speed, move.castingdelay, move.atkdelay, move.slimedelay, move.getmanavalue) = (kind == 1 ? 1.3f : boss ? 0.8f : 1f, 0.2f, 1.2f, 0.3f, 25);
        // Kinds 2 and 3 shoot a 0.2-radius shot at speed 5 that lasts 2. Kinds 0 and 1 strike a
        // 1.2 × 1 box reaching 1.2 forward that lasts 0.2.
        move.atkFx = Prefab(() => ranged
            ? Circle(EnemyAttack<enemy_shoot_attack>(damage, 2, 1, 5), 0.2f).gameObject
            : Box(EnemyAttack<enemy_normal_attack>(damage, 0.2f, 1), 1.2f, 1, 0.6f).gameObject);
        // Only kind 3, which includes every boss, gets an explosion on its shot: half damage, 3
        // hits, radius 1. The tier-4 boss, with damage (4 + 16) × 2 = 40, explodes for 20.
        if (kind == 3) move.atkFx.GetComponent<enemy_shoot_attack>().explosion = Prefab(() => Circle(EnemyAttack<enemy_explosion>(damage / 2, 0.3f, 3), 1).gameObject);
        // Odd kinds (1 and 3) get the blast skill at double damage, so the tier-4 boss's skill
        // deals 80. Kinds 0 and 2 have no skill object.
        move.skillFx = kind % 2 == 1 ? EnemyBlast(damage * 2) : null;
        (move.manaslider, move.stunFX, move.freezeFX) = (Ui<Slider>("mana", enemy), Obj("stunFX", enemy, active: false), Obj("freezeFX", enemy, active: false));
        // Normal health is 30 + 60 per tier + 10 per kind; Enemy7 (tier 1, kind 3) gets 30 + 60 +
        // 30 = 120. Bosses get 400 per tier step, so Boss0 has 400 and Boss4 has 2000. Gold and
        // spirit follow the same split on the next line.
        health.startingHealth = boss ? 400 * (tier + 1) : 30 + tier * 60 + kind * 10;
        (health.gold, health.spirit, health.deathsoundcode) = boss ? (200 * (tier + 1), 50 * (tier + 1), 1) : (10 + tier * 10, 5 + tier * 5, 0);
        (health.healthSlider, health.hitFX, health.deathFX) = (Ui<Slider>("health", enemy), List(3, i => Effect("hitFX", enemy, 0.2f)), death);
        // A 4-radius trace circle around the unit.
        Circle(Obj("Trace", enemy).AddComponent<EnemyTrace>(), 4);
        // The range box has no offset, so it is centred on the enemy and reaches half its width on
        // each side: 3 for ranged kinds and 1.2 for melee. At 0.8 high it covers only a thin strip
        // at the unit's height.
        Box(Obj("Range", enemy).AddComponent<EnemyAttackRange>(), ranged ? 6 : 2.4f, 0.8f);
        return enemy;
    }

    // Ally attacks and skills: alliance_attack_data holds their numbers (GameMgr sets the attacks' damage).
    static alliance_attack_data AllyAttack<T>(float damage, float destroytime, int hitcount, float speed = 0, bool continuing = false) where T : Component, new()
    {
        // Same pattern as Skill, with alliance_attack_data: knockback 1, sound codes 45 and 46,
        // and an optional continuing flag.
        var g = Obj(typeof(T).Name);
        g.AddComponent<T>();
        var d = g.AddComponent<alliance_attack_data>();
        (d.damage, d.attackdestroytime, d.hitcount, d.attackshootspeed, d.continuingattack, d.knockbackamount) = (damage, destroytime, hitcount, speed, continuing, 1);
        (d.volum0, d.volum1, d.soundcode0, d.soundcode1) = (1, 1, 45, 46);
        return d;
    }

    /// <summary>
    /// A 1.5 × 1 box reaching 1.5 forward, lasting 0.3.
    /// </summary>
    static GameObject AllyHit(float damage, int hitcount, float speed = 0, bool continuing = false) =>
        Prefab(() => Box(AllyAttack<alliance_normal_attack>(damage, 0.3f, hitcount, speed, continuing), 1.5f, 1, 0.75f).gameObject);

    /// <summary>
    /// A 0.2-radius shot at speed 6 lasting 2. Its explosion is left null unless one is passed in,
    /// which only the Cleric's attack does.
    /// </summary>
    static GameObject AllyShot(float damage, int hitcount, bool continuing, GameObject explosion = null) => Prefab(() =>
    {
        var shot = Circle(AllyAttack<alliance_shoot_attack>(damage, 2, hitcount, 6, continuing), 0.2f);
        shot.GetComponent<alliance_shoot_attack>().explosion = explosion;
        return shot.gameObject;
    });

    /// <summary>
    /// An area attack lasting 0.5 whose stun time is always 2, while its stun rate defaults to 0.
    /// </summary>
    static GameObject AllyBlast<T>(float damage, int hitcount, float radius, int stunrate = 0) where T : Component, new() => Prefab(() =>
    {
        var blast = Circle(AllyAttack<T>(damage, 0.5f, hitcount), radius);
        (blast.stunrate, blast.stuntime) = (stunrate, 2);
        return blast.gameObject;
    });

    /// <summary>
    /// Unlike Enemy, Ally wraps itself in Prefab. The code given to Alliskinchanger is the ally's
    /// index in InGame's list.
    /// </summary>
    static GameObject Ally(int code, string name, GameObject attack, GameObject skill, float range, GameObject death) => Prefab(() =>
    {
        var ally = Unit(name, "Alliance", "AlliBody");
        var move = ally.AddComponent<AllianceMovement>();
        var health = ally.AddComponent<AllianceHealth>();
        ally.AddComponent<Alliskinchanger>().Allicode = code;
        (move.speed, move.castingdelay, move.atkdelay, move.slimedelay, move.getmanavalue) = (1.5f, 0.2f, 1f, 0.3f, 25);
        (move.atkFx, move.skillFx, move.manaslider) = (attack, skill, Ui<Slider>("mana", ally));
        (move.stunFX, move.freezeFX) = (Obj("stunFX", ally, active: false), Obj("freezeFX", ally, active: false));
        (health.healthSlider, health.hitFX, health.deathFX, health.healFX) =
            (Ui<Slider>("health", ally), List(3, i => Effect("hitFX", ally, 0.2f)), death, Effect("healFX", ally, 0.5f));
        Circle(Obj("Trace", ally).AddComponent<AllianceTrace>(), 4);
        // Centred like the enemy range box: a range of 3 gives a box 6 wide that reaches 3 to each
        // side.
        Box(Obj("Range", ally).AddComponent<AllianceAttackRange>(), range * 2, 0.8f);
        return ally;
    });

    public static void InGame()
    {
        // Built once, so every unit's deathFX field refers to this same object.
        var death = Gone("deathFX", 0.5f);
        // Made before IG_UIMgr: GameMgr's Awake makes the hero, whose Start then comes first.
        var gm = Obj("GameMgr");
        // The GameMgr object also carries the level data, alliance status, skill generator and
        // calculator components.
        var game = gm.AddComponent<GameMgr>();
        gm.AddComponent<LevelData>();
        gm.AddComponent<Alliance_status>();
        var skills = gm.AddComponent<Skillgenerator>();
        gm.AddComponent<CACULATOR>();
        (game.startwait, game.reserrctionTime, game.Allitimer) = (1, 5, new List<float> { 0, 0, 0, 0 });
        game.Player = Prefab(() => Hero(death));
        // Twenty enemies, with index / 4 as the tier and index % 4 as the kind. Enemy13, for
        // example, is tier 3, kind 1.
        game.Enemyprefab = List(20, i => Prefab(() => Enemy("Enemy" + i, i / 4, i % 4, false, death)));
        // Five bosses, one per tier 0–4, all of kind 3.
        game.Bossprefab = List(5, i => Prefab(() => Enemy("Boss" + i, i, 3, true, death)));
        // Normal attacks are given damage 0 here. The skills carry their own numbers: the
        // Spearman's continuing hit does 40 at speed 5, the Hammerman's blast always stuns, and
        // the Cleric's skill is a 3-radius heal area.
        game.Alliance = new List<GameObject>
        {
            Ally(0, "Spearman", AllyHit(0, 2), AllyHit(40, 5, 5, true), 1.2f, death),
            Ally(1, "Archer", AllyShot(0, 1, false), AllyShot(30, 5, true), 3, death),
            Ally(2, "Hammerman", AllyHit(0, 3), AllyBlast<alliance_explosion>(30, 5, 1.5f, 100), 1.2f, death),
            Ally(3, "Cleric", AllyShot(0, 1, false, AllyBlast<alliance_explosion>(0, 3, 1)), AllyBlast<alliance_heal>(0, 5, 3), 3, death),
        };
        // Fill skips public fields that are already non-null, so Player, the prefab lists and
        // Allitimer set above are kept. Only the empty fields get blanks, with six per ally skin
        // list.
        Fill(game, ("alli0_skin", 6), ("alli1_skin", 6), ("alli2_skin", 6), ("alli3_skin", 6));
        (skills.worATK, skills.magATK) = (new List<GameObject> { Slash<worattack01>(0, 0, 3, 2, 1.5f, 2) },
            new List<GameObject> { Shot<magattack01>(0, 0, 8, Blast<magattack01_1>(0, 0, 3, 1)) });
        (skills.worSkill, skills.magSkill) = (WarriorSkills(), WizardSkills());
        (skills.normalATKcooldown, skills.dashcooldown, skills.dashpower) = (0.5f, 3, 12);

        // The player spawns at x -4. Enemies spawn at x 11 and allies at x -7, each across three
        // lanes at y -2, 0 and 2.
        Obj("PlayerSpawnPoint", x: -4);
        foreach (var (name, x) in new[] { ("SpawnPoint", 11f), ("AlliSpawnPoint", -7f) })
        {
            var spawn = Obj(name, x: x);
            foreach (float y in new[] { -2f, 0f, 2f }) Obj("point", spawn, 0, y);
        }
        // The door at x -8 is a 1 × 10 box, tall enough to cover all three lanes.
        var door = Obj("Door", x: -8, tag: "Nexus");
        var nexus = Box(door.AddComponent<NexusCtrl>(), 1, 10);
        (nexus.healthSlider, nexus.txtNesuxHP) = (Ui<Slider>("door health", door), new List<Text> { Ui<Text>("txtNesuxHP", door) });
        // The camera sits at z -10, with a boundary of ±3 on x and ±1 on y.
        var cam = Obj("Main Camera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<IG_CAM>().boundary = new Boundary { xMin = -3, xMax = 3, yMin = -1, yMax = 1 };

        var root = Obj("IG_UIMgr");
        var ui = root.AddComponent<IG_UIMgr>();
        Btn(root, "ATK_Button", ui.ATKbt);
        Btn(root, "DASH_Button", ui.dash);
        for (int i = 0; i < 3; i++)
        {
            // A C# for loop reuses one variable across iterations, so each button needs its own
            // copy; otherwise every skill button would pass 3.
            int idx = i;
            Btn(root, "Skill" + (i + 1) + "_Button", () => ui.skill(idx));
        }
        var skin = root.AddComponent<IG_UIskinchanger>();
        // Here the index is the lambda's own parameter, so each CreateAlli button keeps its value
        // without a copy. Their Image components become alliimg.
        skin.alliimg = List(4, i => Btn(root, "CreateAlli" + i, () => ui.CreateAllibt(i)).GetComponent<Image>());
        // alliimg was set on the line above, so Fill keeps it and only adds the four skin lists of
        // six.
        Fill(skin, ("alli0_skin", 6), ("alli1_skin", 6), ("alli2_skin", 6), ("alli3_skin", 6));
        Btn(root, "Pause", ui.Pause);
        Btn(root, "Alli1Skill", ui.Alli1Skill);
        Btn(root, "Alli2Skill", ui.Alli2Skill);
        Btn(root, "Alli3Skill", ui.Alli3Skill);

        // The quit window starts inactive and holds the quit and mute buttons, along with the two
        // mute check objects.
        ui.quitWindow = Obj("quitWindow", root, active: false);
        ui.QTW = Ui<Text>("QTW", ui.quitWindow);
        Btn(ui.quitWindow, "quitYES", ui.quitYES);
        Btn(ui.quitWindow, "Musicmute", ui.Musicmute);
        ui.musicmutecheck = Obj("musicmutecheck", ui.quitWindow);
        Btn(ui.quitWindow, "Soundmute", ui.Soundmute);
        ui.soundmutecheck = Obj("soundmutecheck", ui.quitWindow);
        // The end window starts inactive. The clear and defeat buttons are stored as objects so
        // they can be shown separately.
        ui.endWindow = Obj("endWindow", root, active: false);
        ui.endWindow.AddComponent<Animator>();
        (ui.endStage, ui.EDW) = (Ui<Text>("endStage", ui.endWindow), Ui<Text>("EDW", ui.endWindow));
        ui.bt_Clear = Btn(ui.endWindow, "GetGameClear", ui.GetGameClear).gameObject;
        ui.bt_Defeat = Btn(ui.endWindow, "GetGameDefeat", ui.GetGameDefeat).gameObject;
        // The tower-heal panel lives inside the end window. Its button calls the door's NexusCtrl
        // directly, and the heal cost text sits in the panel as well.
        ui.healtower = Ui<Animator>("healtower", ui.endWindow);
        Btn(ui.healtower.gameObject, "towerheal", nexus.towerheal);
        nexus.txthealcost = Ui<Text>("txthealcost", ui.healtower.gameObject);
        // Each flag gets its own Animator and an inner Flagchanger with two flag sprites, stored
        // as leftflag or rightflag by name.
        foreach (var side in new[] { "leftflag", "rightflag" })
        {
            var flag = Ui<Animator>(side, root);
            Fill(Ui<Image>("flag", flag.gameObject).gameObject.AddComponent<Flagchanger>(), ("flag", 2));
            if (side == "leftflag") ui.leftflag = flag;
            else ui.rightflag = flag;
        }
        ui.castingframe = Obj("castingframe", root, active: false);
        (ui.castingbar, ui.castingtxt) = (Ui<Slider>("castingbar", ui.castingframe), Ui<Text>("castingtxt", ui.castingframe));
        // Two active door Animators, named Door[0] and Door[1].
        ui.Door = List(2, i => Door(root, i, true));
        // The counts given here override Fill's default of eight: 3 cooldown images, 4 ally
        // cooldown images, 3 fonts, 8 texts, and one text each for spirit and gold.
        Fill(ui, ("SkillCoolDownImg", 3), ("AlliCCoolDownImg", 4), ("fonts", 3), ("ig_text", 8), ("txtSpirit", 1), ("txtGold", 1));

        // Host.Pointer looks up joy_back by name and presses relative to its position, which is
        // set here to 200, 200.
        var joy = Obj("joy_back", root, 200, 200);
        joy.AddComponent<JoyStick>().stick = Ui<Image>("joy_stick", joy);
        // The casting image's resurrection sprite is a new named Sprite rather than a blank from
        // Fill.
        Ui<Image>("castingIMG", root).gameObject.AddComponent<skillframeIMG>().resurrection = new Sprite("resurrection");
        Ui<Text>("PlayerHPtxt", root);
        Ui<Slider>("PlayerHPbar", root);
        Fill(Ui<Image>("Portrait", root).gameObject.AddComponent<Portrait>(), ("worPortrait", 6), ("magPortrait", 6));
    }
}
