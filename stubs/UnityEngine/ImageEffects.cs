// Stand-in for the camera image effects of Unity's standard assets (global classes): switched on and off, nothing drawn.
using UnityEngine;

public class BlurEffect : MonoBehaviour { }

public class GlobalFog : MonoBehaviour { }
