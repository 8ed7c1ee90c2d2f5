/*
 * A static, name-keyed event hub. Each UnityEvent subclass below has its own dictionary that maps
 * an event name to one event object holding all of that name's listeners. Start methods add a
 * listener and create and store the event on first use. Trigger methods invoke every listener
 * under the name, and Stop methods remove one. Every method calls Initialize first, so the
 * dictionaries are created lazily and no instance or scene object is needed. Because the fields
 * are static, subscriptions persist until they are removed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Each subclass fixes the payload type: GameObject for TargetDie, float for Alli1Skill and
/// Alli3Skill, and none for the rest.
/// </summary>
[System.Serializable]
public class TargetDie : UnityEvent<GameObject> { }
[System.Serializable]
public class EnemyDieCount : UnityEvent { }
[System.Serializable]
public class AlliDieCount : UnityEvent { }
[System.Serializable]
public class Alli0Skill : UnityEvent { }
[System.Serializable]
public class Alli1Skill :UnityEvent<float> { }
[System.Serializable]
public class Alli2Skill : UnityEvent { }
[System.Serializable]
public class Alli3Skill : UnityEvent<float> { }

public class EventCtrl : MonoBehaviour {
    /// <summary>
    /// Each dictionary is a separate namespace, so the same name used in two dictionaries refers to
    /// two unrelated events. EnemyMovement registers "TargetDie" in this one.
    /// </summary>
    private static Dictionary<string, TargetDie> Event_dictionary_character_state; // 타겟 유닛 사망

    private static Dictionary<string, AlliDieCount> AlliCount_event_dictionary_character_state; // 아군 유닛 사망
    private static Dictionary<string, EnemyDieCount> EnemyCount_event_dictionary_character_state; // 적 유닛 사망

    private static Dictionary<string, Alli0Skill> Event_dictionary_Alli0_Skill;
    private static Dictionary<string, Alli1Skill> Event_dictionary_Alli1_Skill;
    private static Dictionary<string, Alli2Skill> Event_dictionary_Alli2_Skill;
    private static Dictionary<string, Alli3Skill> Event_dictionary_Alli3_Skill;

    /// <summary>
    /// The null checks make repeated calls cheap. Existing entries are never cleared.
    /// </summary>
    static void Initialize() {
        if (Event_dictionary_character_state == null) Event_dictionary_character_state = new Dictionary<string, TargetDie>();
        if (EnemyCount_event_dictionary_character_state == null) EnemyCount_event_dictionary_character_state = new Dictionary<string, EnemyDieCount>();
        if (AlliCount_event_dictionary_character_state == null) AlliCount_event_dictionary_character_state = new Dictionary<string, AlliDieCount>();

        if (Event_dictionary_Alli0_Skill == null) Event_dictionary_Alli0_Skill = new Dictionary<string, Alli0Skill>();
        if (Event_dictionary_Alli1_Skill == null) Event_dictionary_Alli1_Skill = new Dictionary<string, Alli1Skill>();
        if (Event_dictionary_Alli2_Skill == null) Event_dictionary_Alli2_Skill = new Dictionary<string, Alli2Skill>();
        if (Event_dictionary_Alli3_Skill == null) Event_dictionary_Alli3_Skill = new Dictionary<string, Alli3Skill>();

    }



    // START
    public static void StartListeningGameObjectEvent(string event_name, UnityAction<GameObject> listener){
        // Example: the first enemy to subscribe to "TargetDie" creates and stores the event, and
        // later enemies find it and add their own listener to the same object.
        Initialize();
        TargetDie thisEvent = null;
        if (Event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            thisEvent.AddListener(listener);
        }
        else {
            thisEvent = new TargetDie();
            thisEvent.AddListener(listener);
            Event_dictionary_character_state.Add(event_name, thisEvent);
        }
    }

    /// <summary>
    /// The remaining Start methods repeat this pattern, each on its own dictionary. The listener
    /// signature must match the event's payload.
    /// </summary>
    public static void StartListeningAlliDieCountEvent(string event_name, UnityAction listener) {
        Initialize();
        AlliDieCount thisEvent = null;
        if (AlliCount_event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            thisEvent.AddListener(listener);
        }
        else {
            thisEvent = new AlliDieCount();
            thisEvent.AddListener(listener);
            AlliCount_event_dictionary_character_state.Add(event_name, thisEvent);
        }
    }

    public static void StartListeningEnemyDieCountEvent(string event_name, UnityAction listener) {
        Initialize();
        EnemyDieCount thisEvent = null;
        if (EnemyCount_event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            thisEvent.AddListener(listener);
        }
        else {
            thisEvent = new EnemyDieCount();
            thisEvent.AddListener(listener);
            EnemyCount_event_dictionary_character_state.Add(event_name, thisEvent);
        }
    }

    /// <summary>
    /// Alli0 and Alli2 skill events carry no payload, while Alli1 and Alli3 pass a float.
    /// </summary>
    public static void StartListeningAlli0SkillEvent(string event_name, UnityAction listener)
    {
        Initialize();
        Alli0Skill thisEvent = null;
        if (Event_dictionary_Alli0_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new Alli0Skill();
            thisEvent.AddListener(listener);
            Event_dictionary_Alli0_Skill.Add(event_name, thisEvent);
        }
    }

    public static void StartListeningAlli1SkillEvent(string event_name, UnityAction<float> listener)
    {
        Initialize();
        Alli1Skill thisEvent = null;
        if (Event_dictionary_Alli1_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new Alli1Skill();
            thisEvent.AddListener(listener);
            Event_dictionary_Alli1_Skill.Add(event_name, thisEvent);
        }
    }

    public static void StartListeningAlli2SkillEvent(string event_name, UnityAction listener)
    {
        Initialize();
        Alli2Skill thisEvent = null;
        if (Event_dictionary_Alli2_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new Alli2Skill();
            thisEvent.AddListener(listener);
            Event_dictionary_Alli2_Skill.Add(event_name, thisEvent);
        }
    }

    public static void StartListeningAlli3SkillEvent(string event_name, UnityAction<float> listener)
    {
        Initialize();
        Alli3Skill thisEvent = null;
        if (Event_dictionary_Alli3_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new Alli3Skill();
            thisEvent.AddListener(listener);
            Event_dictionary_Alli3_Skill.Add(event_name, thisEvent);
        }
    }

    // END
    public static void TriggerGameObjectEvent(string event_name, GameObject value) {
        // Triggering a name with no registrations does nothing and creates no entry.
        Initialize();
        TargetDie thisEvent = null;

        if (Event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            // Listeners run synchronously inside Invoke. For example, EnemyMovement.TargetDie
            // restarts its coroutines before this call returns.
            thisEvent.Invoke(value);
        }
    }

    public static void TriggerEnemyDieCountEvent(string event_name) {
        Initialize();
        EnemyDieCount thisEvent = null;
        if (EnemyCount_event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            thisEvent.Invoke();
        }
    }

    public static void TriggerAlliDieCountEvent(string event_name) {
        Initialize();
        AlliDieCount thisEvent = null;
        if (AlliCount_event_dictionary_character_state.TryGetValue(event_name, out thisEvent)) {
            thisEvent.Invoke();
        }
    }

    public static void TriggerAlli0SkillEvent(string event_name) {
        Initialize();
        Alli0Skill thisEvent = null;
        if (Event_dictionary_Alli0_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }

    /// <summary>
    /// The same float reaches every listener registered under the name.
    /// </summary>
    public static void TriggerAlli1SkillEvent(string event_name, float value) {
        Initialize();
        Alli1Skill thisEvent = null;

        if (Event_dictionary_Alli1_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.Invoke(value);
        }
    }

    public static void TriggerAlli2SkillEvent(string event_name)
    {
        Initialize();
        Alli2Skill thisEvent = null;

        if (Event_dictionary_Alli2_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }

    public static void TriggerAlli3SkillEvent(string event_name, float value)
    {
        Initialize();
        Alli3Skill thisEvent = null;

        if (Event_dictionary_Alli3_Skill.TryGetValue(event_name, out thisEvent))
        {
            thisEvent.Invoke(value);
        }
    }

    /// <summary>
    /// The emptied event object stays in the dictionary and is reused by a later Start. Stopping an
    /// unknown name is a no-op.
    /// </summary>
    public static void StopListeningGameObjectEvent(string eventName, UnityAction<GameObject> listener) {
        Initialize();
        TargetDie thisEvent = null;
        if (Event_dictionary_character_state.TryGetValue(eventName, out thisEvent)) {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningEnemyDieCountEvent(string eventName, UnityAction listener) {
        Initialize();
        EnemyDieCount thisEvent = null;
        if (EnemyCount_event_dictionary_character_state.TryGetValue(eventName, out thisEvent)) {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningAlliDieCountEvent(string eventName, UnityAction listener) {
        Initialize();
        AlliDieCount thisEvent = null;
        if (AlliCount_event_dictionary_character_state.TryGetValue(eventName, out thisEvent)) {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningAlli0SkillEvent(string eventName, UnityAction listener)
    {
        Initialize();
        Alli0Skill thisEvent = null;
        if (Event_dictionary_Alli0_Skill.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningAlli1SkillEvent(string eventName, UnityAction<float> listener)
    {
        Initialize();
        Alli1Skill thisEvent = null;
        if (Event_dictionary_Alli1_Skill.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningAlli2SkillEvent(string eventName, UnityAction listener)
    {
        Initialize();
        Alli2Skill thisEvent = null;
        if (Event_dictionary_Alli2_Skill.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void StopListeningAlli3SkillEvent(string eventName, UnityAction<float> listener)
    {
        Initialize();
        Alli3Skill thisEvent = null;
        if (Event_dictionary_Alli3_Skill.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }
}
