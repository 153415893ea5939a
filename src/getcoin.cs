/*
 * Tracks coins and distance for the object this is attached to. Start loads the saved total and
 * resets the per-run count. Update shows the furthest local x reached. Tagged coin triggers add
 * their value to both counts, save the total, and refresh the text.
 */
using UnityEngine;

public class getcoin : MonoBehaviour {

	// Use this for initialization
	public GUIText CoinText;
	/// <summary>
	/// Lifetime total, loaded from PlayerPrefs in Start and written back on each coin pickup.
	/// </summary>
	int Coins;
	/// <summary>
	/// Coins gained since Start. It is static, so it is shared by every instance.
	/// </summary>
	public static int Coin;
	int count;
	void Start () {
	Coins = PlayerPrefs.GetInt ("TotalCoins");
		Coin = 0;
		CoinText.text = " " + Coins;
		DistanceText.text = "0";
	}	
	public GUIText DistanceText;

	// Update is called once per frame
	public float distance;
	public static string con2;
	void Update () {
	
		print (distance);
		// Distance only grows, so moving back leaves the furthest x reached on screen.
		if (transform.localPosition.x > distance) {
			distance = transform.localPosition.x;
		
			// The cast truncates toward zero, so 12.7 shows as " 12".
			con2 = " " + (int)(distance);
			DistanceText.text = con2;
		}
	}
	public AudioClip coinsaudio;

	void OnTriggerEnter2D(Collider2D other){
		string Tag =	other.transform.tag;
		if (Tag == "coin1") {
			Coins = Coins + 5;
			Coin = Coin + 5;
			PlayerPrefs.SetInt ("TotalCoins", Coins);
			CoinText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
			// The coin is not destroyed. It is pushed away at (40, 20), which needs a Rigidbody2D
			// on it.
			other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(40f, 20f);
			GetComponent<AudioSource> ().clip = coinsaudio;
			GetComponent<AudioSource> ().Play ();
		}
		if (Tag == "coin2") {
			Coins = Coins + 10;

			Coin = Coin + 10;
			PlayerPrefs.SetInt ("TotalCoins", Coins);
			CoinText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
			other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(40f, 20f);
			GetComponent<AudioSource> ().clip = coinsaudio;
			GetComponent<AudioSource> ().Play ();
		}
		if (Tag == "coin3") {
			Coins = Coins + 50;

			Coin = Coin + 50;
			PlayerPrefs.SetInt ("TotalCoins", Coins);
			CoinText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
			other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(40f, 20f);
			GetComponent<AudioSource> ().clip = coinsaudio;
			GetComponent<AudioSource> ().Play ();
		}
		if (Tag == "coin4") {
			Coins = Coins + 100;
			Coin = Coin + 100;
			PlayerPrefs.SetInt ("TotalCoins", Coins);
			CoinText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
			other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(40f, 20f);
			GetComponent<AudioSource> ().clip = coinsaudio;
			GetComponent<AudioSource> ().Play ();
		}
		if (Tag == "coin5") {
			Coins = Coins + 500;
			Coin = Coin + 500;
			PlayerPrefs.SetInt ("TotalCoins", Coins);
			CoinText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
			other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(40f, 20f);
			GetComponent<AudioSource> ().clip = coinsaudio;
			GetComponent<AudioSource> ().Play ();
		}
		if (Tag == "fules") {
			control.Instance.barDisplay = 0;
			Destroy (other.gameObject);
		}
	
	}
	// Timer to destroy gameobject
	public int destryAfter = 2;
	/// <summary>
	/// Each call increments count until it reaches destryAfter. The next call destroys this object
	/// and cancels repeating calls, so with 2 the third call destroys it.
	/// </summary>
	void  TimerInvoke(){
		if (count < destryAfter) {
			count++;

		} else {
			Destroy (gameObject);
			CancelInvoke ("TimerInvoke");
		}
	}
}
