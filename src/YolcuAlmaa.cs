/*
 * Runs a bus-passenger mission: while the bus stays in a tagged stop trigger at a speed of 1 or
 * less, it adds or removes passengers, hides that stop's objects and, at drop-off stops, awards
 * money. Drop-offs for routes 1 to 3 count only after the matching pickup flag is set. Money lives
 * in the static LoadLevel.para, is loaded from the PlayerPrefs key "para" in Start, saved after
 * each reward and drawn to the UI every frame. Button handlers resume time, load scenes or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;

public class YolcuAlmaa : MonoBehaviour {

	public int otobustekiYolcu;
	public GameObject gorevbitti1;
	public GameObject gorevbitti2;
	public GameObject gorevbitti3;
	public GameObject yolcular1;
	public GameObject yolcular2;
	public GameObject yolcular3;
	public GameObject yolcular4;
	public GameObject birakilanYolcular1;
	public GameObject birakilanYolcular2;
	public GameObject birakilanYolcular3;
	public GameObject AlinanDurak1;
	public GameObject AlinanDurak2;
	public GameObject AlinanDurak3;
	public GameObject AlinanDurak4;
	public GameObject BirakilanDurak1;
	public GameObject BirakilanDurak2;
	public GameObject BirakilanDurak3;
	public Text yolcuSayisi;
	public Text paramiz;

	public bool yolcularAlindi1;
	public bool yolcularAlindi2;
	public bool yolcularAlindi3;
	// Use this for initialization
	void Start () {

		LoadLevel.para = PlayerPrefs.GetInt ("para");
		gorevbitti1.gameObject.SetActive (false);
		gorevbitti2.gameObject.SetActive (false);
		gorevbitti3.gameObject.SetActive (false);
		// Preloads an ad so the first showAd call has one ready.
		StartApp.StartAppWrapper.loadAd ();
	}

	// Update is called once per frame
	void Update () {


		paramiz.text = "Money : " +LoadLevel.para + "$";
		yolcuSayisi.text = "Passenger : " + otobustekiYolcu.ToString ();
	}

	void OnTriggerStay(Collider temas)
	{
		
		// Pickup needs the bus nearly stopped (Speed 1 or less); route 1 adds 12 passengers and
		// sets the flag that unlocks its drop-off.
		if (CarControllerV2.Speed <= 1 && temas.gameObject.tag == "AlınanDurak1") {
			
			otobustekiYolcu += 12;

			yolcular1.gameObject.SetActive (false);
			AlinanDurak1.gameObject.SetActive (false);

			yolcularAlindi1 = true;
		}
		// Drop-off removes 6, so 12 becomes 6; it adds 1000 and saves at once, then timeScale 0
		// pauses the game behind the mission panel until OyunaDevam or Map1Tamamlandi set it back
		// to 1.
		if (yolcularAlindi1 && CarControllerV2.Speed <= 1 && temas.gameObject.tag == "BırakılanDurak1") {
			
			otobustekiYolcu -= 6;

			birakilanYolcular1.gameObject.SetActive (true);
			gorevbitti1.gameObject.SetActive (true);

			LoadLevel.para += 1000;
			PlayerPrefs.SetInt ("para", LoadLevel.para);
			Time.timeScale = 0f;
			BirakilanDurak1.gameObject.SetActive (false);
		}
		if (CarControllerV2.Speed <= 1 && temas.gameObject.tag == "AlınanDurak2") {
			AlinanDurak2.gameObject.SetActive (false);
			otobustekiYolcu += 10;
			yolcular2.gameObject.SetActive (false);
			yolcularAlindi2 = true;
		}
		if (yolcularAlindi2 && CarControllerV2.Speed <= 1 && temas.gameObject.tag == "BırakılanDurak2") {
			otobustekiYolcu -= 10;
			Time.timeScale = 0f;

			birakilanYolcular2.gameObject.SetActive (true);
			gorevbitti2.gameObject.SetActive (true);
			LoadLevel.para += 1500;
			PlayerPrefs.SetInt ("para", LoadLevel.para);
			BirakilanDurak2.gameObject.SetActive (false);

			// Shows the loaded ad, then loads the next one.
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();

		}
		if (temas.gameObject.tag == "AlınanDurak3" && CarControllerV2.Speed <= 1) {
			otobustekiYolcu += 5;
			yolcular3.gameObject.SetActive (false);
			AlinanDurak3.gameObject.SetActive (false);
			yolcularAlindi3 = true;
		}
		// Adds 8 passengers; no pickup flag is set for this stop.
		if(temas.gameObject.tag == "AlınanDurak4" && CarControllerV2.Speed <= 1)
		{
			otobustekiYolcu += 8;
			yolcular4.gameObject.SetActive (false);
			AlinanDurak4.gameObject.SetActive (false);
		}
		// Removes 14 passengers and awards 2500, saved straight to PlayerPrefs.
		if (yolcularAlindi3 && temas.gameObject.tag == "BırakılanDurak3" && CarControllerV2.Speed <= 1) {
			otobustekiYolcu -= 14;
			birakilanYolcular3.gameObject.SetActive (true);
			gorevbitti3.gameObject.SetActive (true);
			LoadLevel.para += 2500;
			PlayerPrefs.SetInt ("para", LoadLevel.para);
			BirakilanDurak3.gameObject.SetActive (false);

			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
		}


	}
	public void OyunaDevam()
	{
		gorevbitti1.gameObject.SetActive (false);
		gorevbitti2.gameObject.SetActive (false);
		// Restores normal time after the pause set by a drop-off.
		Time.timeScale = 1f;
	}
	public void Map1Tamamlandi()
	{
		// timeScale is global and survives scene loads, so it is reset before leaving.
		Time.timeScale = 1f;
		Application.LoadLevel ("Menu");
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
	}
	public void GeriDon()
	{
		Application.LoadLevel ("Menu");
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
	}
	public void Exit()
	{
		Application.Quit ();
	}
	public void Restart()
	{
		Application.LoadLevel ("Map1");
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
	}

}
