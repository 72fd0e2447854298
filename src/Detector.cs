/*
 * Runs one race attempt by timing it, showing the vehicle chosen in saved preferences, and ending
 * the run on trigger contact. Start resets the timer and panels and reads the saved level and
 * vehicle index. Update then counts time while the run is active. OnTriggerEnter ends the run at
 * most once, through the shared aktif flag, with either a success or a failure panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Detector : MonoBehaviour
{
	public GameObject final; 
	public GameObject minimap; 
	public GameObject timeGosterge;
	public GameObject bike1;
	public GameObject bike2;
	public GameObject bike3;
	public GameObject bike4;
	public GameObject bike5;
	public GameObject yes;
	public GameObject no;
	public GameObject next;
	public float zaman;
	public Text zamantext;
	public Text finalzaman;
	public Text level;
	public Text para;
	bool aktif;
	int levelKac;
	int bikeKac;
	void Start()
	{
		final.SetActive(false);
		minimap.SetActive(true);
		timeGosterge.SetActive(true);
		zaman = 0; aktif = true;
		// PlayerPrefs.GetInt returns 0 when a key is missing, so an unset level or vehicle acts as
		// index 0.
		levelKac = PlayerPrefs.GetInt("Level");
		bikeKac = PlayerPrefs.GetInt("CurrentVehicle");
		Debug.Log("bikeKac " + bikeKac);

		// Only indices 0 to 4 change the bikes; any other value leaves them as set in the scene.
		if(bikeKac == 0)
		{
			bike1.SetActive(true);
			bike2.SetActive(false);
			bike3.SetActive(false);
			bike4.SetActive(false);
			bike5.SetActive(false);	
		}
		if(bikeKac == 1)
		{
			bike1.SetActive(false);
			bike2.SetActive(true);
			bike3.SetActive(false);
			bike4.SetActive(false);
			bike5.SetActive(false);	
		}
		if(bikeKac == 2)
		{
			bike1.SetActive(false);
			bike2.SetActive(false);
			bike3.SetActive(true);
			bike4.SetActive(false);
			bike5.SetActive(false);	
		}
		if(bikeKac == 3)
		{
			bike1.SetActive(false);
			bike2.SetActive(false);
			bike3.SetActive(false);
			bike4.SetActive(true);
			bike5.SetActive(false);	
		}
		if(bikeKac == 4)
		{
			bike1.SetActive(false);
			bike2.SetActive(false);
			bike3.SetActive(false);
			bike4.SetActive(false);
			bike5.SetActive(true);	
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// Once the run has ended, further trigger contacts are ignored.
		if(aktif == false)
		{
			return;
		}
		if(other.gameObject.tag=="Finish")
		{
			ReklamScript.InsterstitialGoster();
			// The unlocked level only grows: finishing level 3 when 5 is already unlocked keeps 5.
			PlayerPrefs.SetInt("LevelAcildi", System.Math.Max(levelKac+1, PlayerPrefs.GetInt("LevelAcildi")));
			yes.SetActive(true);
			no.SetActive(false);
			final.SetActive(true);
			minimap.SetActive(false);
			timeGosterge.SetActive(false);
			aktif = false;
			finalzaman.text = string.Empty+((int)zaman);
			level.text = string.Empty+(levelKac);
			para.text = string.Empty+((levelKac*100));

			int oyparasi =  PlayerPrefs.GetInt("GameScore");
			// The reward is the level times 100; level 4 adds 400 to the saved score.
			int parakazandim = levelKac*100;
			int yenigünc = oyparasi + parakazandim;
			PlayerPrefs.SetInt("GameScore", yenigünc);

		}
		else if(other.gameObject.tag=="Grass")
		{
			Debug.Log("Grass");
		}
		else if(other.gameObject.tag=="Street")
		{
			Debug.Log("Street");
		}
		else if(other.gameObject.tag=="ways")
		{
			Debug.Log("ways");
		}
		else
		{
			// Any tag other than the three surface tags above ends the run with the failure panel.
			ReklamScript.InsterstitialGoster();	
			Debug.Log("Neye " + other.gameObject.tag);
			yes.SetActive(false);
			no.SetActive(true);
			next.SetActive(false);
			final.SetActive(true);
			minimap.SetActive(false);
			timeGosterge.SetActive(false);
			aktif = false;
			Debug.Log("YANDIN");
		}
	}
	void Update()
	{
		if(aktif == true)
		{
			zaman=zaman+Time.deltaTime;
			// The counter shows whole seconds, truncated, so 12.9 displays as 12.
			zamantext.text=string.Empty+((int)zaman);
		}
	}
	public void Yeniden()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public void MenuDon()
	{
		Application.LoadLevel("MainMenu");
	}
}
