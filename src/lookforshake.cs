using UnityEngine;

public class lookforshake : MonoBehaviour
{

    // Use this for initialization
    void OnEnable()
    {
        // Toggles rather than sets, so each enable flips the flag.
        Singleton<GameManager>.I.lookforshake = !Singleton<GameManager>.I.lookforshake;
    }
}
