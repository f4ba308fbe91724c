using System.Collections.Generic;

/// <summary>
/// The game's event bus: one handler per event id, called at once when the event is pushed.
/// </summary>
public class GMEventSystem : Singleton<GMEventSystem>
{
    Dictionary<GAME_EVENT_ID, TDEventDelegate> handlers = new Dictionary<GAME_EVENT_ID, TDEventDelegate>();

    /// <summary>Sets the handler of the event, replacing the one registered before.</summary>
    public void RegisterEventHandle(GAME_EVENT_ID id, TDEventDelegate handler)
    {
        handlers[id] = handler;
    }

    public void UnregisterEventHandle(GAME_EVENT_ID id)
    {
        handlers.Remove(id);
    }

    public void PushEvent(GAME_EVENT_ID id)
    {
        PushEvent(id, null);
    }

    public void PushEvent<T>(GAME_EVENT_ID id) where T : EventParam, new()
    {
        PushEvent(id, new T());
    }

    /// <summary>Runs the event's handler, if any, with param.</summary>
    public void PushEvent(GAME_EVENT_ID id, EventParam param)
    {
        TDEventDelegate handler;
        if (handlers.TryGetValue(id, out handler) && handler != null)
            handler(param);
    }

    /// <summary>
    /// Drops the handlers of objects that the scene load destroyed, so no event reaches them.
    /// </summary>
    public void UnregisterAllAfterLoading()
    {
        List<GAME_EVENT_ID> gone = new List<GAME_EVENT_ID>();
        foreach (KeyValuePair<GAME_EVENT_ID, TDEventDelegate> pair in handlers)
        {
            UnityEngine.Object target = pair.Value.Target as UnityEngine.Object;
            if (pair.Value.Target is UnityEngine.Object && target == null)
                gone.Add(pair.Key);
        }
        foreach (GAME_EVENT_ID id in gone)
            handlers.Remove(id);
    }
}
