/*
 * Shows an interstitial ad, sets the saved "levels" count to 1 when it is absent, and shows the
 * lock overlay of every level at or past that count. Selecting an unlocked level shows Loading and
 * loads that level's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour {
		private int CurrentlevelNumber;
		private int unlocklevel;
		public Transform[] locks;
		public GameObject Loading;
		public AudioClip Click;
		public Transform garbagerpanel;
		public Transform levelpanel;
		void Start()
		{
				Heyzap.HZInterstitialAd.Show ();

				if (PlayerPrefs.GetInt ("levels", 0) == 0) {
						PlayerPrefs.SetInt ("levels", 1);
				}
				unlocklevel = PlayerPrefs.GetInt ("levels");
				SetLock ();
				print (unlocklevel);
		}

		public void Select(int level)
		{
				GetComponent<AudioSource>().PlayOneShot (Click);
				// Levels are zero-based and their scenes start at index 3: with levels = 2, only
				// levels 0 and 1 load (scenes 3 and 4).
				if (level < unlocklevel) {
						PlayerPrefs.Save ();
						Loading.SetActive (true);
						Application.LoadLevel (level + 3);
				}

		}
		public void Back()
		{
				GetComponent<AudioSource>().PlayOneShot (Click);
				Application.LoadLevel (0);
		}
		public void SetLock()
		{
				for (int i = unlocklevel; i < locks.Length; i++) {
						locks [i].gameObject.SetActive (true);
				}
		}

		public void Garbage_click()
		{
				garbagerpanel.gameObject.SetActive (false);
				levelpanel.gameObject.SetActive (true);
		}
}
