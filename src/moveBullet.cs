/*
 * Pushes the object along its local z axis by speed units every frame, independent of frame time.
 */
using UnityEngine;

public class moveBullet : MonoBehaviour {
	private Transform transform;
	public float speed= 1f;
	// Use this for initialization
	void Start () {	
		transform = GetComponent<Transform>();
	}
	// Update is called once per frame
	void Update () {		
		transform.Translate(0,0, speed);
	}
}
