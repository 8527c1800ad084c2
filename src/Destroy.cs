/*
 * Removes its own GameObject four seconds after Start.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 4);
    }
    void Update()
    {

    }

}
