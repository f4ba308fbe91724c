using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// Tutorial framework, tutorial scenes, guide-part managers, audio and scene loading.
public class GuideTests
{
    static GuideGoalContainer MakeGoals(int slots)
    {
        GameObject root = new GameObject("Goals");
        GuideGoalContainer container = root.AddComponent<GuideGoalContainer>();
        container.goals = new GuideGoal[slots];
        for (int i = 0; i < slots; i++)
        {
            GameObject go = new GameObject("Goal" + i);
            go.transform.parent = root.transform;
            GuideGoal goal = go.AddComponent<GuideGoal>();
            goal.label = new GameObject("Label").AddComponent<UILabel>();
            goal.dot = new GameObject("Dot").AddComponent<UISprite>();
            goal.mark = new GameObject("Mark").AddComponent<UISprite>();
            goal.label.transform.parent = goal.dot.transform.parent = goal.mark.transform.parent = go.transform;
            container.goals[i] = goal;
        }
        container.hideAll();
        return container;
    }

    [Fact]
    public void GoalsCountToTheirTotalAndCheckOff()
    {
        EngineLoop.Reset();
        GuideGoalContainer goals = MakeGoals(2);
        goals.addGoal("moveToPoint", "Move", 3);
        goals.addGoal("kill", "Kill the boss", 1);
        goals.addGoal("extra", "No slot left", 1);
        goals.ShowAll();
        Assert.True(goals.goals[0].gameObject.activeSelf);
        Assert.False(goals.goals[1].gameObject.activeSelf);
        goals.goals[0].showAnimEnd();                       // the slot's animation event shows the next one
        Assert.True(goals.goals[1].gameObject.activeSelf);

        Assert.Equal("Move 0/3", goals.goals[0].label.text);
        Assert.Equal("Kill the boss", goals.goals[1].label.text);
        for (int i = 0; i < 4; i++)
            goals.gainGoalOnce("moveToPoint");
        goals.gainGoalOnce("unknown");
        Assert.Equal("Move 3/3", goals.goals[0].label.text);
        Assert.True(goals.goals[0].mark.gameObject.activeSelf);
        Assert.False(goals.goals[0].dot.gameObject.activeSelf);
        Assert.False(goals.goals[1].mark.gameObject.activeSelf);

        goals.hideAll();
        Assert.False(goals.hasAnyGoal());
        Assert.False(goals.goals[0].mark.gameObject.activeSelf);
        Assert.True(goals.goals[0].dot.gameObject.activeSelf);
        EngineLoop.Reset();
    }

    static void ResetAudio()
    {
        typeof(ssAudioManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(ssAudioManager).GetField("bgStatus", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, BGStatus.BGS_NONE);
    }

    static AudioSource Bgm()
    {
        return (AudioSource)typeof(ssAudioManager).GetField("BkSound", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ssAudioManager.Instance);
    }

    /// Audio job: the game ticks the manager; button sounds load from their list on reaching the menu,
    /// BGM follows the state and the on/off flags live in PlayerPrefs.
    [Fact]
    public void AudioPlaysBgmByStateAndButtonSoundsAndKeepsItsFlags()
    {
        EngineLoop.Reset();
        ResetAudio();
        new GameObject("GameWorld").AddComponent<ssGame>();
        Application.LoadLevel("MenuScene");
        EngineLoop.Frames(8);
        AudioSource click = ssAudioManager.PlayButtonSfx(BtnEffectType.eBET_Click);
        Assert.Equal("Button_Click", click.clip.name);
        Assert.Null(ssAudioManager.PlayButtonSfx((BtnEffectType)5));

        ssAudioManager.PlayBGM(BGStatus.BGS_MENU, true);
        EngineLoop.Frames(4);
        Assert.Equal("BGM_menu", Bgm().clip.name);
        Assert.True(Bgm().isPlaying);

        ssAudioManager.Instance.EnableBGM = false;
        EngineLoop.Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("EnableBGM", 1));
        Assert.True(Bgm() == null);
        ssAudioManager.PlayBGM(BGStatus.BGS_GAME_LEVEL, true);
        EngineLoop.Frames(4);
        Assert.True(Bgm() == null);
        ssAudioManager.Instance.EnableBGM = true;
        EngineLoop.Frames(4);
        Assert.Equal("BGM_level", Bgm().clip.name);

        ssAudioManager.Instance.EnableSfx = false;
        Assert.Null(ssAudioManager.PlayButtonSfx(BtnEffectType.eBET_Click));
        Assert.Equal(0, PlayerPrefs.GetInt("EnableSFX", 1));
        EngineLoop.Reset();
        ResetAudio();
    }

    /// The SFX pool gives each sound a free slot and plays nothing once all 20 are busy.
    [Fact]
    public void SfxPoolHasTwentySlots()
    {
        EngineLoop.Reset();
        ResetAudio();
        AudioClip clip = new AudioClip { name = "long", length = 10f };
        for (int i = 0; i < 20; i++)
            Assert.NotNull(ssAudioManager.PlaySfx(clip));
        Assert.Null(ssAudioManager.PlaySfx(clip));
        ssAudioManager.StopAllSoundSfx();
        Assert.NotNull(ssAudioManager.PlaySfx(clip));
        EngineLoop.Reset();
        ResetAudio();
    }
}
