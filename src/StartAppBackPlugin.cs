using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update ()
    {
	    if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Quits only when the SDK returns false, so the SDK can take the back key first.
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
            {
                exit();  
            }
        }
	}


    void exit()
    {
        Application.Quit();
    }

}
