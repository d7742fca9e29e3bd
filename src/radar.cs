/*
 * At Start, copies every entry of trackobjects into the radarObjects list, in order, including
 * null entries; nothing reads the list or radarPrefab.
 */
using UnityEngine;
using System.Collections.Generic;




public class radar : MonoBehaviour {

	
	public GameObject[] trackobjects;
	public GameObject radarPrefab;

	List<GameObject> radarObjects;
	Transform transform;
	int test =1;


	void Start () {
		transform = GetComponent<Transform>();
		createRadarObjects();
	}

	void Update () {
		
	}
	
	void createRadarObjects(){
		radarObjects = new List<GameObject>();
		foreach (GameObject go in trackobjects)
		{
			radarObjects.Add(go);
		}
	}
}
