/// <summary>
/// Lazily creates one shared T on the first Instance read; DestroySingleton clears it, so the next
/// read builds a new one.
/// </summary>
public abstract class Singleton<T> where T : new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
    
    protected void DestroySingleton()
    {
        instance = default(T);
    }
}
