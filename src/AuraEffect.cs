/*
 * Marker component whose isBuff flag tells buff markers from debuff markers.
 */
using UnityEngine;

public class AuraEffect : MonoBehaviour
{
    public bool isBuff;
}
