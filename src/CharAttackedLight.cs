using UnityEngine;

/// <summary>
/// The white flash on a unit that was just hit: OnHurt lights its materials, Update fades them back.
/// </summary>
public class CharAttackedLight
{
    public const float FlashTime = 0.15f;

    private Renderer[] renderers;
    private float flashLeft;

    public void Init(Renderer[] _renderers)
    {
        renderers = _renderers;
    }

    public void OnHurt()
    {
        flashLeft = FlashTime;
        SetFlash(1f);
    }

    public void Update()
    {
        if (flashLeft <= 0f)
            return;
        flashLeft -= GameUtil.getDeltaTime();
        SetFlash(flashLeft > 0f ? flashLeft / FlashTime : 0f);
    }

    void SetFlash(float strength)
    {
        if (renderers == null)
            return;
        foreach (Renderer r in renderers)
        {
            if (r != null && r.material != null && r.material.HasProperty("_FlashStrength"))
                r.material.SetFloat("_FlashStrength", strength);
        }
    }
}
