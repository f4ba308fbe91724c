/// <summary>
/// Base of the game's managers: one lazily created instance, reached as X.Instance or Singleton&lt;X&gt;.Instance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T s_Instance;

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new T();
            return s_Instance;
        }
    }
}
