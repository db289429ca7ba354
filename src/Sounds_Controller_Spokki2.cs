using System.Collections;
using UnityEngine;

public class Sounds_Controller_Spokki2 : MonoBehaviour
{
    public AudioClip[] myClip;
    /// <summary>
    /// ac is the last clip from LoadAudioClip and is what the timing methods and Loop_Sound read.
    /// ac1 holds one-shot clips, which the timing methods never see.
    /// </summary>
    private AudioClip ac;
    private AudioClip ac1;
    /// <summary>
    /// When true, each load starts a Loop_Sound chain that replays ac.
    /// </summary>
    private bool Status_Loop_Play = false;
    /// <summary>
    /// The language folder name. It stays empty until Start runs, and an empty value gives paths
    /// such as "/hp-15".
    /// </summary>
    string _local = string.Empty;

    /// <summary>
    /// Members line up with MasSounds by position. For example, (int)Voices.hp_15 is 14, and
    /// MasSounds[14] is "hp-15". Both hold 86 entries.
    /// </summary>
    public enum Voices
    {
        hp_1,   hp_2,   hp_3,   hp_4,   hp_5,   hp_6,   hp_7,   hp_8,   hp_9,   hp_10,  
        hp_11,  hp_12,  hp_13,  hp_14,  hp_15,  hp_16,  hp_17,  hp_18,  hp_19,  hp_20,  
        hp_21,  hp_22,  hp_23,  hp_24,  hp_25,  hp_26,  hp_27,  hp_28,  hp_29,  hp_30,  
        hp_31,  hp_32,  hp_33,  hp_34,  hp_35,  hp_36,  hp_37,  hp_38,  hp_39,  hp_40,  
        hp_41,  hp_42,  hp_43,  hp_44,  hp_45,  hp_46,  hp_47,  hp_48,  hp_49,  hp_50,  
        hp_51,  hp_52,  hp_53,  hp_54,  hp_55,  hp_56,  hp_57,  hp_58,  hp_59,  hp_60,  
        hp_61,  hp_62,  hp_63,  hp_64,  hp_65,  hp_66,  hp_67,  hp_68,  hp_69,  hp_70,  
        hp_71,  hp_72,  hp_73,  hp_74,  hp_75,  hp_76,  hp_77,  hp_78,  hp_79,  hp_80,  
        hp_81,  hp_82,  hp_83, 
        
        p_1,
        p_2,
        p_3
    };

    /// <summary>
    /// Asset names inside each language folder. The three last entries contain spaces, so their
    /// asset names must match exactly.
    /// </summary>
    static public readonly string[] MasSounds = { "hp-1", "hp-2", "hp-3", "hp-4", "hp-5", "hp-6", "hp-7", "hp-8", "hp-9", "hp-10",
        "hp-11", "hp-12", "hp-13", "hp-14", "hp-15", "hp-16", "hp-17", "hp-18","hp-19","hp-20",
        "hp-21","hp-22","hp-23","hp-24","hp-25","hp-26","hp-27","hp-28","hp-29","hp-30",
        "hp-31","hp-32","hp-33","hp-34","hp-35","hp-36","hp-37","hp-38","hp-39","hp-40",
        "hp-41","hp-42","hp-43","hp-44","hp-45","hp-46","hp-47","hp-48","hp-49","hp-50",
        "hp-51","hp-52","hp-53","hp-54","hp-55","hp-56","hp-57","hp-58","hp-59","hp-60",
        "hp-61","hp-62","hp-63","hp-64","hp-65","hp-66","hp-67","hp-68","hp-69","hp-70",
        "hp-71","hp-72","hp-73","hp-74","hp-75","hp-76","hp-77","hp-78","hp-79","hp-80",
        "hp-81","hp-82","hp-83",
        "p - 1","p - 2","p - 3"
    };

    void Start()
    {
        // Read once, so a later language change is not picked up by this instance.
        _local = Languages.GetLanguageName();
    }
    void Update()
    {
    }

