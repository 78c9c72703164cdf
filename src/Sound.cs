/*
 * Loads the sound effects when its object wakes and exposes one AudioSource per effect through
 * static fields, so any code can play them without a reference to this component. Every created
 * source is also kept in mSources, which SetVolume walks to change the volume of all effects at
 * once.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sound : MonoBehaviour
{
    public static List<AudioSource> mSources = new List<AudioSource> ();
    public static AudioSource mTap = null;
    public static AudioSource mAttach = null;
    public static AudioSource mDetach = null;
    public static AudioSource mDiagnostics = null;
    public static AudioSource mPopup = null;
    public static AudioSource mRepair_1 = null;
    public static AudioSource mRepair_2 = null;
    public static AudioSource mServiceComplete = null;
    public static AudioSource mVulcanizationAir = null;
    public static AudioSource mVulcanizationBalansing = null;
    public static AudioSource mVulcanizationTire = null;

    private void Awake ()
    {
        mTap = AddAudio ("Tap");
        mAttach = AddAudio ("Attach");
        mDetach = AddAudio ("Detach");
        mDiagnostics = AddAudio ("Diagnostics");
        mPopup = AddAudio ("Popup");
        mRepair_1 = AddAudio ("Repair_1");
        mRepair_2 = AddAudio ("Repair_2");
        mServiceComplete = AddAudio ("Service_Complete");
        mVulcanizationAir = AddAudio ("Vulcanization_Air");
        mVulcanizationBalansing = AddAudio ("Vulcanization_Balansing");
        mVulcanizationTire = AddAudio ("Vulcanization_Tire");
    }

    /// <summary>
    /// Loads Resources/Sounds/&lt;name&gt;; a missing clip is logged and leaves its field null, so
    /// callers must check before playing. Volume comes from Player.mSound on a 0–100 scale, so 80
    /// gives 0.8.
    /// </summary>
    private AudioSource AddAudio(string name)
    {
		AudioClip clip = (AudioClip)Resources.Load ("Sounds/" + name, typeof(AudioClip));
        if (clip == null) {
            Debug.Log ("AudioClip not found: " + name);
            return null;
        }
        AudioSource source = (AudioSource)gameObject.AddComponent (typeof(AudioSource));
        source.clip = clip;
        source.loop = false;
        source.playOnAwake = false;
        source.volume = Player.mSound * 0.01f;
        mSources.Add (source);
        return source;
    }

    /// <summary>
    /// Takes a 0–100 volume like Player.mSound and applies it to every source.
    /// </summary>
    public static void SetVolume(float volume)
    {
        volume *= 0.01f;
        foreach (var audio in mSources) {
            audio.volume = volume;
        }
    }
}
