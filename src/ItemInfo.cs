/// <summary>An item made by an equipment crafting run; only ProductionWtihCost._produceItem (src/DataCommon.cs) names it.</summary>
public class ItemInfo
{
}
