using UnityEngine;

public class start_app : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showStartApp(){
		AdsManager.Instance.ShowStartApp ();
	}
}
