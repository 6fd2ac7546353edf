/*
 * Hides this price text when "player3Purchased" is 1. The flag is read only in Awake, so it
 * reflects the value saved when the object woke.
 */
using UnityEngine;
using UnityEngine.UI;

public class character3purchasedText : MonoBehaviour {
	int player3purchased;
	public Text text;
	void Awake(){
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player3purchased == 1) {
			text.enabled = false;
		} 
		else {
			text.enabled = true;
		}

	}
}
