/*
 * Pauses and resumes play through clicks on named colliders: pause freezes time and mutes audio,
 * resume 1 restores both, restart reloads the current scene and MenuButton loads Menu.
 */
using UnityEngine;

public class PauseMenu1 : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;

	public bool pause;
	public GameObject PauseMenu;
	public Camera cam;


	// Use this for initialization
	void Start () {
		// Resetting here keeps a scene that was reloaded while paused from staying frozen or
		// silent.
		Time.timeScale = 1;
		AudioListener.volume= 1;		
		pause=false;
						
	}
	public static bool pausetrue=false;
	// Update is called once per frame
	void Update () {
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		
		if (Physics.Raycast (ray, out hit)) {
			if (Input.GetMouseButtonDown (0)) {
				if (hit.collider.name == "pause") {
					PauseMenu.SetActive(true);
					AudioListener.volume=0;
					Time.timeScale=0;
					pause=true;
				}
				else if (hit.collider.name == "resume 1")
				{
					Time.timeScale=1;
					AudioListener.volume=1;
					pause=false;
				
					PauseMenu.SetActive(false);
				}
				else if (hit.collider.name == "restart")
				{
					Application.LoadLevel(Application.loadedLevelName);
				
				}
				else if (hit.collider.name == "MenuButton")
				{
					Application.LoadLevel("Menu");
					// timeScale and volume are global, so they are restored here or they would
					// carry over into the next scene.
					Time.timeScale=1;
					AudioListener.volume=1;
				}				
			}
		} 
	}
}
