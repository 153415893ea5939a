using UnityEngine;

public class ForceAdding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("return")) {

			// Each Return press replaces the current velocity with 10 to the right rather than
			// adding to it. A Rigidbody2D is needed on this object.
			GetComponent<Rigidbody2D>().velocity = new Vector2(10,0);
		
		}

	}
}
