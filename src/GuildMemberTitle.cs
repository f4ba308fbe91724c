using UnityEngine;

/// <summary>
/// Header of one title group in the guild roster: the title name and how many members hold it.
/// Tapping it toggles the group (the listener is given by GuildMNGConManage).
/// </summary>
public class GuildMemberTitle : MonoBehaviour
{
    public UILabel labelCount;

    private int count;

    public void AddEvent(UIEventListener.VoidDelegate onClick)
    {
        UIEventListener.Get(gameObject).onClick = onClick;
    }

    public void Reset()
    {
        count = 0;
        labelCount.text = count.ToString();
    }

    public void AddMember(GUILD_MEMBER_INFO info)
    {
        count++;
        labelCount.text = count.ToString();
    }
}
