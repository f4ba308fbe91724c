/// <summary>
/// A reference to an engine object that reads as invalid once the object is destroyed.
/// </summary>
public class ssWeakRef<T> where T : UnityEngine.Object
{
    private T target;

    public ssWeakRef(T obj)
    {
        target = obj;
    }

    public bool IsValid
    {
        get { return target != null; }
    }

    public T Target
    {
        get { return IsValid ? target : null; }
        set { target = value; }
    }
}
