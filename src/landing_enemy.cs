/*
 * Moves a parachuting enemy each frame toward a fixed landing point chosen by scene_loading.level
 * and, in some levels, by this GameObject's name. On arrival it hides the parachute and retags
 * enemy_with_parashot, Enemy1 in levels 1 to 6 and Enemy2 in levels 7 to 10. All movement halts
 * while shoot.is_pause is true. The is_landed flag makes the landing step run once, though each
 * frame still pulls the position to the same point.
 */
using UnityEngine;

public class landing_enemy : MonoBehaviour {	
	public GameObject parashoot,enemy_with_parashot;
	private int fire;
	/// <summary>
	/// Set once on arrival so that the parachute and tag change happen a single time.
	/// </summary>
	private bool is_landed = false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
		// The step below is per frame and not scaled by Time.deltaTime, so without this check the
		// enemy would keep moving even with Time.timeScale at 0.
		if(shoot.is_pause == false){
			if(scene_loading.level == 1){
				// MoveTowards moves at most 0.2 units per frame and returns the target exactly
				// once it is within one step, so a point 10 units away is reached after 50 frames
				// at any frame rate.
				transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.0f,14.43f,-11.376f),0.2f);
				if (is_landed == false){
					// Landing is judged on x alone; the exact float match works because
					// MoveTowards snaps to the target, whose x is this same literal.
					if(transform.position.x == 154.0f){
						is_landed = true;
						parashoot.SetActive(false);
						// The tag change is what turns the landed enemy into a target; before it,
						// the enemy keeps whatever tag the scene gave it.
						enemy_with_parashot.tag = "Enemy1";
					}
				}
			}else if(scene_loading.level == 2){
				transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,12.4f,1.75f),0.2f);
				if (is_landed == false){
					if(transform.position.x == 154.61f){
						is_landed = true;
						parashoot.SetActive(false);
						enemy_with_parashot.tag = "Enemy1";
					}
				}
			}else if(scene_loading.level == 3){
				// Levels 3 and 4 choose between two landing points by object name, and any other
				// name falls to the second point.
				if(gameObject.name == "Enemy1_land1"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(120.93f,0.0f,-49.81f),0.2f);
					
					if (is_landed == false){
						if(transform.position.x == 120.93f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}else{
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.2f);
					
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}
			}else if(scene_loading.level == 4){
				if(gameObject.name == "Enemy1_landing2"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(155.74f,14.25f,18.59f),0.2f);
					if (is_landed == false){
						if(transform.position.x == 155.74f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}else{
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.2f);
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}
			}else if(scene_loading.level == 5){
				// Levels 5 and 6 move 0.3 units per frame, and levels 8 to 10 move 0.4.
				transform.position = Vector3.MoveTowards(transform.position,new Vector3(155.74f,12.73f,1.9f),0.3f);
				if (is_landed == false){
					if(transform.position.x == 155.74f){
						is_landed = true;
						parashoot.SetActive(false);
						enemy_with_parashot.tag = "Enemy1";
					}
				}
			}else if(scene_loading.level == 6){
				if(gameObject.name == "En1_Land"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.3f);
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}else{
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(157.62f,14.56f,20.6f),0.3f);
					if (is_landed == false){
						if(transform.position.x == 157.62f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy1";
						}
					}
				}
			}
			else if(scene_loading.level == 7){
				// From level 7 on, only the two named objects move; an object with any other name
				// stays where it is and is never tagged.
				if(gameObject.name == "En1_Land1"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.2f);
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}else if(gameObject.name == "En1_Land2"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(103.97f,15.17f,42.11f),0.2f);
					if (is_landed == false){
						if(transform.position.x == 103.97f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}
				
			}
			else if(scene_loading.level == 8){
				if(gameObject.name == "En1_Land1"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}else if(gameObject.name == "En1_Land2"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(111.11f,12.37f,8.93f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 111.11f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}
			}else if(scene_loading.level == 9){
				if(gameObject.name == "En1_Land1"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(154.61f,14.33f,-13.87f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 154.61f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}else if(gameObject.name == "En1_Land2"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(103.97f,15.17f,42.11f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 103.97f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}
			}else if(scene_loading.level == 10){
				if(gameObject.name == "En1_Land1"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(103.53f,12.35f,7.43f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 103.53f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}else if(gameObject.name == "En1_Land2"){
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(156.31f,14.4f,19.73f),0.4f);
					if (is_landed == false){
						if(transform.position.x == 156.31f){
							is_landed = true;
							parashoot.SetActive(false);
							enemy_with_parashot.tag = "Enemy2";
						}
					}
				}
			}
		}
	}
}
