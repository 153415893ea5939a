/*
 * Runs the main menu: releasing over play opens CarSelect, and Escape shows an exit dialog whose
 * yes collider quits and whose no collider hides it again. While the dialog is open, end is set
 * and blocks play and rate until no is released on.
 */
using UnityEngine;

public class Menucar : MonoBehaviour {

	public GameObject fwheel;
	public GameObject bwheel;
	public GameObject Exit;
	public GameObject Yes;
	public GameObject No;
	private bool end;

	private Ray ray;
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
		
	
		Exit.SetActive (false);
		Yes.SetActive (false);
		No.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown("escape"))
		{
					Exit.SetActive (true);
					Yes.SetActive (true);
					No.SetActive (true);
					end = true;
		}
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				
				
				if (Physics.Raycast (ray, out hit)) {
						if (Input.GetMouseButtonDown (0)) {
								
								if (hit.collider.name == "play") {

										Debug.LogError ("scene1  down");

								}
						}
						if (Input.GetMouseButtonUp(0)) {
					
								if (hit.collider.name == "play" && !end) {
										
										Application.LoadLevel ("CarSelect");
						
								}
								else if (hit.collider.name == "yes") {
										Application.Quit();
					
								} 
								else if(hit.collider.name=="no"){
										Exit.SetActive(false);
										Yes.SetActive(false);
										No.SetActive(false);
										end=false;
								}

						}

					// Rate is handled in its own release check, is also blocked while end is set,
					// and opens a store page through Application.OpenURL.
					if(Input.GetMouseButtonUp(0)){
								 if(hit.collider.name=="rate" && !end)
								 {
											
								 	
								 	Application.OpenURL("market://details?id=com.example.uphillclimbtractorracing");     
								 }
						}
				}
			
	}
}
