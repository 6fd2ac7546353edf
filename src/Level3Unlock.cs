/*
 * Makes the level 3 button interactable when the level 2 high score (read once in Awake) is over
 * 99 or the saved flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3Unlock : MonoBehaviour {
	public int L2HighScore;
	public int level3Unlocked;
	public Button level3;
	void Awake(){
		L2HighScore = PlayerPrefs.GetInt ("L2HighScore");
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
	}
	void Start () {
		
	}
	
	void Update () {
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		if (L2HighScore > 99 || level3Unlocked == 1) { // finishing level 2 or buying level 3 opens it
			level3.interactable = true;
			level3Unlocked = 1;
			// Saving the flag makes a score-based unlock persist, so later sessions open the level
			// without re-checking the score.
			PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);
		}
	}
}
