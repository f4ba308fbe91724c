/*
 * RecoverBuffer that differs only by reporting the EBT_HERO_RECOVER type.
 */
using UnityEngine;

// 英雄恢复buffer
public class HeroRecoverBuffer : RecoverBuffer
{
    public HeroRecoverBuffer()
    {
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_HERO_RECOVER; }
    }
}
