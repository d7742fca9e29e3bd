/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class gun2_animation : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
