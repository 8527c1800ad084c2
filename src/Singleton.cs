using UnityEngine;

/// <summary>
/// Lazy scene singleton: the first access finds the instance in the scene and caches it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{

    private static T _instance;
    private static object _lock = new object();
    private static bool applicationIsQuitting = false;

    public static T I
    {
        get
        {
            // Once the application quits every later lookup returns null. A destroyed instance is
            // looked up again, so UnsubscribeEvent in flintSteel gets null once it is gone.
            if (applicationIsQuitting)
            {
                return null;
            }
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = (T)FindObjectOfType(typeof(T));

                    // Duplicates are only logged; the first one found is still returned.
                    if (FindObjectsOfType(typeof(T)).Length > 1)
                    {
                        Debug.LogError("[Singleton] Something went really wrong " +
                            " - there should never be more than 1 singleton!" +
                            " Reopenning the scene might fix it.");
                        return _instance;
                    }

                }

                return _instance;
            }
        }
    }




    public void OnApplicationQuit()
    {
        applicationIsQuitting = true;

    }
}
