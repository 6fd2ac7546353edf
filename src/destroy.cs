using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class destroy : MonoBehaviour { // destroys anything this script is attaches to, gameobjects after a couple animations.
	Animator animator;
	Vector2 coinSmash;
	AudioSource audio;
	public int SoundControl; // (if the sound is turned on, then its 0, if its off then its 1)
	void Awake(){
		animator = GetComponent<Animator> ();
		SoundControl = PlayerPrefs.GetInt ("SoundControl");
		audio = GetComponent<AudioSource> ();
	}
	// Use this for initialization
	void Start () {
		// SoundControl 1 mutes and 0 plays. Any other value keeps the component's own enabled
		// state.
		if (SoundControl == 1) {
			audio.enabled = false;
		} 
		else if (SoundControl == 0){
			audio.enabled = true;
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (audio.enabled == true) {
			audio.Play ();

		}
		// Any trigger contact starts this, not just the player, and each contact starts another
		// coroutine.
		StartCoroutine(Destroy());
	}
		IEnumerator Destroy(){
		animator.SetTrigger ("coinHit");
		// Waits 0.2 seconds so the "coinHit" animation plays before the object is removed.
		yield return new WaitForSeconds (.2f);
		Destroy (gameObject);
	}
	void Update () {
		
	}
}
