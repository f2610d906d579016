/*
 * Opens a store page in the browser when ReklamOyun is called.
 */
using UnityEngine;

public class Reklam : MonoBehaviour
{
    public Reklam()
    {
        
    }

    public  void ReklamOyun()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Cyratra.CrazyHorse");
    }
    
}
