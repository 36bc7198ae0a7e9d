/*
 * Runs the main menu: it starts Heyzap ads, shows a top banner and, on first entry, fades a splash
 * image for two seconds before hiding it and spawning a copy of Mainmenu. The static IsgameStarted
 * flag outlives scene loads, so on later visits the splash is skipped and the menu copy is spawned
 * at once. Buttons play a click sound, then load scenes, open store pages, or show and answer a
 * quit dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;

public class MainMenuScene : MonoBehaviour {

				public GameObject Play;
				public GameObject Exit;	
			
		
				public Camera ControllerCamera;
				RaycastHit hit;
				public AudioClip click;
				public GameObject ExitDialoge;
				public GameObject Yes;
				public GameObject No;
				public static bool IsgameStarted=false;

			
				bool isActive;

				public Image spriterenderer;
				public Color mainColor;
				public Color secondcolor;
				public GameObject Mainmenu;
				public GameObject MoreApps;
				void Awake()
				{
						HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
				}
				void Start()
				{
		
			
						HZBannerAd.ShowWithOptions(new HZBannerShowOptions{Position = "top"});
						mainColor = new Color(1.0f,1.0f,1.0f);
						secondcolor = new Color (1.0f,1.0f,1.0f,0.6f);
						if (!IsgameStarted) {
								Invoke ("SetMainMenu", 2);
 
						}
						if (IsgameStarted) {

								spriterenderer.gameObject.SetActive (false);
								SetRefrences ();
						}

						HZVideoAd.Fetch ();
				}
			
				void Update () {

						// This check runs every frame, so a fetched video ad is shown as soon as
						// it becomes available.
						if (HZVideoAd.IsAvailable ()) { 
								HZVideoAd.Show ();
						} 
						if (!IsgameStarted) {
								// PingPong over Time.time * 0.5 goes from 0 to 1 and back every 4
								// seconds, fading the alpha between 1 and 0.6.
								spriterenderer.material.color = Color.Lerp (mainColor, secondcolor, Mathf.PingPong (Time.time * 0.5f, 1.0f));
						}
				}

				public void MoreAppsLink()
				{
						GetComponent<AudioSource>().PlayOneShot (click);
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
						Debug.Log ("Called");
				}


				public void Playbutton()
				{
						GetComponent<AudioSource> ().PlayOneShot (click);
						Application.LoadLevel (1);
				}

				public void Exitbutton()
				{
            
						ExitDialoge.SetActive (true); 
						isActive = true;
						GetComponent<AudioSource> ().PlayOneShot (click);
	
				}

				public void Onyesclick()
				{
						GetComponent<AudioSource>().PlayOneShot (click);
						Application.Quit ();
				}

				public void On_noClick()
				{
						isActive = false;
						GetComponent<AudioSource>().PlayOneShot (click);
						ExitDialoge.SetActive (false);
				}
				public void Button_Rateus()
				{
						GetComponent<AudioSource>().PlayOneShot (click);
						Application.OpenURL ("market://details?id=com.example.garbage.truck.simulator");
				}

				void SetRefrences()
				{	
						// Spawns an active copy of Mainmenu at the original's position and
						// rotation; the Mainmenu object itself is not changed.
						GameObject item = (GameObject)Instantiate (Mainmenu, Mainmenu.transform.position, Mainmenu.transform.rotation);
						item.SetActive (true);
			
				}
				void SetMainMenu()
				{
						IsgameStarted = true;
						spriterenderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
						spriterenderer.gameObject.SetActive (false);
						SetRefrences ();
		
				} 
}
