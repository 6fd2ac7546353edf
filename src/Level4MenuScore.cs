/*
 * Writes the saved "L4HighScore" into this object's Text as a percentage. The value is read in
 * Awake and again in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4MenuScore : MonoBehaviour {
	Text text;
	public int L4HighScore;
	void Awake(){
		text = GetComponent<Text>();
		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");
	}
	void Start () {
		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");
	}
	
	void Update () {
		text.text = "HighScore " + L4HighScore + "%";
	}
}
