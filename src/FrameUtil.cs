using System.Collections.Generic;

/// <summary>
/// The battle's frame driver. Each frame (ticked from ssGame.Update) it hands the queued commands to
/// ssGameWorld, runs ssGameWorld and ssBattleMgr, then every registered controller's SyncUpdate, then
/// every late controller's SyncLateUpdate, and counts the frame in Interface.GameCycle.
/// </summary>
public static class FrameUtil
{
    private static List<SyncController> syncControllers = new List<SyncController>();
    private static List<SyncController> syncLateControllers = new List<SyncController>();
    private static List<SyncController> running = new List<SyncController>();

    public static void registerSyncController(SyncController controller)
    {
        if (controller != null && !syncControllers.Contains(controller))
            syncControllers.Add(controller);
    }

    public static void unregisterSyncController(SyncController controller)
    {
        syncControllers.Remove(controller);
    }

    public static void registerSyncLateController(SyncController controller)
    {
        if (controller != null && !syncLateControllers.Contains(controller))
            syncLateControllers.Add(controller);
    }

    public static void unregisterSyncLateController(SyncController controller)
    {
        syncLateControllers.Remove(controller);
    }

    public static int ControllerCount
    {
        get { return syncControllers.Count; }
    }

    /// <summary>
    /// Runs one logic frame; nothing runs while the game is paused or not running.
    /// </summary>
    public static void Update()
    {
        if (!Interface.GameRunning || Interface.GamePaused)
            return;

        Interface.GameCycle++;
        ssGameWorld world = ssGameWorld.Instance;
        if (world != null)
        {
            Commands.Dispatch(world);
            world.SyncUpdate();
            // The battle clock is made on the battle's first frame.
            if (ssBattleMgr.HasInstance || Singleton<BattleManager>.Instance.InBattle)
                ssBattleMgr.Instance.SyncUpdate();
        }

        Run(syncControllers, false);
        Run(syncLateControllers, true);
    }

    // A controller may register or unregister others while it runs, so a copy is walked; destroyed
    // ones are dropped.
    private static void Run(List<SyncController> list, bool late)
    {
        running.Clear();
        running.AddRange(list);
        foreach (SyncController controller in running)
        {
            if (controller == null)
            {
                list.Remove(controller);
                continue;
            }
            if (late)
                controller.SyncLateUpdate();
            else
                controller.SyncUpdate();
        }
    }

    /// <summary>
    /// Forgets every controller (a new scene starts with none).
    /// </summary>
    public static void Clear()
    {
        syncControllers.Clear();
        syncLateControllers.Clear();
    }
}
