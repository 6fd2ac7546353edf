/*
 * Loads the scene at build index 1 on the first frame after an object named "player" enters this
 * 2D trigger. Leaving the trigger first clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {
	bool playerInZone;
	public string levelToLoad;
	void Start () {
		playerInZone = false;
	}
	
	void Update () {
		if (playerInZone) {
			SceneManager.LoadScene (1);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "player") {
			playerInZone = true;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.name == "player") {
			playerInZone = false;
		}
	}
}
