using UnityEngine;

public class camera : MonoBehaviour {

	public GameObject tt;
	private CardboardHead head;

	// Use this for initialization
	void Start () {
		// tt must be assigned and carry a CardboardHead. Otherwise head stays null.
		head = tt.GetComponent<CardboardHead> ();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
