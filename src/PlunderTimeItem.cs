using UnityEngine;

/// <summary>
/// The HUD row of one marching team (its PlunderLine).
/// </summary>
public class PlunderTimeItem : MonoBehaviour
{
    public PlunderLine line;
}
