/*
 * Holds the fuel bar value; Awake puts the latest instance in Instance, which Host.Show reads.
 */
using UnityEngine;

public class control : MonoBehaviour {

	public static control Instance;
	public float barDisplay;

	void Awake () {
		Instance = this;
	}
}
