// Stand-in for Stan's Android Native: SA_Singleton<T> (found in the scene or made on first use, kept across loads)
// and SA.Common.Models.Result.
using UnityEngine;

public abstract class SA_Singleton<T> : UnionAssets.FLE.EventDispatcher where T : MonoBehaviour
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    _instance = go.AddComponent<T>();
                    DontDestroyOnLoad(go);
                }
            }
            return _instance;
        }
    }
}

namespace SA.Common.Models
{
    public class Result
    {
    }
}
