/// <summary>
/// Event payload for a task claim and its reward: daily-side or main-side, and the task id in the
/// task screen's id space (daily 1..64, month cards 9000+, activity points 10000+, main ids).
/// </summary>
public class EventTaskParam : EventParam
{
    public bool isDaily;
    public int taskID;

    public EventTaskParam(bool isDaily, int taskID)
    {
        this.isDaily = isDaily;
        this.taskID = taskID;
    }
}
