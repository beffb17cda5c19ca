/*
 * Tracks remaining pokes and score and draws the HUD scaled to the screen. When pokes run out,
 * endGame follows five seconds later, which stops scoring and shows a replay button that reloads
 * the current level.
 */
using UnityEngine;

public class gameController : MonoBehaviour {
	
	private int pokes;
	private int score;
	private bool gameOver;
	
	public gameController() {
		pokes = 4;
	}
	
	public void poked() {
		pokes--;
		// Only the drop to exactly zero schedules endGame, so it is scheduled once.
		if (pokes == 0) {
			Invoke("endGame", 5);
		}
	}
	
	public bool canPoke() {
		return pokes > 0;
	}
	
	public void endGame() {
		gameOver = true;
	}
	
	public void OnGUI() {
		
		// Scales a layout designed for 800x600 to the real screen; at 1600x1200, every rect
		// doubles.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/800f,Screen.height/600f,1));
		GUI.Label(new Rect(10, 50, 900, 130),
		          "AVAILABLE BACON POKES " + pokes + "  SCORE " + score);
		
		GUI.Label(new Rect(10, 10, 800, 30),
		          "INSTRUCTION: MOUSE & CLICK TO POKE ASS WITH BACON MAKE DUCK IN POCKETS");
		
		if (GUI.Button(new Rect(600, 10, 100, 30),
		          "QUIT")) {
			Application.Quit();
		}

		if (pokes <= 0) {
			GUI.Label(new Rect(300, 220, 300, 30),
			          "NO MORE DONKEY POKING PLEASE");			
		}
		
		if (gameOver) {
			GUI.Label(new Rect(240, 300, 100, 70),
			          "GAME OVER. FINAL SCORE " + score);
			if (GUI.Button(new Rect(240, 370, 100, 30),
			          "PLAY AGAIN")) {
				Application.LoadLevel(Application.loadedLevel);
			}
		}

	}
		
	
	public void scored() {
		if (!gameOver) {
			score++;
			audio.Play();
		}
	}
	
}
