/*
 * Runs a three-stop passenger mission that only counts while the speed from CarControllerV2 is at
 * most 1. Staying in a pickup trigger adds passengers and hides that stop. Staying in the matching
 * drop-off trigger after pickup removes passengers, shows a mission-done panel and adds money.
 * Money lives in the static LoadLevel.para; Start loads it from the PlayerPrefs key "para", and
 * each drop-off writes it back. Update refreshes the money and passenger labels every frame. The
 * public methods resume play or load scenes by name, and showAd is called on each scene change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using StartApp;

public class YolcuAlma2 : MonoBehaviour
{
    /// <summary>
    /// If the stops are served in order, this goes 15, 8, 18, 8, 13, 0.
    /// </summary>
    public int otobustekiYolcu ;
    public GameObject gorevbitti1 ;
    public GameObject gorevbitti2 ;
    public GameObject gorevbitti3 ;

    public GameObject yolcular1 ;
    public GameObject yolcular2 ;
    public GameObject yolcular3 ;

    public GameObject birakilanYolcular1 ;
    public GameObject birakilanYolcular2 ;
    public GameObject birakilanYolcular3 ;

    public GameObject AlinanDurak1 ;
    public GameObject AlinanDurak2 ;
    public GameObject AlinanDurak3 ;
    
    public GameObject BirakilanDurak1 ;
    public GameObject BirakilanDurak2 ;
    public GameObject BirakilanDurak3 ;

    public Text yolcuSayisi ;
    public Text paramiz ;

    /// <summary>
    /// Set on pickup; the matching drop-off is ignored until it is true.
    /// </summary>
    public bool yolcularAlindi1 ;
    public bool yolcularAlindi2 ;
    public bool yolcularAlindi3 ;


    void Start ()
    
    {
        // Loads saved money into the shared static field before Update first shows it.
        LoadLevel.para = PlayerPrefs.GetInt("para") ;
        
        gorevbitti1.gameObject.SetActive(false);
        gorevbitti2.gameObject.SetActive(false);
        gorevbitti3.gameObject.SetActive(false);
        StartAppWrapper.loadAd();
        
    }

    // Update is called once per frame
    void Update ()
    {
        paramiz.text = "Money : " + LoadLevel.para + "$";
        yolcuSayisi.text = "Passenger : " + otobustekiYolcu.ToString() ;
    }

    /// <summary>
    /// Runs on each physics step while the collider overlaps another, so a stop counts only once
    /// the vehicle has slowed to Speed 1 or less inside it.
    /// </summary>
    void OnTriggerStay(Collider temas)
    {
        if (CarControllerV2.Speed <= 1)
        {
            if (temas.gameObject.tag == "2.AlınanDurak1")
            {

                     otobustekiYolcu += 15;
                     yolcular1.gameObject.SetActive(false);
                     AlinanDurak1.gameObject.SetActive(false);
                     yolcularAlindi1 = true ;

            }
            if (yolcularAlindi1)
            {
                if (temas.gameObject.tag == "2.BırakılanDurak1")
                {

                     otobustekiYolcu -= 7;
                     birakilanYolcular1 .gameObject.SetActive(true);
                     gorevbitti1.gameObject.SetActive(true);
                     // Each drop-off adds its reward and saves the total at once, so the money
                     // survives a scene load or quit.
                     LoadLevel.para += 1000;
                     UnityEngine.PlayerPrefs.SetInt("para", LoadLevel.para);
                    // Pausing with timeScale 0 freezes play behind the panel until OyunaDevam or
                    // Map1Tamamlandi sets it back to 1.
                    Time.timeScale = 0;
                     BirakilanDurak1.gameObject.SetActive (false );
                }
            }
        }
        //-------------------------------------------------//
        if (CarControllerV2.Speed <= 1)
        {
            if (temas.gameObject.tag == "2.AlınanDurak2")
            {
                 AlinanDurak2.gameObject.SetActive(false);
                 otobustekiYolcu += 10;
                 
                 yolcular2.gameObject.SetActive(false);
                 yolcularAlindi2 = true;
            }

            if (yolcularAlindi2 && temas.gameObject.tag == "2.BırakılanDurak2")
            {
                 otobustekiYolcu -= 10;
                Time.timeScale = 0;
                 birakilanYolcular2.gameObject.SetActive(true);
                 gorevbitti2.gameObject.SetActive(true);
                 LoadLevel.para += 1500;
                 UnityEngine.PlayerPrefs.SetInt("para", LoadLevel.para);
                BirakilanDurak2.gameObject.SetActive(false);
                // Shows an ad, then loads another so one is ready for the next call.
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
            }
        }
        //-------------------------------------------------//
            if (temas.gameObject.tag == "2.AlınanDurak3" && CarControllerV2.Speed <= 1)
            {
                 otobustekiYolcu += 5;
                 yolcular3.gameObject.SetActive(false);
                AlinanDurak3.gameObject.SetActive(false);
                yolcularAlindi3 = true;
                
            }
            if (CarControllerV2.Speed <= 1)
            {
                // Unlike the first two drop-offs, this one does not change timeScale.
                if (yolcularAlindi3 && temas.gameObject.tag == "2.BırakılanDurak3")
                {

                     otobustekiYolcu -= 13;
                     birakilanYolcular3.gameObject.SetActive(true);
                     gorevbitti3.gameObject.SetActive(true);
                     LoadLevel.para += 2000;
                     UnityEngine.PlayerPrefs.SetInt("para", LoadLevel.para);
                    BirakilanDurak3.gameObject.SetActive(false);
        }
    }
}
    
    

    /// <summary>
    /// Closes the first two mission-done panels and restores normal time after a drop-off pause.
    /// </summary>
    public void OyunaDevam()
    {
        gorevbitti1.gameObject.SetActive(false);
        gorevbitti2.gameObject.SetActive(false);
        Time.timeScale = 1 ;
    }

    public void Map1Tamamlandi()
    {
        Application.LoadLevel("Menu");
        // Resetting timeScale keeps the loaded menu from starting paused.
        Time.timeScale = 1 ;
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }
    public void GeriDon()
    {
        Application.LoadLevel("Menu");
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }
    public void Exit()
    {
        Application.Quit() ;
    }
    public void Restart ()
    {
        // Reloads the scene named Map1.
        Application.LoadLevel("Map1");
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();  
    }

}
