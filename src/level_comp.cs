/*
 * Calls AdsManager's ShowUnityAdd once, when this object starts.
 */
using UnityEngine;

public class level_comp : MonoBehaviour {
	// Use this for initialization
	void Start () {	
		AdsManager.Instance.ShowUnityAdd ();
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
