/*
 * Hides the lock image once level 2 counts as open. The "level2Unlocked" flag is re-read each
 * frame, but the high score is read only in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level2UnlockGraphic : MonoBehaviour {
	public int level2Unlocked;
	public Image unlockImage;
	public int highscore;
	void Awake(){
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		highscore = PlayerPrefs.GetInt ("HighScore");
	}
	void Start () {
		
	}
	
	void Update () {
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		// The high score must be 100 or more, since 100 > 99 passes and 99 does not.
		if (level2Unlocked == 1 || highscore > 99) { // lock image hidden once level 2 is open
			unlockImage.enabled = false;
		} 
		else {
			unlockImage.enabled = true;
		}
	}
}
