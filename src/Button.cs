/*
 * Moves this object sideways when the collider named monster is clicked or the GUI button drawn in
 * OnGUI is pressed, and can swap its sprite between sprite1 and sprite2.
 */
using UnityEngine;


public class Button : MonoBehaviour {
	public GameObject monster;
	public Sprite sprite1;
	public Sprite sprite2;
	public SpriteRenderer spriteRenderer;
	private int x;
	public int y;

	private Ray ray;
	private RaycastHit hit;

	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer.sprite == null) {
			spriteRenderer.sprite = sprite1;
				}
	}
	void Update () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			if (Input.GetMouseButtonDown (0)) {
				if (hit.collider.name == "monster") {
					// The step scales with the current x: at x = 2 and deltaTime 0.02 it moves 0.4
					// units, and at x = 0 it stays put.
					transform.Translate(new Vector2(transform.position.x*Time.deltaTime*10,0));
				}
			}
		}
		
	}


	
	void ChangeTheDamnSprite() {
		if (spriteRenderer.sprite == sprite1) {
			spriteRenderer.sprite = sprite2;
				}
		else {
			spriteRenderer.sprite = sprite1;
				}
	}
	void OnCollisionEnter(Collision col) {
	}

	void OnGUI() {
		if (GUI.Button (new Rect (Screen.width / 2-60, 10, Screen.width/5, Screen.height / 7), "Button")) {
			transform.Translate(new Vector2(transform.position.x*Time.deltaTime*10,0));
		}
	}
}
