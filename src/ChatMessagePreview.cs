using UnityEngine;

/// <summary>
/// The chat preview line of the world map; WorldMenu moves it along with the tile info panel.
/// </summary>
public class ChatMessagePreview : MonoBehaviour
{
}
