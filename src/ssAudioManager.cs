/*
 * A lazily created singleton routes the game's audio through one persistent GameObject. Music
 * plays on a single background AudioSource, short effects on a pool of up to 20 reusable sources,
 * exclusive sounds on one "unique" source that restarts for each clip, and positional one-shots go
 * through AudioSource.PlayClipAtPoint. Music and clip lists are requested asynchronously as .mp3
 * files under streaming assets, and their completion callbacks turn the download into an AudioClip
 * and hand it on. The class is not a MonoBehaviour, so Update runs only when an outside caller
 * invokes it each frame; it follows the camera, fades looping music and fires delayed effects. The
 * music and effect switches are saved in PlayerPrefs and gate most play calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ssAudioManager
{
    /// <summary>
    /// Size of the effect pool; once all 20 slots are playing, PlaySfxAudioClip returns null and
    /// the effect is dropped.
    /// </summary>
    private const int MaxAudioSourceCount = 20;
    private const string prefix = "Sounds/";
    /// <summary>
    /// The character ID is appended with no separator, so ID 3 gives "LocalConfig/Character3", and
    /// "Character3Low" when IsQualityLow is true.
    /// </summary>
    private const string VoiceCharacterConfigPath = "LocalConfig/Character";
    private const string RockEffectPath = "LocalConfig/Rock";

    /// <summary>
    /// Round-robin set of distinct clips for one voice type; each Play advances to the next clip
    /// and plays it through the shared effect pool.
    /// </summary>
    public class AudioContainer
    {
        private int curIndex;
        private List<AudioClip> audioList = new List<AudioClip>();

        public AudioContainer()
        {
        }

        private void ClearClips()
        {
            audioList.Clear();
        }

        public void AddClip(AudioClip clip)
        {
            // Containment is checked per clip, so adding the same clip twice keeps one entry and
            // does not skew the rotation.
            if (!audioList.Contains(clip))
            {
                audioList.Add(clip);
            }
        }

        public AudioSource Play()
        {
            int count = audioList.Count;
            if (count <= 0)
            {
                return null;
            }
            // Pre-increment runs before the modulo, so with 3 clips successive calls play index 1,
            // 2, 0, 1; with a single clip the index is always 0.
            this.curIndex = (++this.curIndex) % count;
            return ssAudioManager.PlaySfx(audioList[curIndex]);
        }
    }

    private AudioListener audioListener;

    /// <summary>
    /// Pool slots start null and are created on first use; UnLoadVoicesAndEffects sets them back to
    /// null after destroying their sources.
    /// </summary>
    private SuperAudioSource[] audioS;
    private AudioSource BkSound;
    /// <summary>
    /// Set by the music load callbacks; Update runs its fade and restart handling only while this
    /// is true.
    /// </summary>
    private bool bBkSoundLoop;
    private AudioSource uniqueSound;
    private Dictionary<SoundEffectType, List<AudioClip>> RandomSoundEffectList = new Dictionary<SoundEffectType, List<AudioClip>>();
    private Dictionary<VoiceType, AudioContainer> VoiceList = new Dictionary<VoiceType, AudioContainer>();
    private List<AudioClip> BtnSfxList = new List<AudioClip>();
    /// <summary>
    /// Pending delayed positional effects, counted down and played by Update.
    /// </summary>
    private List<DelayAudio> DelayAudioList = new List<DelayAudio>();

    private static ssAudioManager instance;

    private static float sfxVolume = 1f;

    private static float bgmVolume = 0.5f;

    private static float uniqueVolum = 0.6f;

    /// <summary>
    /// Last requested music state; PlayBGM(BGStatus) skips a request for the same state, while
    /// ResumeBGM and BGS_NONE replay the stored one.
    /// </summary>
    private static BGStatus bgStatus;

    /// <summary>
    /// Matches the ".mp3" extension that LoadClip appends to every request.
    /// </summary>
    private static AudioType audioType = AudioType.MPEG;
    private GameObject gameObject;
    private bool mEnableSfx = true;
    private bool mEnableBGM = true;

    private const string kEnableBGMKey = "EnableBGM";
    private const string kEnableSFXKey = "EnableSFX";

    public static ssAudioManager Instance
    {
        get
        {
            if (ssAudioManager.instance == null)
            {
                ssAudioManager.instance = new ssAudioManager();
            }
            return ssAudioManager.instance;
        }
    }

    public void Update()
    {
        // Looked up every frame so the manager's object, with its listener and sources, stays at
        // the main camera's position.
        GameObject mainCamera = GameObject.FindWithTag("MainCamera");
        if (mainCamera != null)
        {
            gameObject.transform.position = mainCamera.transform.position;
        }
        if (BkSound != null && BkSound.isPlaying && bBkSoundLoop)
        {
            // Remaining seconds of the track; for example 0.35 s left gives (0.35 − 0.2) / 0.3 =
            // 0.5, so volume is half of BgmVolume.
            float time = BkSound.clip.length - BkSound.time;
            if (time < 0.5f && time > 0.2f)
            {
                BkSound.volume = Mathf.Clamp01((time - 0.2f) / 0.3f) * BgmVolume;
            }
            else if (time < 0.2f)
            {
                // Below 0.2 s left the track is restarted by hand instead of relying on the loop
                // flag; the restart sets time back near 0, so the fade-in block below takes over.
                BkSound.Play();
            }

            // Fades in over the first 0.3 s, for example time 0.15 gives half of BgmVolume;
            // between 0.3 and 1.0 s the volume is set back to the full BgmVolume after the fade.
            if (BkSound.time < 0.3f)
            {
                BkSound.volume = Mathf.Clamp01(BkSound.time / 0.3f) * BgmVolume;
            }
            else if (BkSound.time < 1.0f)
            {
                BkSound.volume = BgmVolume;
            }
        }

        // Entries are only marked here because removing them during foreach would throw.
        foreach (DelayAudio item in DelayAudioList)
        {
            item.delayTime -= Time.deltaTime;
            if (item.delayTime <= 0f)
            {
                PlaySfxAtPoint(item.clip, item.position);
                item.isEnd = true;
            }
        }
        // The count is taken before the loop, so each original entry is taken from the front
        // exactly once and re-appended only if unfinished; the list ends up holding only pending
        // entries, in their original order.
        int i = 0, count = DelayAudioList.Count;
        while (i < count)
        {
            DelayAudio audio = DelayAudioList[0];
            DelayAudioList.RemoveAt(0);
            if (!audio.isEnd)
            {
                DelayAudioList.Add(audio);
            }
            i++;
        }
    }

    /// <summary>
    /// An existing "AudioManager" object is reused; only a newly created one gets an AudioListener
    /// and DontDestroyOnLoad, so audioListener stays null on reuse. Both switches default to 1,
    /// meaning enabled on first run.
    /// </summary>
    private ssAudioManager()
    {
        gameObject = GameObject.Find("AudioManager");
        if (gameObject == null)
        {
            gameObject = new GameObject("AudioManager");
            audioListener = gameObject.AddComponent<AudioListener>();
            UnityEngine.Object.DontDestroyOnLoad(gameObject);
        }
        instance = this;
        audioS = new SuperAudioSource[MaxAudioSourceCount];
        mEnableBGM = PlayerPrefs.GetInt(kEnableBGMKey, 1) == 1 ? true : false;
        mEnableSfx = PlayerPrefs.GetInt(kEnableSFXKey, 1) == 1 ? true : false;
    }

    public bool EnableSfx
    {
        get
        {
            return mEnableSfx;
        }
        set
        {
            mEnableSfx = value;
            // Turning effects off stops every non-music source on the object; the flag is also
            // saved and mirrored into NGUI's sound volume.
            if (!EnableSfx)
            {
                StopAllSoundSfx();
            }
            PlayerPrefs.SetInt(kEnableSFXKey, value ? 1 : 0);
            NGUITools.soundVolume = value ? 1 : 0;
        }
    }
    
    /// <summary>
    /// Reloads the track for the stored state through the string overload, which loads
    /// asynchronously; win and fail never loop.
    /// </summary>
    public static void ResumeBGM()
    {
        switch (bgStatus)
        {
            case BGStatus.BGS_GAME_LEVEL:
                PlayBGM("Sounds/BGM/BGM_level");
                break;
            case BGStatus.BGS_GAME_ARENA:
                PlayBGM("Sounds/BGM/BGM_arena");
                break;
            case BGStatus.BGS_GAME_WIN:
                PlayBGM("Sounds/BGM/BGM_win", false);
                break;
            case BGStatus.BGS_GAME_FAIL:
                PlayBGM("Sounds/BGM/BGM_fail", false);
                break;
            case BGStatus.BGS_OPENING:
                PlayBGM("Sounds/BGM/BGM_opening");
                break;
            case BGStatus.BGS_MENU:
            default:
                PlayBGM("Sounds/BGM/BGM_menu");
                break;
        }
    }

    /// <summary>
    /// BGS_NONE means replay the stored state without the same-state check; any other state unmutes
    /// and then returns early if it is already current. Win and fail ignore bLoop.
    /// </summary>
    public static void PlayBGM(BGStatus state, bool bLoop = true)
    {
        if (state != BGStatus.BGS_NONE)
        {
            ssAudioManager.Mute = false;
            if (ssAudioManager.bgStatus == state)
            {
                Logger.Log("Play same bgm");
                return;
            }
            ssAudioManager.bgStatus = state;
        }
        switch (ssAudioManager.bgStatus)
        {
            case BGStatus.BGS_GAME_LEVEL:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_level", bLoop);
                break;
            case BGStatus.BGS_GAME_ARENA:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_arena", bLoop);
                break;
            case BGStatus.BGS_GAME_WIN:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_win", false);
                break;
            case BGStatus.BGS_GAME_FAIL:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_fail", false);
                break;
            case BGStatus.BGS_OPENING:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_opening", bLoop);
                break;
            case BGStatus.BGS_MENU:
            default:
                ssAudioManager.PlayBGM("Sounds/BGM/BGM_menu", bLoop);
                break;
        }
    }

    public bool EnableBGM
    {
        get
        {
            return mEnableBGM;
        }
        set
        {
            mEnableBGM = value;
            // Turning music off removes the background source component instead of only stopping
            // it.
            if (BkSound != null && !mEnableBGM)
            {
                NGUITools.Destroy(BkSound);
            }
            if (mEnableBGM)
            {
                // BGS_NONE skips the same-state early return, so turning music back on reloads and
                // replays the stored state.
                PlayBGM(BGStatus.BGS_NONE, true);
            }
            PlayerPrefs.SetInt(kEnableBGMKey, value ? 1 : 0);
        }
    }

    /// <summary>
    /// AudioListener.pause is global and pauses every source in the scene, not only this manager's.
    /// </summary>
    public static void Pause(bool bPause)
    {
        AudioListener.pause = bPause;
    }

    /// <summary>
    /// Write-only; it does nothing before the instance exists. It covers pooled sources, the music
    /// source and any AudioSource on the listener's object, but not uniqueSound or PlayClipAtPoint
    /// one-shots.
    /// </summary>
    public static bool Mute
    {
        set
        {
            if (instance == null)
            {
                return;
            }
            SuperAudioSource[] audioS = instance.audioS;
            if (audioS != null)
            {
                for (int i = 0; i < MaxAudioSourceCount; i++)
                {
                    if (audioS[i] != null)
                    {
                        audioS[i].mute = value;
                    }
                }
            }
            if (ssAudioManager.instance.BkSound != null)
            {
                // While music is disabled, muting or unmuting also stops the music source.
                if (!instance.EnableBGM)
                {
                    instance.BkSound.Stop();
                }
                ssAudioManager.instance.BkSound.mute = value;
            }
            // audioListener is set only when the constructor created the object, so on a reused
            // object this step is skipped.
            if (ssAudioManager.instance.audioListener != null && ssAudioManager.instance.audioListener.audio != null)
            {
                ssAudioManager.instance.audioListener.audio.mute = value;
            }
        }
    }

    /// <summary>
    /// Read when a sound starts, so a change does not reach pooled sources that are already
    /// playing.
    /// </summary>
    public static float SfxVolume
    {
        set
        {
            ssAudioManager.sfxVolume = value;
        }
        get
        {
            return ssAudioManager.sfxVolume;
        }
    }

    /// <summary>
    /// The setter applies at once to the current music, and Update's fades scale by this value.
    /// </summary>
    public static float BgmVolume
    {
        get
        {
            return ssAudioManager.bgmVolume;
        }
        set
        {
            bgmVolume = value;
            if (instance != null && ssAudioManager.instance.BkSound != null)
            {
                ssAudioManager.instance.BkSound.volume = value;
            }
        }
    }

    public static float UniqueVolume
    {
        set
        {
            ssAudioManager.uniqueVolum = value;
        }
        get
        {
            return ssAudioManager.uniqueVolum;
        }
    }

    /// <summary>
    /// Returns before the clip arrives; the chosen callback later plays it with the matching loop
    /// setting.
    /// </summary>
    public static void PlayBGM(string resName, bool bLoop = true)
    {
        if (!Instance.EnableBGM)
        {
            return;
        }
        if (bLoop)
        {
            ssAudioManager.LoadClip(resName, new ResManagerEventDelegate(OnLoadBGMClipCompleted_Loop), ThreadPriority.Normal);
        }
        else
        {
            ssAudioManager.LoadClip(resName, new ResManagerEventDelegate(OnLoadBGMClipCompleted_NonLoop), ThreadPriority.Normal);
        }
    }

    /// <summary>
    /// Reads the instance field directly, so Instance must already exist. The previous clip is
    /// destroyed before the new one replaces it, so the music source owns each clip it is given.
    /// </summary>
    public static void PlayBGM(AudioClip clip, bool bLoop = true)
    {
        if (ssAudioManager.instance.BkSound == null)
        {
            ssAudioManager.instance.BkSound = ssAudioManager.instance.gameObject.AddComponent<AudioSource>();
        }
        if (ssAudioManager.instance.BkSound.clip != null)
        {
            UnityEngine.Object.Destroy(ssAudioManager.instance.BkSound.clip);
        }
        ssAudioManager.instance.BkSound.clip = clip;
        ssAudioManager.instance.BkSound.loop = bLoop;
        ssAudioManager.instance.BkSound.volume = ssAudioManager.BgmVolume;
        // The clip is attached even while music is disabled, but it plays only when enabled.
        if (ssAudioManager.Instance.EnableBGM)
        {
            ssAudioManager.instance.BkSound.Play();
        }
    }

    public static void StopBGM()
    {
        if (ssAudioManager.Instance.BkSound != null)
        {
            ssAudioManager.Instance.BkSound.Stop();
        }
    }

    /// <summary>
    /// Returns false without touching the source when effects are off or an argument is null; the
    /// volume is SfxVolume × volume, for example 0.8 × 0.5 = 0.4.
    /// </summary>
    public bool PlayAudioClipWithSource(AudioSource source, AudioClip clip, bool loop, float volume = 1f)
    {
        if (!Instance.EnableSfx || source == null || clip == null)
        {
            return false;
        }
        source.clip = clip;
        source.loop = loop;
        source.volume = SfxVolume * volume;
        source.Play();
        return true;
    }

    public static void PlaySfxAtPoint(string resName, Vector3 position)
    {
        if (!Instance.EnableSfx)
        {
            return;
        }
        // Resources.Load runs synchronously on each call; a missing clip is logged as an error.
        AudioClip clip = Resources.Load(resName) as AudioClip;
        if (clip != null)
        {
            AudioSource.PlayClipAtPoint(clip, position, SfxVolume);
        }
        else
        {
            Logger.LogError("Can't Find sfx: " + resName);
        }
    }

    /// <summary>
    /// Delays of 0.01 s or less play at once; longer ones are queued and fire in the first Update
    /// where the countdown reaches zero, so timing is only as fine as the frame interval.
    /// </summary>
    public static void PlaySfxAtPointDelay(float delayTime, AudioClip clip, Vector3 position)
    {
        if (delayTime > 0.01f)
        {
            DelayAudio audio = new DelayAudio();
            audio.clip = clip;
            audio.delayTime = delayTime;
            audio.position = position;
            Instance.DelayAudioList.Add(audio);
        }
        else
        {
            PlaySfxAtPoint(clip, position);
        }
    }

    public static void PlaySfxAtPoint(AudioClip clip, Vector3 position)
    {
        if (!Instance.EnableSfx)
        {
            return;
        }
        AudioSource.PlayClipAtPoint(clip, position, SfxVolume);
    }

    public static void PlaySfxOnce(string resName)
    {
        if (!Instance.EnableSfx)
        {
            return;
        }
        AudioClip clip = Resources.Load(resName) as AudioClip;
        if (clip != null)
        {
            // PlayClipAtPoint creates a temporary object at the given position that removes itself
            // after the clip ends.
            AudioSource.PlayClipAtPoint(clip, ssUtil.ZeroVect, SfxVolume);
        }
        else
        {
            Logger.Log("Can't Find " + resName);
        }
    }

    public static AudioSource PlaySfx(string resName, bool loop = false, float volume = 1f)
    {
        if (!Instance.EnableSfx)
        {
            return null;
        }
        AudioClip clip = Resources.Load(resName) as AudioClip;
        // The volume is combined here; PlaySfxAudioClip uses the value it receives as is. If the
        // load fails, a null clip is passed through.
        return Instance.PlaySfxAudioClip(clip, loop, SfxVolume * volume);
    }

    public static AudioSource PlaySfx(AudioClip clip, bool loop = false, float volume = 1f)
    {
        if (!Instance.EnableSfx)
        {
            return null;
        }
        return Instance.PlaySfxAudioClip(clip, loop, SfxVolume * volume);
    }

    /// <summary>
    /// Scans the pool in order and takes the first slot that is null or idle, creating its source
    /// if needed. Pitch is reset so a value left on a reused slot does not carry over. Returns null
    /// when all 20 are playing.
    /// </summary>
    private AudioSource PlaySfxAudioClip(AudioClip clip, bool loop, float volume)
    {
        int i = 0;
        while (i < MaxAudioSourceCount)
        {
            if (audioS[i] == null || !audioS[i].isPlaying)
            {
                if (audioS[i] == null)
                {
                    audioS[i] = new SuperAudioSource(gameObject.AddComponent<AudioSource>());
                }
                SuperAudioSource superAudioSource = audioS[i];
                superAudioSource.clip = clip;
                superAudioSource.loop = loop;
                superAudioSource.volume = volume;
                superAudioSource.pitch = 1.0f;
                superAudioSource.Play();
                return superAudioSource.source;
            }
            i++;
        }
        return null;
    }

    /// <summary>
    /// Stops every AudioSource on the manager's object except the music source, including the
    /// pooled and unique sources.
    /// </summary>
    public static void StopAllSoundSfx()
    {
        if (instance.gameObject == null)
        {
            return;
        }
        AudioSource[] components = instance.gameObject.GetComponents<AudioSource>();
        AudioSource bkSound = ssAudioManager.Instance.BkSound;
        for (int i = 0; i < components.Length; i++)
        {
            AudioSource audioSource = components[i];
            if (audioSource != bkSound && audioSource != null)
            {
                audioSource.Stop();
            }
        }
    }

    /// <summary>
    /// PlayButtonSfx indexes this list by position, which follows the order in which loads
    /// complete; a failed load adds nothing and shifts every later index.
    /// </summary>
    private void OnLoadButtonSfxCallback(WWWRequestHandle handler)
    {
        AudioClip audioClip = handler.RetainAsAudioClip(false, false, ssAudioManager.audioType);
        if (audioClip != null)
        {
            BtnSfxList.Add(audioClip);
        }
        handler.Release();
    }

    private void OnLoadSoundEffectCallback(WWWRequestHandle handler)
    {
    }

    /// <summary>
    /// Clears both lookups, destroys the pooled and unique sources, then unloads unreferenced
    /// assets; the music source and BtnSfxList are kept.
    /// </summary>
    public void UnLoadVoicesAndEffects()
    {
        this.RandomSoundEffectList.Clear();
        this.VoiceList.Clear();
        for (int i = 0; i < audioS.Length; i++)
        {
            if (audioS[i] != null)
            {
                UnityEngine.Object.Destroy(audioS[i].source);
                audioS[i] = null;
            }
        }
        if (uniqueSound != null)
        {
            UnityEngine.Object.Destroy(uniqueSound);
            uniqueSound = null;
        }
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Earlier button clips are dropped first so repeated calls do not append duplicates and move
    /// indices.
    /// </summary>
    public void LoadSoundEffect()
    {
        if (BtnSfxList.Count > 0)
        {
            BtnSfxList.Clear();
            UnityEngine.Resources.UnloadUnusedAssets();
        }
        if (!EnableSfx)
        {
            return;
        }
        LoadSound("LocalConfig/ButtonSFX", new ResManagerEventDelegate(OnLoadButtonSfxCallback));
    }

    /// <summary>
    /// The config holds one clip name per line; carriage returns and spaces are stripped and
    /// "Sounds/" is prefixed. A blank line, such as a trailing newline, still issues a request for
    /// "Sounds/".
    /// </summary>
    private void LoadSound(string path, ResManagerEventDelegate loadClipCompleted)
    {
        TextAsset textAsset = Resources.Load(path) as TextAsset;
        string[] lines = textAsset.text.Split('\n');
        Resources.UnloadAsset(textAsset);
        int i = 0;
        int lineCount = lines.Length;
        while (i < lineCount)
        {
            string clipName = lines[i].Replace("\r", string.Empty).Trim();
            ssAudioManager.LoadClip("Sounds/" + clipName, loadClipCompleted, ThreadPriority.Normal);
            i++;
        }
    }

    private void OnLoadCharacterVoiceCallback(WWWRequestHandle handler)
    {
    }

    private bool IsQualityLow()
    {
        return false;
    }

    /// <summary>
    /// Existing voices are cleared before the effect check, so turning effects off and reloading
    /// leaves no voices.
    /// </summary>
    public void LoadCharacterAudio(uint CharacterID)
    {
        if (VoiceList.Count > 0)
        {
            VoiceList.Clear();
        }
        if (!EnableSfx)
        {
            return;
        }
        string path = VoiceCharacterConfigPath + CharacterID.ToString();
        if (IsQualityLow())
        {
            path += "Low";
        }
        TextAsset textAsset = Resources.Load(path) as TextAsset;
        string[] lines = textAsset.text.Split('\n');
        Resources.UnloadAsset(textAsset);
        int i = 0;
        int lineCount = lines.Length;
        while (i < lineCount)
        {
            string clipName = lines[i].Replace("\r", string.Empty).Trim();
            ssAudioManager.LoadClip("Sounds/" + clipName, new ResManagerEventDelegate(OnLoadCharacterVoiceCallback), ThreadPriority.Normal);
            i++;
        }
    }

    /// <summary>
    /// Unlike LoadCharacterAudio, this returns quietly when its config asset is missing.
    /// </summary>
    public void LoadRockFallEffect()
    {
        if (!EnableSfx)
        {
            return;
        }
        string path = RockEffectPath;
        if (IsQualityLow())
        {
            path += "Low";
        }

        TextAsset textAsset = Resources.Load(path) as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        string[] lines = textAsset.text.Split('\n');
        Resources.UnloadAsset(textAsset);
        int i = 0;
        int lineCount = lines.Length;
        while (i < lineCount)
        {
            string clipName = lines[i].Replace("\r", string.Empty).Trim();
            ssAudioManager.LoadClip("Sounds/" + clipName, new ResManagerEventDelegate(OnLoadRockFallEffect), ThreadPriority.Normal);
            i++;
        }
    }

    private void OnLoadRockFallEffect(WWWRequestHandle handler)
    {
    }

    /// <summary>
    /// The enum value is the list index; the method returns null when the index is out of range or
    /// the slot is null.
    /// </summary>
    public static AudioSource PlayButtonSfx(BtnEffectType type)
    {
        List<AudioClip> btnSfxList = Instance.BtnSfxList;
        int index = (int)type;
        if (btnSfxList.Count > index && btnSfxList[index] != null)
        {
            return PlaySfx(btnSfxList[index]);
        }
        return null;
    }

    /// <summary>
    /// Plays every random-effect clip at volume 0 through the pool, and each one holds a pool slot
    /// until it finishes.
    /// </summary>
    public void PrePlayAllVoicesAndEffect()
    {
        foreach (KeyValuePair<SoundEffectType, List<AudioClip>> entry in RandomSoundEffectList)
        {
            if (entry.Value != null)
            {
                foreach (AudioClip clip in entry.Value)
                {
                    if (clip != null)
                    {
                        Instance.PlaySfxAudioClip(clip, false, 0f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the next clip in that type's rotation, or null when no container was loaded for the
    /// type.
    /// </summary>
    public AudioSource playVoice(VoiceType type, Vector3 Pos)
    {
        if (VoiceList.ContainsKey(type))
        {
            return VoiceList[type].Play();
        }
        return null;
    }

    public AudioSource playEffect(SoundEffectType type, Vector3 Pos, bool bLoop = false)
    {
        if (RandomSoundEffectList.ContainsKey(type))
        {
            List<AudioClip> list = RandomSoundEffectList[type];
            // The integer overload of Random.Range excludes its upper bound, so 3 clips give an
            // index from 0 to 2.
            return PlaySfx(list[UnityEngine.Random.Range(0, list.Count)], loop: bLoop);
        }
        return null;
    }

    public void PlayRandomSound(ref List<AudioClip> sounds)
    {
        if (sounds != null && sounds.Count > 0)
        {
            // Null or empty lists are ignored; the index is drawn as in playEffect.
            int index = UnityEngine.Random.Range(0, sounds.Count);
            PlaySfx(sounds[index]);
        }
    }

    /// <summary>
    /// The unique source is created even when clip is null. A new clip stops the current one and
    /// starts from the beginning. The volume is uniqueVolum × volume, for example 0.6 × 0.5 = 0.3,
    /// and is set after Play.
    /// </summary>
    public static AudioSource PlayUniqueSound(AudioClip clip, float volume = 1f)
    {
        if (!Instance.EnableSfx)
        {
            return null;
        }
        if (ssAudioManager.instance.uniqueSound == null)
        {
            ssAudioManager.instance.uniqueSound = ssAudioManager.instance.gameObject.AddComponent<AudioSource>();
        }
        if (clip != null)
        {
            if (ssAudioManager.instance.uniqueSound.isPlaying)
            {
                ssAudioManager.instance.uniqueSound.Stop();
            }
            ssAudioManager.instance.uniqueSound.clip = clip;
            ssAudioManager.instance.uniqueSound.Play();
            ssAudioManager.instance.uniqueSound.volume = ssAudioManager.uniqueVolum * volume;
            return ssAudioManager.instance.uniqueSound;
        }
        return null;
    }

    public static AudioSource PlayUniqueSound(string clipPath, float volume = 1f)
    {
        if (!Instance.EnableSfx)
        {
            return null;
        }
        AudioClip clip = Resources.Load(clipPath) as AudioClip;
        return PlayUniqueSound(clip, volume);
    }

    /// <summary>
    /// The retained clip becomes owned by the music source and is destroyed when the next track
    /// replaces it; the loop flag is set after playing so Update's fade handling follows this
    /// track.
    /// </summary>
    private static void OnLoadBGMClipCompleted_Loop(WWWRequestHandle handler)
    {
        AudioClip clip = handler.RetainAsAudioClip(false, true, ssAudioManager.audioType);
        ssAudioManager.PlayBGM(clip, true);
        ssAudioManager.Instance.bBkSoundLoop = true;
        handler.Release();
    }

    private static void OnLoadBGMClipCompleted_NonLoop(WWWRequestHandle handler)
    {
        AudioClip clip = handler.RetainAsAudioClip(false, true, ssAudioManager.audioType);
        ssAudioManager.PlayBGM(clip, false);
        ssAudioManager.Instance.bBkSoundLoop = false;
        handler.Release();
    }

    /// <summary>
    /// Builds streamingAssetsPath + "/" + name + ".mp3", so "Sounds/BGM/BGM_menu" becomes
    /// ".../Sounds/BGM/BGM_menu.mp3". On the OSXEditor platform no request is made, so no callback
    /// fires there.
    /// </summary>
    public static void LoadClip(string name, ResManagerEventDelegate loadClipCompleted, ThreadPriority priority = ThreadPriority.Normal)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            string extension = ".mp3";
            string fileUrl = Application.streamingAssetsPath;
            ResourceManager.Instance.RequestWWW(fileUrl + "/" + name + extension, loadClipCompleted, new ResManagerEventDelegate(OnRequestWWWError), priority, -1);
        }
    }

    /// <summary>
    /// A failed request is only logged; the success callback is not invoked and no retry is made.
    /// </summary>
    private static void OnRequestWWWError(WWWRequestHandle handler)
    {
        Logger.LogError("OnRequestWWWError!");
    }
}
