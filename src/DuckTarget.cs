/*
 * On any trigger not on layer 9, it scores a point, spawns explode at its position, and destroys
 * itself.
 */
using UnityEngine;

public class DuckTarget : MonoBehaviour {

	public gameController gameCont;
	public GameObject explode;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == 9) {
			return;
		}
		gameCont.scored();
		Instantiate(explode, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}

}
