/*
 * Restores the saved unlock flag and coins into static LoadLevel fields at start, shows the lock
 * overlay each frame until the flag is 1, and lets DagKilidi buy the unlock for 7500 coins, save
 * it and load Map1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class DagKilit : MonoBehaviour {
    public GameObject DagSecimi;
    public GameObject Kilit;
    public int MapAlindi;
    public GameObject Loading;


	// Use this for initialization
	void Start () {
        MapAlindi = PlayerPrefs.GetInt("MapAlindi");
        LoadLevel.KilitInt = PlayerPrefs.GetInt("KilitInt");
        LoadLevel.para = PlayerPrefs.GetInt("para");
    }

    // Update is called once per frame
    void Update () {
        // Shown first every frame, so the overlay reappears whenever KilitInt is not 1.
        Kilit.gameObject.SetActive(true);
        if(LoadLevel.KilitInt==1)
        {
            Kilit.gameObject.SetActive(false);
            PlayerPrefs.SetInt("KilitInt", LoadLevel.KilitInt);
        }
    }

    public void DagKilidi()
    {
        if(LoadLevel.para<7500)
        {
            Kilit.gameObject.SetActive(true);
            LoadLevel.para = LoadLevel.para;
        }
        else
        {
            Kilit.gameObject.SetActive(false);
            // Example: 9000 coins leave 1500, saved below so the purchase survives a restart.
            LoadLevel.para -= 7500;
            LoadLevel.KilitInt = 1;
            PlayerPrefs.SetInt("KilitInt", LoadLevel.KilitInt);
            MapAlindi = 1;
            PlayerPrefs.SetInt("MapAlindi", MapAlindi);
            PlayerPrefs.SetInt("para", LoadLevel.para);
            Loading.gameObject.SetActive(true);
            Application.LoadLevel("Map1");
        }
        // When already unlocked, Map1 loads without charging.
        if(LoadLevel.KilitInt==1)
        {
            Kilit.gameObject.SetActive(false);
            Application.LoadLevel("Map1");
        }
    }
}
