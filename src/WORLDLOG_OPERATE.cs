/// <summary>
/// What CGWorldlogOperate asks of the world logs (its flag): mark read, pick up the rewards,
/// delete; 6 toggles the lock.
/// </summary>
public enum WORLDLOG_OPERATE
{
    READ = 1,
    GET = 2,
    DELETE = 3,
}
