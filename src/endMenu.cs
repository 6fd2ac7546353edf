using UnityEngine;
using UnityEngine.UI;

public class endMenu : MonoBehaviour {
	Animator animator;
	public bool end; // on for the end game menu
	AudioSource audio;
	void Awake(){
		animator = GetComponent<Animator> ();
		audio = GetComponent<AudioSource> ();
	}
	// Use this for initialization
	void Start () {
		end = false;
	}
	
	// Update is called once per frame
	void Update () {
		// end is cleared every frame, so setting it true fires "setMenu" once.
		if (end == true) {
			animator.SetTrigger ("setMenu");
				}
				end = false;
			
	}
}
