/*
 * Keeps the object no more than 10 units below its starting x. While pokes remain, each mouse
 * release plays a sound, pushes it toward negative x, and spends one poke.
 */
using UnityEngine;

public class firer : MonoBehaviour {

	private float originalPosX;
	public gameController gameCont;
	
	void Start () {
		originalPosX = transform.position.x;
	}
	
	void Update () {
		if (transform.position.x < originalPosX - 10) {
			Vector3 pos = transform.position;
			pos.x = originalPosX - 10;
			transform.position = pos;
		}
		if (gameCont.canPoke() == true && Input.GetMouseButtonUp(0)) {
			audio.Play();
			rigidbody.AddForce(new Vector3(-8000, 0, 0));
			gameCont.poked();
		}
	}
}
