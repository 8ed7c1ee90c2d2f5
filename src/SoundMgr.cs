/*
 * Plays the music and the sound effects of every scene. The first SoundMgr that wakes becomes
 * Instance and survives scene loads; FirstUiMgr destroys a second one by its tag. Speaker 0 plays
 * the music (0 title, 1 main menu, 2 battle) and speakers 1 to 8 the effects, by their index in
 * sounds. The music and sound flags are stored under MUSICON and SOUNDON and are on by default.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SoundMgr : MonoBehaviour
{
    public static SoundMgr Instance;

    public List<AudioSource> speakers;
    public List<AudioClip> sounds;
    public List<AudioClip> musics;

    public bool musicOn;
    public bool soundOn;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        musicOn = ObscuredPrefs.GetBool("MUSICON", true);
        soundOn = ObscuredPrefs.GetBool("SOUNDON", true);
    }

    public void playsound(int speaker, int sound, float volume)
    {
        if (soundOn)
        {
            speakers[speaker].PlayOneShot(sounds[sound], volume);
        }
    }

    public void playmusic(int code)
    {
        speakers[0].clip = musics[code];
        if (musicOn)
        {
            speakers[0].Play();
        }
    }

    public void Musicmute()
    {
        musicOn = !musicOn;
        ObscuredPrefs.SetBool("MUSICON", musicOn);
        if (musicOn)
        {
            speakers[0].Play();
        }
        else
        {
            speakers[0].Stop();
        }
    }

    public void Soundmute()
    {
        soundOn = !soundOn;
        ObscuredPrefs.SetBool("SOUNDON", soundOn);
    }
}
