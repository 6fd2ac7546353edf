/*
 * Makes the level 4 button interactable when the level 3 high score (read once in Awake) is over
 * 99 or the saved flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4Unlock : MonoBehaviour {
	public int L3HighScore;
	public int level4Unlocked;
	public Button level4;
	void Awake(){
		L3HighScore = PlayerPrefs.GetInt ("L3HighScore");
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
	}
	void Start () {
		
	}
	
	void Update () {
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		if (L3HighScore > 99 || level4Unlocked == 1) { // finishing level 3 or buying level 4 opens it
			level4.interactable = true;
			level4Unlocked = 1;
			// Saving the flag makes a score-based unlock persist, so later sessions open the level
			// without re-checking the score.
			PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
		}
	}
}
