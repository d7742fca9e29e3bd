/*
 * Starts the firing animation of the gun chosen by change_guns.CurrGun, then clears its Animator
 * bool with Invoke after a short delay. Gun 0 uses this object's Animator, and guns 1 and 2 use
 * the objects tagged gun2 and gun3. Nothing plays unless TOTALFIRE in PlayerPrefs is above 0.
 */
using UnityEngine;

public class gunAnimation : MonoBehaviour {
	private Animator anim ;
	private static float delayTime = 1.0f;
	/// <summary>
	/// Static, so all instances share it; it only ever grows, so after one second of fixed steps
	/// the delay check always passes.
	/// </summary>
	private static float counter ;
	private int val;
	// Use this for initialization
	void Start () {
		val = 0;
		anim = GetComponent<Animator> ();
	}

	void FixedUpdate(){	
		counter += Time.deltaTime;
	}

	public void gunFireAnimation(){
		if(counter > delayTime ){
			if(PlayerPrefs.GetInt("TOTALFIRE")>0){
				print("Value   "+change_guns.CurrGun);
				if(change_guns.CurrGun ==0){
					anim = GetComponent<Animator>();
					anim.SetBool("isGunShoot",true);
					print("Booooooool   "+anim.GetBool("isGunShoot"));
					Invoke("isShoot1",0.7f);
				}else if(change_guns.CurrGun==1){
					anim = GameObject.FindWithTag("gun2").GetComponent<Animator>();
						anim.SetBool("isGun2Shoot",true);
						Invoke("isShoot2",0.7f);
				}else if(change_guns.CurrGun==2){
					anim = GameObject.FindWithTag("gun3").GetComponent<Animator>();
						anim.SetBool("isGun3Shoot",true);
						Invoke("isShoot3",0.5f);
					}
			}
		}	
	}
	private void isShoot1()
	{	
		GetComponent<Animator>().SetBool("isGunShoot",false);
	}
	private void isShoot2()
	{
		GameObject.FindWithTag("gun2").GetComponent<Animator>().SetBool("isGun2Shoot",false);
	}
	private void isShoot3()
	{
		GameObject.FindWithTag("gun3").GetComponent<Animator>().SetBool("isGun3Shoot",false);
	}
}
