/*
 * The gun in use, 0, 1 or 2, as stored under the PlayerPrefs key GunSelect; laodScene and shoot
 * set it back to 0 when a level starts again.
 */
using UnityEngine;

public class change_guns : MonoBehaviour {
	public static int CurrGun {
		get { return PlayerPrefs.GetInt ("GunSelect"); }
	}
}
