/*
 * Runs the car-selection screen. It shows the coin balance saved in PlayerPrefs under TotalCoins,
 * shows the locks on cars 2 to 6 whose carN flag is zero, and handles clicks found by raycasting
 * from the mouse. Releasing the button over an owned car selects it by storing its number under
 * car and loading SceneSelect. Releasing over a locked car buys it when the balance covers its
 * price; otherwise an unlock panel opens and pause is set until the cancel collider is released
 * on. Touch drags scroll the object horizontally within fixed x bounds.
 */
using UnityEngine;

public class CarSelect : MonoBehaviour {

	public TextMesh coinsTM;

	/// <summary>
	/// Working copy of the balance; it is reread from PlayerPrefs before each price check.
	/// </summary>
	private int coins;
	private Ray ray;
	private RaycastHit hit;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GUIText cointext;
    public GameObject unlockbg;
    public GameObject cancle;
    /// <summary>
    /// Set while the unlock panel is open; it stops cars from being selected and is cleared only by
    /// releasing over the cancel collider.
    /// </summary>
    private bool pause;
    /// <summary>
    /// World units moved per pixel of touch drag, so a 50-pixel drag moves 0.5 units.
    /// </summary>
    private float speed = 0.01f;

	// Use this for initialization
	void Start () {
		coinsTM.text = " " + PlayerPrefs.GetInt("TotalCoins");
		coins = PlayerPrefs.GetInt ("TotalCoins");
		
		
		// GetInt returns 0 for a key never saved, so on a fresh install cars 2 to 6 all start with
		// their locks shown; car 1 has no lock.
		if(PlayerPrefs.GetInt("car2")==0)
		{
			lock2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car3")==0)
		{
			lock3.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car4")==0)
		{
			lock4.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car5")==0)
		{
			lock5.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car6")==0)
		{
			lock6.SetActive(true);
		}
        // The purchase panel starts hidden and appears only after a purchase the balance cannot
        // cover.
        unlockbg.SetActive(false);
        cancle.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// This refreshes every frame from PlayerPrefs, so a purchase shows at once.
		string str = " " + PlayerPrefs.GetInt("TotalCoins");
			cointext.text = str;
			coinsTM.text = str;

        // Escape returns to mainmenu and then calls admobnew.showinerstial.
        if (Input.GetKeyDown("escape"))
        {
            Application.LoadLevel("mainmenu");
            admobnew.showinerstial();
        }

        // The ray is rebuilt every frame so hit names the collider under the pointer in this
        // frame.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit))
        {
            // A press only logs which car was hit; every action happens on release below.
            if (Input.GetMouseButtonDown(0))
            {
                if (hit.collider.name == "car1")
                {
                    Debug.LogError("care1  down");
                }
                else if (hit.collider.name == "car2")
                {

                    Debug.LogError("care2  down");
                }
                else if (hit.collider.name == "car3")
                {
                    Debug.LogError("care3  down");

                }
                else if (hit.collider.name == "car4")
                {
                    Debug.LogError("care4  down");

                }

                else if (hit.collider.name == "car5")
                {
                    Debug.LogError("care5  down");

                }
                else if (hit.collider.name == "car6")
                {
                    Debug.LogError("care6  down");

                }

            }
            if (Input.GetMouseButtonUp(0))
            {
                if (hit.collider.name == "car1")
                {
                    // Car 1 has no lock and no price, so only the pause flag can block its
                    // selection.
                    if (!pause)
                    {
                        PlayerPrefs.SetInt("car", 1);
                        Application.LoadLevel("SceneSelect");
                    }
                }
                else if (hit.collider.name == "car2")
                {
                    coins = PlayerPrefs.GetInt("TotalCoins");

                    // A car counts as owned when its lock object is inactive, which Start derives
                    // from the saved flag and a purchase sets directly.
                    if (!lock2.activeSelf && !pause)
                    {
                        PlayerPrefs.SetInt("car", 2);
                        Application.LoadLevel("SceneSelect");

                    }
                    else if (coins >= 20000)
                    {
                        PlayerPrefs.SetInt("car2", 1);
                        coins = coins - 20000;
                        PlayerPrefs.SetInt("TotalCoins", coins);
                        lock2.SetActive(false);

                    }
                    else
                    {
                        // The balance is short of the price, so the unlock panel and its cancel
                        // button are shown and selection is paused.
                        unlockbg.SetActive(true);
                        cancle.SetActive(true);
                        pause = true;
                    }

                }
                else if (hit.collider.name == "car3")
                {
                    coins = PlayerPrefs.GetInt("TotalCoins");
                    if (!lock3.activeSelf && !pause)
                    {
                        PlayerPrefs.SetInt("car", 3);
                        Application.LoadLevel("SceneSelect");


                    }
                    else if (coins >= 45000)
                    {
                        PlayerPrefs.SetInt("car3", 1);
                        coins = coins - 45000;
                        PlayerPrefs.SetInt("TotalCoins", coins);

                        lock3.SetActive(false);


                    }
                    else
                    {
                        unlockbg.SetActive(true);
                        cancle.SetActive(true);
                        pause = true;
                    }



                }
                else if (hit.collider.name == "car4")
                {
                    coins = PlayerPrefs.GetInt("TotalCoins");
                    if (!lock4.activeSelf && !pause)
                    {
                        PlayerPrefs.SetInt("car", 4);
                        Application.LoadLevel("SceneSelect");


                    }
                    else if (coins >= 70000)
                    {
                        PlayerPrefs.SetInt("car4", 1);

                        coins = coins - 70000;
                        PlayerPrefs.SetInt("TotalCoins", coins);

                        lock4.SetActive(false);


                    }
                    else
                    {
                        unlockbg.SetActive(true);
                        cancle.SetActive(true);
                        pause = true;
                    }
                }
                else if (hit.collider.name == "car5")
                {
                    coins = PlayerPrefs.GetInt("TotalCoins");
                    if (!lock5.activeSelf && !pause)
                    {
                        PlayerPrefs.SetInt("car", 5);
                        Application.LoadLevel("SceneSelect");


                    }
                    else if (coins >= 100000)
                    {
                        PlayerPrefs.SetInt("car5", 1);
                        coins = coins - 100000;
                        PlayerPrefs.SetInt("TotalCoins", coins);


                        lock5.SetActive(false);


                    }
                    else
                    {
                        unlockbg.SetActive(true);
                        cancle.SetActive(true);
                        pause = true;
                    }

                }
                else if (hit.collider.name == "car6")
                {
                    coins = PlayerPrefs.GetInt("TotalCoins");
                    if (!lock6.activeSelf && !pause)
                    {
                        PlayerPrefs.SetInt("car", 6);
                        Application.LoadLevel("SceneSelect");


                    }
                    else if (coins >= 120000)
                    {
                        PlayerPrefs.SetInt("car6", 1);
                        coins = coins - 120000;
                        PlayerPrefs.SetInt("TotalCoins", coins);

                        lock6.SetActive(false);


                    }
                    else
                    {
                        unlockbg.SetActive(true);
                        cancle.SetActive(true);
                        pause = true;
                    }

                }
                // This is a separate if, not part of the car chain, but a hit has one name, so it
                // runs only when released on the cancel collider.
                if (hit.collider.name == "cancel")
                {
                    unlockbg.SetActive(false);
                    cancle.SetActive(false);
                    pause = false;
                }
            }
        }

        // Only the first touch is used, and only while it is moving.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 touchDeltaPos = Input.GetTouch(0).deltaPosition;
                // Each edge test blocks only motion that would go further out, so a drag back
                // toward the middle still works at a limit.
                bool atRightEdge = transform.position.x >= 7.186126 && touchDeltaPos.x > 0;
                bool atLeftEdge = transform.position.x <= -2.919123 && touchDeltaPos.x < 0;
                if (!atRightEdge && !atLeftEdge)
                    transform.Translate(touchDeltaPos.x * speed, 0, 0);
            }


        }
        // A single large drag can still overshoot, so x is clamped every frame; clamping also sets
        // y to 0.3490793 and z to 0.
        if (transform.position.x > 7.186126)
            transform.position = new Vector3(7.186126f, 0.3490793f, 0f);
        if (transform.position.x < -2.919123)
            transform.position = new Vector3(-2.919123f, 0.3490793f, 0f);
	}
}
