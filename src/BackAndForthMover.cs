/*
 * Slides the object along world z between its start and a point limit units ahead, easing toward
 * the current target each physics step; changeDir swaps the target every howLong seconds. A
 * trigger on layer 9 copies that collider's x velocity.
 */
using UnityEngine;

public class BackAndForthMover : MonoBehaviour {

	private float direction;
	public float limit = 10;

	public float speed = 0.5f;
	public int howLong = 3;
	private Vector3 target;
	private Vector3 originalPos;

	// Use this for initialization
	void Start () {
	
		originalPos = transform.position;
		target = originalPos + limit * new Vector3(0,0,1);
		direction = 1;
		InvokeRepeating("changeDir", howLong, howLong);
	}
		
	public void changeDir() {
		// A direction of 1 means heading out to the far point, and 2 means heading back to the
		// start.
		if (direction == 1) {
			target = originalPos;
			direction = 2;
		} else if (direction == 2 ) {
			target = originalPos + limit * new Vector3(0,0,1);
			direction = 1;
		}
	}
	
	void FixedUpdate () {
		
		// Each step covers a fraction of the remaining distance, so motion slows as it nears the
		// target.
		transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 2);
	}
	
	void OnTriggerEnter(Collider other) {

		if (other.gameObject.layer == 9) {
			audio.Play();
			Vector3 temp = rigidbody.velocity;
			temp.x = other.gameObject.rigidbody.velocity.x;
			rigidbody.velocity = temp;
		}

	}


}
