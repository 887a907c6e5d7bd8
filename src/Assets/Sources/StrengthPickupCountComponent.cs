/*
 * A MonoBehaviour whose Start and Update bodies are empty.
 */
using UnityEngine;

public class StrengthPickupCountComponent : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
