/*
 * Maps the mouse's vertical screen position to z each frame: originalPos.z plus 0.1 per pixel,
 * minus 30, clamped to -604..-590.
 */
using UnityEngine;

public class mousey : MonoBehaviour {
	
	private Vector3 originalPos;
	private float tryPos;
	public gameController gameCont;
	
	void Start () {
		originalPos = transform.position;
	}
	
	void Update () {
		tryPos = originalPos.z + Input.mousePosition.y * .1f - 30;
		Vector3 pos = transform.position;
		if (tryPos > -590 ) {
			pos.z = -590;
		} else if (tryPos < -604) {
			pos.z = -604;
		} else {
			pos.z = tryPos;
		}
		transform.position = pos;
	}
}
