/*
 * Makes the level 2 button interactable when the saved "HighScore" (read once in Awake) is over 99
 * or the saved flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlock : MonoBehaviour {
	public int HighScore;
	public int level2Unlocked;
	public Button level2;
	void Awake(){
		HighScore = PlayerPrefs.GetInt ("HighScore");
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
	}
	void Start () {
		
	}
	
	void Update () {
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		if (HighScore > 99 || level2Unlocked == 1) { // finishing level 1 or buying level 2 opens it
			level2.interactable = true;
			level2Unlocked = 1;
			// Saving the flag makes a score-based unlock persist, so later sessions open the level
			// without re-checking the score.
			PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
		}
	}
}
