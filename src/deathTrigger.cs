using UnityEngine;

/// <summary>
/// The collider must be a 2D trigger for OnTriggerEnter2D to run.
/// </summary>
public class deathTrigger : MonoBehaviour {
	//this is if you have a death animation, it can trigger this.

	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter2D(Collider2D other){
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
