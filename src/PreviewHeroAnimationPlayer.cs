using UnityEngine;

/// <summary>
/// Plays a preview model's idle animations; GuildActivityPopup turns it off on the boss model.
/// </summary>
public class PreviewHeroAnimationPlayer : MonoBehaviour
{
}
