using UnityEngine;

public class MapPlayerPointer : MonoBehaviour {
		public Transform target;
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {

				// Height stays fixed, so the marker tracks the target only across the ground
				// plane.
				transform.position = new Vector3 (target.position.x, transform.position.y, target.position.z);

		}
}