    /// <summary>
    /// Slices of MasSounds by scene: Lyalya 0–3, Alrolio 4–7, Dgim 8–13, PapaLeo 14–22, MamaDgosi
    /// 23–30, Dedushka 31–50, Babushka 51–58, Loui 59–71, Meri 72–76, Uncle 77–85. An unknown scene
    /// name or an out-of-range number plays nothing.
    /// </summary>
    public void StartSoundForScene(string nameScene, int nomSound)
    {
        // With music off nothing loads and ac keeps the previous clip, so residue queries describe
        // whatever that clip is still doing.
        if (GameSettings.IsMusicEnabled())
        {
            switch (nameScene)
            {
                case "Lyalya":
                    if (nomSound == 1) LoadAudioClip(MasSounds[0], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[1], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[2], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[3], _local);
                    break;

                case "Alrolio":
                    if (nomSound == 1) LoadAudioClip(MasSounds[4], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[5], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[6], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[7], _local);
                    break;

                case "Dgim":
                    if (nomSound == 1) LoadAudioClip(MasSounds[8], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[9], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[10], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[11], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[12], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[13], _local);
                    break;

                // Line n maps to index 13 + n. For example, nomSound 3 gives MasSounds[16],
                // "hp-17".
                case "PapaLeo":
                    if (nomSound == 1) LoadAudioClip(MasSounds[14], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[15], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[16], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[17], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[18], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[19], _local);
                    else if (nomSound == 7) LoadAudioClip(MasSounds[20], _local);
                    else if (nomSound == 8) LoadAudioClip(MasSounds[21], _local);
                    else if (nomSound == 9) LoadAudioClip(MasSounds[22], _local);
                    break;

                case "MamaDgosi":
                    if (nomSound == 1) LoadAudioClip(MasSounds[23], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[24], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[25], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[26], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[27], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[28], _local);
                    else if (nomSound == 7) LoadAudioClip(MasSounds[29], _local);
                    else if (nomSound == 8) LoadAudioClip(MasSounds[30], _local);
                    break;

                case "Dedushka":
                    if (nomSound == 1) LoadAudioClip(MasSounds[31], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[32], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[33], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[34], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[35], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[36], _local);
                    else if (nomSound == 7) LoadAudioClip(MasSounds[37], _local);
                    else if (nomSound == 8) LoadAudioClip(MasSounds[38], _local);
                    else if (nomSound == 9) LoadAudioClip(MasSounds[39], _local);
                    else if (nomSound == 10) LoadAudioClip(MasSounds[40], _local);
                    else if (nomSound == 11) LoadAudioClip(MasSounds[41], _local);
                    else if (nomSound == 12) LoadAudioClip(MasSounds[42], _local);
                    else if (nomSound == 13) LoadAudioClip(MasSounds[43], _local);
                    else if (nomSound == 14) LoadAudioClip(MasSounds[44], _local);
                    else if (nomSound == 15) LoadAudioClip(MasSounds[45], _local);
                    else if (nomSound == 16) LoadAudioClip(MasSounds[46], _local);
                    else if (nomSound == 17) LoadAudioClip(MasSounds[47], _local);
                    else if (nomSound == 18) LoadAudioClip(MasSounds[48], _local);
                    else if (nomSound == 19) LoadAudioClip(MasSounds[49], _local);
                    else if (nomSound == 20) LoadAudioClip(MasSounds[50], _local);
                    break;

                case "Babushka":
                    if (nomSound == 1) LoadAudioClip(MasSounds[51], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[52], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[53], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[54], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[55], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[56], _local);
                    else if (nomSound == 7) LoadAudioClip(MasSounds[57], _local);
                    else if (nomSound == 8) LoadAudioClip(MasSounds[58], _local);
                    break;

                case "Loui":
                    if (nomSound == 1) LoadAudioClip(MasSounds[59], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[60], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[61], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[62], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[63], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[64], _local);
                    else if (nomSound == 7) LoadAudioClip(MasSounds[65], _local);
                    else if (nomSound == 8) LoadAudioClip(MasSounds[66], _local);
                    else if (nomSound == 9) LoadAudioClip(MasSounds[67], _local);
                    else if (nomSound == 10) LoadAudioClip(MasSounds[68], _local);
                    else if (nomSound == 11) LoadAudioClip(MasSounds[69], _local);
                    else if (nomSound == 12) LoadAudioClip(MasSounds[70], _local);
                    else if (nomSound == 13) LoadAudioClip(MasSounds[71], _local);
                    break;

                case "Meri":
                    if (nomSound == 1) LoadAudioClip(MasSounds[72], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[73], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[74], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[75], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[76], _local);
                    break;

                case "Uncle":
                    if (nomSound == 1) LoadAudioClip(MasSounds[77], _local);
                    else if (nomSound == 2) LoadAudioClip(MasSounds[78], _local);
                    else if (nomSound == 3) LoadAudioClip(MasSounds[79], _local);
                    else if (nomSound == 4) LoadAudioClip(MasSounds[80], _local);
                    else if (nomSound == 5) LoadAudioClip(MasSounds[81], _local);
                    else if (nomSound == 6) LoadAudioClip(MasSounds[82], _local);
                    else if (nomSound == 7) LoadAudioClip_PONSH(MasSounds[83], _local);
                    else if (nomSound == 8) LoadAudioClip_PONSH(MasSounds[84], _local);
                    else if (nomSound == 9) LoadAudioClip_PONSH(MasSounds[85], _local);
                    break;

                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Returns 0 when nothing is playing or no clip was loaded yet, so callers can pass the result
    /// straight to a wait.
    /// </summary>
    public float Get_length_track()
    {
        float length = 0;
        // Requires an AudioSource on this GameObject. The full clip length is returned, not the
        // time left.
        if (this.gameObject.GetComponent<AudioSource>().isPlaying && ac != null)
        {
            length = ac.length;
        }
        return length;
    }

    /// <summary>
    /// Time left in the current clip, used by callers as a delay before the next line so voices do
    /// not overlap; 0 when idle or when no clip was loaded yet.
    /// </summary>
    public float Get_residue_track()
    {
        float residue = 0;
        if (this.gameObject.GetComponent<AudioSource>().isPlaying && ac != null)
        {
            // Example: a 4.0 s clip at playback time 1.5 s returns 2.5.
            residue = ac.length - this.gameObject.GetComponent<AudioSource>().time;
        }
        return residue;
    }

    public void LoadAudioClip(string nameSound, string _local)
    {
        // Example: with "Russian" as the language and "hp-15" as the name, the path is
        // "Russian/hp-15".
        string path = string.Format("{0}/{1}", _local, nameSound);
        Debug.Log(path);
        // Resources.Load returns null for a missing asset. ac then becomes null, and both timing
        // methods return 0.
        ac = Resources.Load<AudioClip>(path);
        // Assigning the clip before Play cuts off any line that is still playing on this source.
        this.gameObject.GetComponent<AudioSource>().clip = ac;
        this.gameObject.GetComponent<AudioSource>().Play();
        if (Status_Loop_Play)
        {
            StartCoroutine(Loop_Sound());
        }
    }

    /// <summary>
    /// Ignores the _local argument and always reads the Russian folder. PlayOneShot leaves the
    /// source's clip and ac untouched.
    /// </summary>
    public void LoadAudioClip_PONSH(string nameSound, string _local)
    { 
        string path = string.Format("{0}/{1}", "Russian", nameSound);
        Debug.Log(path);
        ac1 = Resources.Load<AudioClip>(path);
        Debug.Log("Пришол ЗАПРОСС");
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(ac1);
        if (Status_Loop_Play)
        {
            StartCoroutine(Loop_Sound());
        }
    }
    /// <summary>
    /// Waits for ac's length, replays it as a one-shot, and repeats while Status_Loop_Play stays
    /// true. Clearing the flag ends the chain after the next replay.
    /// </summary>
    IEnumerator Loop_Sound()
    {
        yield return new WaitForSeconds(ac.length);
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(ac);
        if (Status_Loop_Play)
        {
            StartCoroutine(Loop_Sound());
        }
    }
}
