using System.Text;
using UnityEngine;

/// <summary>
/// The bag screen (not in this code base; it stays a blank placeholder). Other screens use its
/// text of an equipment's bonuses: one "name +value" line for each main attribute the equipment
/// row gives.
/// </summary>
public class UIBag : MonoBehaviour
{
    public static string getEquipProperty(RESINFO.ItemData item)
    {
        RESINFO.EquipData equip = Singleton<ProfileHelper>.Instance.getEquipData(item.iID);
        if (equip == null)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        AddLine(sb, "HERO_ATTRIB_STR", equip.iStr);
        AddLine(sb, "HERO_ATTRIB_DEX", equip.iDex);
        AddLine(sb, "HERO_ATTRIB_WIT", equip.iWit);
        AddLine(sb, "HERO_ATTRIB_HP", equip.iHp);
        AddLine(sb, "HERO_ATTRIB_PATK", equip.iPhysiAtt);
        AddLine(sb, "HERO_ATTRIB_PDEF", equip.iPhysiArmor);
        AddLine(sb, "HERO_ATTRIB_MATK", equip.iMagicPower);
        AddLine(sb, "HERO_ATTRIB_MDEF", equip.iMagicRes);
        return sb.ToString();
    }

    private static void AddLine(StringBuilder sb, string key, int value)
    {
        if (value != 0)
        {
            if (sb.Length > 0)
            {
                sb.Append('\n');
            }
            sb.Append(Localization.Get(key)).Append(" +").Append(value);
        }
    }
}
