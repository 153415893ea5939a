/*
 * Handles input on the upgrade screen. Escape, or releasing over back, returns to SceneSelect, and
 * releasing over play loads the path scene. Other named colliders only write log messages on press
 * and release.
 */
using UnityEngine;

public class CarUpgrade : MonoBehaviour {
	
	private Ray ray;
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {




		if (Input.GetKeyDown ("escape")) {
			Application.LoadLevel ("SceneSelect");
			}

		// Rays come from the mouse position each frame; a press only logs, so navigation happens
		// on release.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		if(Physics.Raycast(ray,out hit)){
			if(Input.GetMouseButtonDown(0)){
				if(hit.collider.name=="play"){
					Debug.LogError("care1  down");
				}
				else if(hit.collider.name=="back"){

					Debug.LogError("care2  down");
				}
				else if(hit.collider.name=="car3"){
					Debug.LogError("care3  down");
					
				}
				else if(hit.collider.name=="car4"){
					Debug.LogError("care4  down");
					
				}
				
				else if(hit.collider.name=="car5"){
					Debug.LogError("care5  down");
					
				}
				else if(hit.collider.name=="car6"){
					Debug.LogError("care6  down");
					
				}

			}
			// Release actions use the collider under the pointer at release time, not the one
			// where the press began.
			if(Input.GetMouseButtonUp(0))
			{
				if(hit.collider.name=="play"){
					Application.LoadLevel("path");
				}
				else if(hit.collider.name=="back"){
					Application.LoadLevel ("SceneSelect");
				}
				else if(hit.collider.name=="car3"){
					Debug.LogError("care3 up");

				}
				else if(hit.collider.name=="car4"){
					Debug.LogError("care4 up");

				}
				else if(hit.collider.name=="car5"){
					Debug.LogError("care5 up");

				}
				else if(hit.collider.name=="car6"){
					Debug.LogError("care6 up");

				}

			}

		}

	}
}
