using UnityEngine;
using UnityEngine.UI;

public class DisableOnStart : MonoBehaviour {
	// Use this for initialization
	void Start () {
	    // Runs once at scene start; re-enabling later will not hide it again.
	    gameObject.SetActive(false);
	}
}
