using System.Collections.Generic;

/// <summary>
/// A compound recipe: the item made (equipSelfID) and the ids and counts of what it takes,
/// filled by ProfileHelper.GetCompoundInfo.
/// </summary>
public class ExchangeEquips
{
    public int equipSelfID;
    public List<int> equipId = new List<int>();
    public List<int> equipNum = new List<int>();

    public ExchangeEquips(int selfId)
    {
        equipSelfID = selfId;
    }
}
