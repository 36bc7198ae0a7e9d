using UnityEngine;

public class Rotate : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
				
				// The step is per frame, not scaled by time, so the spin speed changes with frame
				// rate.
				transform.Rotate (0, 0.3f, 0);		
		}
}
