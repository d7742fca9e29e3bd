using UnityEngine;

struct casthit{
	public int index;
	public float distance;
	public string name;
}

public class unity_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
