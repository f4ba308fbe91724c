/*
 * Shows a rendered preview of the world boss inside the popup and, on click, fetches guild boss
 * data before switching screens. Start builds the preview once: a camera draws the instantiated
 * boss prefab into a render texture, and a UI texture displays it. OnClick sends a boss-info
 * request and shows a network loading overlay. The static reply handler removes the overlay and,
 * on a successful GCWorldBossInfo reply, stores the data in the player profile, dismisses the
 * current menu and opens the guild boss info popup.
 */
using UnityEngine;

public class GuildActivityPopup : PopupBase {

    public UITexture bossTex;
    public Camera bossCamera;
    public GameObject pivot;

    private RenderTexture bossRenderTexture;
    private GameObject bossObj;

    public GuildActivityPopup() : base(PopupTypes.ePT_GuildActivity)
    {
    }

    void Start()
    {
        ShowBoss();
    }

    private void ShowBoss()
    {
        // The camera renders into this 242x272 texture with a 24-bit depth buffer. The camera is
        // targeted before the prefab loads, so a missing prefab leaves bossTex unassigned.
        bossRenderTexture = new RenderTexture(242, 272, 24);
        bossCamera.targetTexture = bossRenderTexture;
        GameObject prefab = Resources.Load<GameObject>("Objects/WorldBossPreview/WorldBoss");
        if (prefab != null)
        {
            bossObj = Instantiate(prefab) as GameObject;

            PreviewHeroAnimationPlayer script = bossObj.GetComponent<PreviewHeroAnimationPlayer>();
            if (script != null)
            {
                // The prefab's animation player, when present, is disabled on this copy.
                script.enabled = false;
            }

            bossObj.transform.name = "WorldBoss";
            bossObj.transform.parent = pivot.transform;
            bossObj.transform.localPosition = new Vector3(0, 0, 0);
            bossObj.transform.localRotation = new Quaternion(0, 0, 0, 1);
            bossObj.transform.localScale = Vector3.one;
            bossTex.mainTexture = bossRenderTexture;
        }
    }

    public void OnClick()
    {
        AskGuildBossInfo();
    }

    private void AskGuildBossInfo()
    {
        //向服务器请求boss数据
        CGAskBossInfo reqAskBossInfo = new CGAskBossInfo();
        // The request asks for boss type 1, and the reply goes to the static handler below.
        reqAskBossInfo.SetBossType(1);
        NetManager.GetMe().SendCSPacket(reqAskBossInfo, GameResponseAskGuildBossInfo);

        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    //回应boss信息请求包
    private static void GameResponseAskGuildBossInfo(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCWorldBossInfo rspBossInfo = msg as GCWorldBossInfo;
            if (rspBossInfo != null)
            {
                GuildBossInfo guildBossInfo = Singleton<PlayerProfile>.Instance.GetGuildBossInfo();
                guildBossInfo.Init(rspBossInfo);

                // The profile's boss info is filled before the screen changes, so the boss info
                // popup opens with the new data.
                MainMenu_Second.Instance.SendMessage("OutroMenu");
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildBossInfo);
            }
        }
    }
}
