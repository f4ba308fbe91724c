using UnityEngine;

/// <summary>
/// The game's root object, on the GameWorld object that lives for the whole run: it creates the game's
/// services at start and ticks them every frame.
/// </summary>
public class ssGame : MonoBehaviour
{
    public static ssGame Instance;

    /// <summary>The camera of the UI root.</summary>
    public static Camera UICamera;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        Interface.GameRunning = true;
    }

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>A scene load through the Loading scene has finished: drop what the old scene used.</summary>
    public void OnLoadingComplete()
    {
        Resources.UnloadUnusedAssets();
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
