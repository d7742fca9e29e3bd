/*
 * Calls AdsManager's ShowHeyzappadd once, when this object starts.
 */
using UnityEngine;

public class fail_add : MonoBehaviour {
	// Use this for initialization
	void Start () {
		AdsManager.Instance.ShowHeyzappadd ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
