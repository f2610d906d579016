using UnityEngine;

/// <summary>
/// The bus's controller: keeps the bus's speed where the mission scripts read it before a stop counts.
/// </summary>
public class CarControllerV2 : MonoBehaviour
{
    public static float Speed;

    // Update is called once per frame
    void Update()
    {
        Speed = GetComponent<Rigidbody>().velocity.magnitude;
    }
}
