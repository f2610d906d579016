using UnityEngine;

/// <summary>
/// The coins and the mountain map's unlock flag (1 once bought), shared by the menu and the maps.
/// </summary>
public class LoadLevel : MonoBehaviour
{
    public static int para;
    public static int KilitInt;
}
