// The guided first guild-map scene's contents (what its scene file holds, no art): the map picture with
// its two pans, one dialogue line per step, the walking avatar with its line and time label, the
// castle with its tap-scale and its tip, which takes the castle's tap (so none before the tip shows), the
// white and black fades; each tween calls its finished handler.
using UnityEngine;

class GuildFirstScene : MonoBehaviour
{
    void Awake()
    {
        GuildFirstSceneController c = gameObject.AddComponent<GuildFirstSceneController>();
        c.objTexture = Child("MapTexture", true);
        TweenPosition pan1 = Tween<TweenPosition>(c.objTexture, c.OnFinishTweenPos1);
        pan1.to = new Vector3(-400f, 0f, 0f);
        TweenPosition pan2 = Tween<TweenPosition>(c.objTexture, c.OnFinishTweenPos2);
        pan2.from = pan1.to;
        pan2.to = new Vector3(-400f, -300f, 0f);
        c.dialogueListStep1 = new[] { new Dialogue { context = "GUILD_FIRST_SCENE_TALK_1" } };
        c.dialogueListStep2 = new[] { new Dialogue { context = "GUILD_FIRST_SCENE_TALK_2" } };
        c.dialogueListStep3 = new[] { new Dialogue { context = "GUILD_FIRST_SCENE_TALK_3" } };
        c.objAvatar = Child("Avatar", false);
        Tween<TweenPosition>(c.objAvatar, c.OnFinishAvatarTweenPos).to = new Vector3(300f, 0f, 0f);
        c.widgetLine = Child("Line", false).AddComponent<UISprite>();
        c.lblLineTime = Child("LineTime", true).AddComponent<UILabel>();
        c.objTipHitCastle = Child("TipHitCastle", false);
        GameObject castle = Child("Castle", true);
        c.objTipHitCastle.AddComponent<UIButton>().onClick.Add(new EventDelegate(c.OnClickCastle));
        c.tweenScale = Tween<TweenScale>(castle, c.OnTweenScaleFinish);
        c.whiteAnimComp = Child("White", false).AddComponent<Animation>();
        c.blackAnimComp = Child("Black", false).AddComponent<Animation>();
        c.objEffect = Child("Effect", true);
    }

    GameObject Child(string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = transform;
        go.SetActive(active);
        return go;
    }

    static T Tween<T>(GameObject go, EventDelegate.Callback onFinished) where T : UITweener
    {
        T tween = go.AddComponent<T>();
        tween.enabled = false;
        tween.onFinished.Add(new EventDelegate(onFinished));
        return tween;
    }
}
