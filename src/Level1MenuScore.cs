/*
 * Writes the saved "HighScore" into this object's Text as a percentage. The value is read once in
 * Awake, so later saves in this scene are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1MenuScore : MonoBehaviour {
	Text text;
	public float score1;
	public int HighScore;
	public bool newHighScore;
	public int score;
	void Awake(){
		text = GetComponent<Text>();
		HighScore = PlayerPrefs.GetInt ("HighScore");
	}
	void Start () {
		
	}
	
	void Update () {
		text.text = "HighScore " + HighScore + "%";
	}
}
