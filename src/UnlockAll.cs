/*
 * Sets every character-purchase and level-unlock preference to 1 in one call. Awake loads the
 * current values into the fields, but Unlock overwrites them without reading them.
 */
using UnityEngine;

public class UnlockAll : MonoBehaviour {
	public int player2purchased;
	public int player3purchased;
	public int player4purchased;
	public int level2Unlocked;
	public int level3Unlocked;
	public int level4Unlocked;
	/// <summary>
	/// Other scripts treat exactly 1 as owned or open, so any other value here would leave them
	/// locked.
	/// </summary>
	int unlocker = 1;
	void Awake(){
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
	}
	void Start () {
		
	}
	
	void Update () {
		
	}
	public void Unlock(){
		player2purchased = unlocker;
		player3purchased = unlocker;
		player4purchased = unlocker;
		level2Unlocked = unlocker;
		level3Unlocked = unlocker; 
		level4Unlocked = unlocker; 
		// The level scripts poll these keys each frame, so their buttons open at once. The
		// character price icons read their flag only in Awake, so they change only once their
		// scene reloads.
		PlayerPrefs.SetInt ("player2Purchased", player2purchased);
		PlayerPrefs.SetInt ("player3Purchased", player3purchased);
		PlayerPrefs.SetInt ("player4Purchased", player4purchased);
		PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
		PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);
		PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
	}
}
