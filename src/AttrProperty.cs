/*
 * Pairs a hero attribute type with base and bonus values; ToString prints their sum, so base 100
 * plus bonus 20 shows Attr[type][120].
 */
using RESINFO;
using PVPMsgData;
using UnityEngine;
public struct AttrProperty
{
    public HeroAttrType type;
    public float baseNum;
    public float plusNum;

    public AttrProperty(HeroAttrType t, float num1, float num2)
    {
        type = t;
        baseNum = num1;
        plusNum = num2;
    }

    public override string ToString()
    {
        return string.Format("Attr[{0}][{1}]", type.ToString(), baseNum + plusNum);
    }
}
