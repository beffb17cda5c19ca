using UnityEngine;

public class rotator : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		// Spins one degree per frame on X and Y, so speed follows frame rate.
		transform.Rotate(1, 1, 0);
	}
}
