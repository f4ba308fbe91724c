using UnityEngine;

/// <summary>
/// The store screen (not in this code base; it stays a blank placeholder). The buy popup finds it
/// on the open store popup after a purchase.
/// </summary>
public class UIStore : MonoBehaviour
{
}
