/*
 * Awake keeps the first instance and destroys the GameObject of any later one, so only one copy
 * exists.
 */
using UnityEngine;

public class musicSingleton : MonoBehaviour {
	static musicSingleton instance =null;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Awake(){
		if(instance != null && instance != this){
			Destroy(this.gameObject);
			return;
		}else
		{
			instance = this;
		}
	}
}
