/*
 * Populates the scene once at startup with walls, vehicles and ground enemies, choosing a
 * hard-coded layout from the static level number in scene_loading. Later it drops parachuting
 * enemies when the static shoot.is_first_death flag is raised. Start runs one branch of an if/else
 * chain for levels 2 to 10, with a fallback layout for any other level value, and clones
 * Inspector-assigned prefabs at fixed world positions. Update polls every frame. Escape returns to
 * the level selection scene, and the first-death flag is consumed and reset so each raising of the
 * flag spawns one airborne wave for the current level. Both methods read scene_loading.level, so
 * it must hold the intended level by the time this component starts.
 */
using UnityEngine;

public class enemy_instantiaate : MonoBehaviour {
	
	/// <summary>
	/// Prefab cloned in every Start branch; its clones are never renamed, so they keep Unity's
	/// default clone name (the prefab's name plus "(Clone)").
	/// </summary>
	public GameObject enemy3;
	/// <summary>
	/// Airborne prefab spawned in Update at every level from 1 to 10. Some clones get names
	/// starting with Enemy1 or En1 at levels 3, 4 and 6 to 10.
	/// </summary>
	public GameObject enemy_with_parashot;
	/// <summary>
	/// Ground enemy prefab used in every Start branch. Its clones are mostly renamed: WALK1 to
	/// WALK3 in level 2 and the fallback layout, and Enemy2_ names elsewhere. The last clone placed
	/// in level 5 is the one left with its default name.
	/// </summary>
	public GameObject enemy_2;
	/// <summary>
	/// Second airborne prefab, spawned next to enemy_with_parashot in Update at levels 1 to 4 and 6
	/// to 10, but not at level 5.
	/// </summary>
	public GameObject enemy2_with_parashoot;
	public GameObject barrier;

	/// <summary>
	/// Cover prefab placed in every layout. Each clone's local scale is overwritten right after
	/// spawning, with X and Z set to 1 and Y set between 1.1 and 1.5. The clone has no parent, so
	/// that is also its world scale.
	/// </summary>
	public GameObject wall;

	/// <summary>
	/// Vehicle prefab placed only at levels 4, 5, 7 and 10.
	/// </summary>
	public GameObject destroy_van;
	private Vector3 point;
	private Transform target;

	/// <summary>
	/// Vehicle prefab placed once, at level 3 only.
	/// </summary>
	public GameObject car_enemy;	
	public GameObject car2_for_enemy;

	private float speed=3.0f;

	/// <summary>
	/// Runs once before the first Update. Exactly one branch below executes, and any level value
	/// not listed (for example 1, 0 or 11) falls through to the final else. Positions are absolute
	/// world coordinates, so moving this spawner object does not move the layouts, except for the
	/// one relative spawn in the fallback branch.
	/// </summary>
	void Start () {

		//level 2
		if (scene_loading.level == 2 ) {

			GameObject wall_obj;
		   // Instantiate copies the prefab's own scale, so the scale must be set afterwards on the
		   // returned clone. The cast through "as GameObject" is what gives access to its
		   // transform.
		   wall_obj = Instantiate(wall,new Vector3(135.51f,0,-39.42f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(135.51f,0,-46.35f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject en2;
			// Ground enemies take this spawner's rotation, so they all face the way this object
			// faces rather than having their own heading.
			en2=Instantiate(enemy_2,new Vector3(175.65f,0,-13.67f),this.transform.rotation) as GameObject;
			// Renaming replaces the default clone name with a fixed one, so the three walkers in
			// this level can be told apart by name.
			en2.name="WALK1";

			GameObject en2_2;
			en2_2=Instantiate(enemy_2,new Vector3(153.11f,0,-52.85f),this.transform.rotation) as GameObject;
			en2_2.name="WALK2";
			
			// The return value is discarded, so this clone keeps its default name and is not
			// adjusted after spawning.
			Instantiate(enemy3,new Vector3(145.78f,0,11f),this.transform.rotation);

			GameObject en2_3;
			en2_3=Instantiate(enemy_2,new Vector3(155f,0,-38.58f),this.transform.rotation) as GameObject;
			en2_3.name="WALK3";

			Instantiate(enemy3,new Vector3(144.89f,0,-7.33f),this.transform.rotation);

		}



		//level 3
		else if (scene_loading.level == 3) {

			// The car starts 0.84 units above ground height with no rotation.
			Instantiate(car_enemy,new Vector3(143.4f,0.84f,-39.77f),Quaternion.Euler(0f,0f,0f));

			GameObject wall_obj;
			// Walls in this level are turned 60 degrees about the vertical axis instead of being
			// aligned with the world axes.
			wall_obj = Instantiate(wall,new Vector3(122.62f,0,-48.37f),Quaternion.Euler(0f,60f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(135.78f,0,-46.68f),Quaternion.Euler(0f,60f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject en2_L2;
			en2_L2=Instantiate(enemy_2,new Vector3(155.4f,0,-55.43f),this.transform.rotation) as GameObject;
			en2_L2.name="Enemy2_land2";

			// A Y value around 12 places these clones about 12 units up rather than at the ground
			// height of 0 used for most spawns.
			Instantiate(enemy3,new Vector3(154.39f,12.24287f,-2.92f),this.transform.rotation);
			Instantiate(enemy3,new Vector3(145.78f,0,11f),this.transform.rotation);
			Instantiate(enemy3,new Vector3(154.61f,12.4f,1.75f),this.transform.rotation);

	        Instantiate(enemy3,new Vector3(111.11f,12.37f,8.93f),this.transform.rotation);

			}


		
		else if (scene_loading.level == 4) {

			// Both vans are turned 90 degrees about the vertical axis and placed at ground height.
			Instantiate(destroy_van,new Vector3(143.4f,0,-39.77f),Quaternion.Euler(0f,90f,0f));
			Instantiate(destroy_van,new Vector3(145.99f,0,-15.82018f),Quaternion.Euler(0f,90f,0f));
			GameObject wall_obj;
			wall_obj = Instantiate(wall,new Vector3(149.64f,0,-59.7f),Quaternion.Euler(0f,30f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(169.08f,0,-21.01f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(155.94f,0,-28.79f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject en2_L2;
			// This walker starts 1 unit up, while the other two walkers in this branch start at 0.
			en2_L2=Instantiate(enemy_2,new Vector3(168.69f,1f,-38.6f),this.transform.rotation) as GameObject;
			en2_L2.name="Enemy2_walk2";
			
			Instantiate(enemy3,new Vector3(171.23f,0,-22.96f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(162.87f,0,-40.16f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk3";

			Instantiate(enemy3,new Vector3(147.68f,0,-14.56f),this.transform.rotation);

			GameObject en2_L2_3;
			en2_L2_3=Instantiate(enemy_2,new Vector3(167.9f,0,-62.77f),this.transform.rotation) as GameObject;
			en2_L2_3.name="Enemy2_walk1";
		}



		else if(scene_loading.level == 5) {
			
			// Three vans, all turned 90 degrees; the first two share X and differ only in Z
			// (-39.77 and -46.26).
			Instantiate(destroy_van,new Vector3(143.4f,0,-39.77f),Quaternion.Euler(0f,90f,0f));
			Instantiate(destroy_van,new Vector3(143.4f,0,-46.26f),Quaternion.Euler(0f,90f,0f));
			Instantiate(destroy_van,new Vector3(146.66f,0,26.85505f),Quaternion.Euler(0f,90f,0f));
			GameObject wall_obj;
			wall_obj = Instantiate(wall,new Vector3(133.32f,0,-41.41f),Quaternion.Euler(0f,30f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
		
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(129.02f,0,12.76f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(148.35f,0,-60.5f),Quaternion.Euler(0f,20f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject wall_obj3;
			// This wall starts 14.51 units up and gets a Y scale of 1.1, lower than the 1.5 used
			// for the other walls in this branch.
			wall_obj3 = Instantiate(wall,new Vector3(153.53f,14.51f,-12.01f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.1f,1f);

			GameObject en2_L2;
			// Every spawn in this level except the raised ones starts 1 unit up instead of at 0.
			en2_L2=Instantiate(enemy_2,new Vector3(165.9f,1f,-43.74f),this.transform.rotation) as GameObject;
			en2_L2.name="Enemy2_walk1";
			
			Instantiate(enemy3,new Vector3(127.1f,1f,15.6f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(171.15f,1f,-47.85f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";

			Instantiate(enemy3,new Vector3(148.77f,1f,29.12f),this.transform.rotation);

			GameObject en2_L2_3;
			en2_L2_3=Instantiate(enemy_2,new Vector3(169.95f,1f,-62.88f),this.transform.rotation) as GameObject;
			en2_L2_3.name="Enemy2_walk3";

		    // This enemy sits at 14.33 up, close to the raised wall created above at 153.53,
		    // 14.51, -12.01.
		    Instantiate(enemy3,new Vector3(154.61f,14.33f,-13.87f),this.transform.rotation);

			// Unlike the three walkers above, this enemy_2 clone is not renamed and keeps its
			// default clone name.
			Instantiate(enemy_2,new Vector3(111.11f,12.37f,8.93f),this.transform.rotation);
			Instantiate(enemy3,new Vector3(103.97f,12.37f,2.96f),this.transform.rotation);
		}


		//level 6
		else if(scene_loading.level == 6) {

			
			GameObject wall_obj;
			wall_obj = Instantiate(wall,new Vector3(172.91f,0,-21.311f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj1;
			// Euler angles are in degrees, so 325 gives the same heading as -35.
			wall_obj1 = Instantiate(wall,new Vector3(143.5f,0,-7.64f),Quaternion.Euler(0f,325f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(171.03f,0,-79.34f),Quaternion.Euler(0f,45f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj3;
			wall_obj3 = Instantiate(wall,new Vector3(151.35f,0,-60.42f),Quaternion.Euler(0f,20f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.5f,1f);


			GameObject en2_L2_1;
			en2_L2_1=Instantiate(enemy_2,new Vector3(182.42f,0,-1f),this.transform.rotation) as GameObject;
			en2_L2_1.name="Enemy2_walk1";
			
			Instantiate(enemy3,new Vector3(124.46f,0,-32.53f),this.transform.rotation);

			GameObject en2_L2_2;
			// -0f is simply 0 on the Z axis.
			en2_L2_2=Instantiate(enemy_2,new Vector3(166.81f,0,-0f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";
			
			Instantiate(enemy3,new Vector3(173.67f,1f,-83.85f),this.transform.rotation);

			GameObject en2_L2_3;
			en2_L2_3=Instantiate(enemy_2,new Vector3(173.62f,0,-63.82f),this.transform.rotation) as GameObject;
			en2_L2_3.name="Enemy2_walk3";
	

		}



		//level 7
		else if (scene_loading.level == 7) {

			// The first two vans use rotation 0 and sit 0.84 up, while the next three are turned
			// 90 degrees at ground height and share an X near 142.
			Instantiate(destroy_van,new Vector3(152.43f,0.84f,-66.01f),Quaternion.Euler(0f,0f,0f));
			Instantiate(destroy_van,new Vector3(142.74f,0.84f,-66.04f),Quaternion.Euler(0f,0f,0f));
			Instantiate(destroy_van,new Vector3(142.85f,0,-53.03f),Quaternion.Euler(0f,90f,0f));
			Instantiate(destroy_van,new Vector3(142.43f,0,-60.05f),Quaternion.Euler(0f,90f,0f));
			Instantiate(destroy_van,new Vector3(142.89f,0,-46.49f),Quaternion.Euler(0f,90f,0f));
			GameObject wall_obj;
			wall_obj = Instantiate(wall,new Vector3(151.57f,0,-68.74f),Quaternion.Euler(0f,60f,0f))as GameObject;
			// This wall gets a Y scale of 1.3, while the other three walls in this branch use 1.5.
			wall_obj.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(128.87f,0,-76.82f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj2;
			wall_obj2= Instantiate(wall,new Vector3(135.18f,0,20.98f),Quaternion.Euler(0f,312f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject wall_obj3; 
			wall_obj3= Instantiate(wall,new Vector3(125.6f,0,36.1f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.5f,1f);

			Instantiate(enemy3,new Vector3(152.19f,0,-70.48f),this.transform.rotation);

			GameObject en2_L2_1;
			en2_L2_1=Instantiate(enemy_2,new Vector3(169.47f,0,-63.75f),this.transform.rotation) as GameObject;
			en2_L2_1.name="Enemy2_walk1";
			
			Instantiate(enemy3,new Vector3(126.81f,1f,-79.85f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(158.52f,0,-47.87f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";
			
			Instantiate(enemy3,new Vector3(137.25f,1f,22.23f),this.transform.rotation);

		    Instantiate(enemy3,new Vector3(124.99f,0,41.82f),this.transform.rotation);

		}


		//level 8
		else if(scene_loading.level == 8) {

			
			GameObject wall_obj;
			// Wall heights vary in this level: 1.3 for the first two, 1.5 for the third and 1.4
			// for the last two.
			wall_obj = Instantiate(wall,new Vector3(200.36f,0,-17.89f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(145.91f,0,17.96f),Quaternion.Euler(0f,322f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(139.48f,0,-41.32f),Quaternion.Euler(0f,30f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj3;
			wall_obj3 = Instantiate(wall,new Vector3(126.59f,0,49.22f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.4f,1f);

			GameObject wall_obj4;
			wall_obj4 = Instantiate(wall,new Vector3(135.21f,0,21.76f),Quaternion.Euler(0f,320f,0f))as GameObject;
			wall_obj4.transform.localScale=new Vector3(1f,1.4f,1f);



			GameObject en2_L2_1;
			// The walkers here keep the Enemy2_walk1 to Enemy2_walk3 naming used in levels 4 to 7,
			// 9 and 10.
			en2_L2_1=Instantiate(enemy_2,new Vector3(228.01f,0,8.6f),this.transform.rotation) as GameObject;
			en2_L2_1.name="Enemy2_walk1";

			Instantiate(enemy3,new Vector3(137.25f,1f,22.23f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(161.45f,0,-45.05f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";
			
			Instantiate(enemy3,new Vector3(124.4f,0,52f),this.transform.rotation);

			GameObject en2_L2_3;
			en2_L2_3=Instantiate(enemy_2,new Vector3(170.37f,0,30.57f),this.transform.rotation) as GameObject;
			en2_L2_3.name="Enemy2_walk3";

			Instantiate(enemy3,new Vector3(63.84f,0,32.96f),this.transform.rotation);

	
		}



		//level 9
		else if(scene_loading.level == 9) {

			GameObject wall_obj;
			// All five walls in this level share a Y scale of 1.3.
			wall_obj = Instantiate(wall,new Vector3(117.51f,0,-101.07f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(184.16f,0,-98.16f),Quaternion.Euler(0f,90f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(205.14f,0,-19.13f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.3f,1f);
			
			GameObject wall_obj3;
			wall_obj3 = Instantiate(wall,new Vector3(148.19f,0,54.36f),Quaternion.Euler(0f,105f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.3f,1f);

			GameObject wall_obj4;
			wall_obj4 = Instantiate(wall,new Vector3(161.3073f,0,-20.62347f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj4.transform.localScale=new Vector3(1f,1.3f,1f);
			

			Instantiate(enemy3,new Vector3(185.14f,0,-101.07f),this.transform.rotation);

			GameObject en2_L2_1;
			// Walkers in this level start 3 units up instead of at ground height.
			en2_L2_1=Instantiate(enemy_2,new Vector3(114.98f,3f,-105.62f),this.transform.rotation) as GameObject;
			en2_L2_1.name="Enemy2_walk1";

			Instantiate(enemy3,new Vector3(209.17f,1f,-20.767f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(166.84f,3f,57.08f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";

			Instantiate(enemy3,new Vector3(164.19f,0,-22.4f),this.transform.rotation);
		}
		//level 10
		else if(scene_loading.level == 10) {

			// The single van in this level sits 0.84 up and is turned 90 degrees.
			Instantiate(destroy_van,new Vector3(139.5f,0.84f,-42.1f),Quaternion.Euler(0f,90f,0f));

			GameObject wall_obj;
			// Fractional angles are ordinary Euler degrees; 210.3138 gives the same heading as
			// -149.6862.
			wall_obj = Instantiate(wall,new Vector3(150.72f,0,-63.86f),Quaternion.Euler(0f,210.3138f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj1;
			wall_obj1 = Instantiate(wall,new Vector3(172.9983f,0,-21.27033f),Quaternion.Euler(0f,0f,0f))as GameObject;
			wall_obj1.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj2;
			wall_obj2 = Instantiate(wall,new Vector3(137.68f,0,9.43f),Quaternion.Euler(0f,322.021f,0f))as GameObject;
			wall_obj2.transform.localScale=new Vector3(1f,1.5f,1f);
			
			GameObject wall_obj3;
			wall_obj3 = Instantiate(wall,new Vector3(144.63f,0,1.6f),Quaternion.Euler(0f,315.0761f,0f))as GameObject;
			wall_obj3.transform.localScale=new Vector3(1f,1.5f,1f);

			GameObject en2_L2_1;
			en2_L2_1=Instantiate(enemy_2,new Vector3(176.12f,3f,-63.15f),this.transform.rotation) as GameObject;
			en2_L2_1.name="Enemy2_walk1";

			Instantiate(enemy3,new Vector3(167.44f,3f,-32.14f),this.transform.rotation);

			GameObject en2_L2_2;
			en2_L2_2=Instantiate(enemy_2,new Vector3(181.5f,3f,-0.15f),this.transform.rotation) as GameObject;
			en2_L2_2.name="Enemy2_walk2";

			Instantiate(enemy3,new Vector3(140f,0f,9.2f),this.transform.rotation);

			GameObject en2_L2_3;
			en2_L2_3=Instantiate(enemy_2,new Vector3(185.9f,0,-12.29f),this.transform.rotation) as GameObject;
			en2_L2_3.name="Enemy2_walk3";

			// The last enemy3 sits 0.73 up, close to the van placed at 139.5, 0.84, -42.1.
			Instantiate(enemy3,new Vector3(142.94f,0.73f,-44.25f),this.transform.rotation);

		}


		else
		{
			
			GameObject en2_L2;
			// This branch is reached for every level value not matched above, including level 1,
			// whose airborne wave is still handled in Update.
			en2_L2=Instantiate(enemy_2,new Vector3(151.06f,0,-45.12f),this.transform.rotation) as GameObject;
			en2_L2.name="WALK1";
	
			// The only spawn in the file placed relative to this object. With the spawner at (140,
			// 13, -20), the enemy appears at (150, 0, -45), so moving the spawner also moves this
			// enemy.
			Instantiate(enemy3,transform.position+new Vector3(10f,-13f,-25f),transform.rotation);
			Instantiate(enemy3,new Vector3(129.84f,3f,-20.94f),transform.rotation);
			

			GameObject wall_obj;
			wall_obj = Instantiate(wall,new Vector3(122.32f,0,-49.7f),Quaternion.Euler(0f,60f,0f))as GameObject;
			wall_obj.transform.localScale=new Vector3(1f,1.5f,1f);
	
		}
	}



	/// <summary>
	/// Runs every frame and checks two things independently, the Escape key and the first-death
	/// flag. Both can act in the same frame.
	/// </summary>
	void Update(){
		// GetKeyDown is true only in the frame the key goes down, so holding Escape triggers the
		// load once.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// LoadLevel returns normally, so the PlayerPrefs write on the next line still runs in
			// this frame.
			Application.LoadLevel ("level_selection");
			// Stores 1 under the key FromSelection in PlayerPrefs, which keeps the value across
			// scene loads.
			PlayerPrefs.SetInt("FromSelection" , 1);
		}

		// shoot.is_first_death is a static flag set outside this class. Polling it every frame and
		// clearing it at once means each raising produces exactly one wave.
		if(shoot.is_first_death) {
			// The flag is cleared before the level checks, so any level value outside 1 to 10
			// consumes it without spawning anything.
			shoot.is_first_death=false;
			if(scene_loading.level==1)
			{
				// Level 1 gets one of each airborne prefab, placed 58.9 and 43.67 units up.
				Instantiate(enemy2_with_parashoot,new Vector3(189.1f,58.9f,-6.4f),transform.rotation);
				Instantiate(enemy_with_parashot,new Vector3(186.1f,43.67f,32.2f),transform.rotation);
			}

			else if (scene_loading.level==2) {
				
				Instantiate(enemy_with_parashot,new Vector3(161.7f,65.8f,32.9f),transform.rotation);
				Instantiate(enemy2_with_parashoot,new Vector3(166.64f,41.66f,-21.46f),transform.rotation);
			}
			
			else if(scene_loading.level == 3) {
				GameObject en1_1,en2_1,en1_2;
				// Heights of 110.6 put these clones far above the ground layout from Start. The
				// first two share Y and Z and differ only in X (130.92 and 140.11).
				en1_1=Instantiate(enemy_with_parashot,new Vector3(130.92f,110.6f,-206.5f),transform.rotation) as GameObject;
				en1_1.name="Enemy1_land1";


				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(140.11f,110.6f,-206.5f),transform.rotation) as GameObject;
				en2_1.name="Enemy2_land1";

				
				en1_2=Instantiate(enemy_with_parashot,new Vector3(190.1f,74.8f,-10.2f),transform.rotation) as GameObject;
				en1_2.name="Enemy1_land2";


			}

			
			else if(scene_loading.level == 4) {

				GameObject en1;
				en1=Instantiate(enemy_with_parashot,new Vector3(201.4f,64.4f,15f),transform.rotation) as GameObject;
				en1.name="Enemy1_landing2";
				
				// Unlike the renamed clone above, these two keep their default clone names.
				Instantiate(enemy_with_parashot,new Vector3(190.1f,74.8f,-10.2f),transform.rotation);
				Instantiate(enemy2_with_parashoot,new Vector3(54.2f,41.21f,9.2f),transform.rotation);
				
			}
			else if(scene_loading.level == 5) {
				
				// Level 5 drops a single parachutist and uses no enemy2_with_parashoot.
				Instantiate(enemy_with_parashot,new Vector3(192.6f,68f,40.6f),transform.rotation);
			}
			
			else if(scene_loading.level == 6) {
				GameObject en2_1,en1,en2_2,en2_3;
				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(164.64f,79.4f,-6.97f),transform.rotation) as GameObject;
				en2_1.name="En2_Land1";
				
				en1=Instantiate(enemy_with_parashot,new Vector3(192.1f,68.7f,46.6f),transform.rotation) as GameObject;
				en1.name="En1_Land";
				
				en2_2=Instantiate(enemy2_with_parashoot,new Vector3(133.1f,42.9f,57.3f),transform.rotation) as GameObject;
				en2_2.name="En2_Land2";
				
				// One of the five clones in this level is left with its default name.
				Instantiate(enemy_with_parashot,new Vector3(182f,73f,19f),transform.rotation);
				en2_3=Instantiate(enemy2_with_parashoot,new Vector3(100.5f,35.2f,90.5f),transform.rotation) as GameObject;
				en2_3.name="En2_Land3";
			}
			else if(scene_loading.level == 7) {
				GameObject en2_1,en1_1,en2_2,en1_2;
				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(182.4f,60.9f,20.1f),transform.rotation) as GameObject;
				en2_1.name="En2_Land1";
				
				en1_1=Instantiate(enemy_with_parashot,new Vector3(178.72f,60.291f,-5.881f),transform.rotation) as GameObject;
				en1_1.name="En1_Land1";
				
				en2_2=Instantiate(enemy2_with_parashoot,new Vector3(60.9f,38.6f,63.2f),transform.rotation) as GameObject;
				en2_2.name="En2_Land2";
				
				en1_2=Instantiate(enemy_with_parashot,new Vector3(42.3f,72.4f,50.8f),transform.rotation) as GameObject;
				en1_2.name="En1_Land2";
			}




			else if(scene_loading.level == 8) {
				GameObject en1_1,en2_1,en1_2,en2_2;
				en1_1=Instantiate(enemy_with_parashot,new Vector3(272f,70.24f,102.01f),transform.rotation) as GameObject;
				en1_1.name="En1_Land1";
				
				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(235.4f,74.8f,12.9f),transform.rotation) as GameObject;
				en2_1.name="En2_Land1";
				
				en1_2=Instantiate(enemy_with_parashot,new Vector3(41.3f,39.35f,127.2f),transform.rotation) as GameObject;
				en1_2.name="En1_Land2";
				
				en2_2=Instantiate(enemy2_with_parashoot,new Vector3(87f,39.3f,81.6f),transform.rotation) as GameObject;
				en2_2.name="En2_Land2";
			}
			
			
			
			else if(scene_loading.level == 9) {
				
				GameObject en2_1,en1_1,en2_2,en1_2,en2_3;
				// Level 9 drops five clones, alternating the two airborne prefabs, each given an
				// En1_ or En2_ name.
				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(187.4f,46.1f,-23.8f),transform.rotation) as GameObject;
				en2_1.name="En2_Land1";
				
				en1_1=Instantiate(enemy_with_parashot,new Vector3(242.6f,75.7f,41.7f),transform.rotation) as GameObject;
				en1_1.name="En1_Land1";
				
				en2_2=Instantiate(enemy2_with_parashoot,new Vector3(91.89f,46.1f,57.6f),transform.rotation) as GameObject;
				en2_2.name="En2_Land2";
				
				en1_2=Instantiate(enemy_with_parashot,new Vector3(91.88f,37.84f,52.96f),transform.rotation) as GameObject;
				en1_2.name="En1_Land2";
				
				en2_3=Instantiate(enemy2_with_parashoot,new Vector3(91.89f,46.1f,57.6f),transform.rotation) as GameObject;
				en2_3.name="En2_Land3";
			}
			
			else if(scene_loading.level == 10) {
				GameObject en2_1,en1_1,en2_2,en1_2;
				// Level 10 drops four renamed clones, two of each airborne prefab, at heights
				// between 68.1 and 74.6.
				en2_1=Instantiate(enemy2_with_parashoot,new Vector3(188.8f,69.1f,42.1f),transform.rotation) as GameObject;
				en2_1.name="En2_Land1";
				
				en1_1=Instantiate(enemy_with_parashot,new Vector3(72.3f,68.1f,62.2f),transform.rotation) as GameObject;
				en1_1.name="En1_Land1";
				
				en2_2=Instantiate(enemy2_with_parashoot,new Vector3(112.51f,68.6f,138.4f),transform.rotation) as GameObject;
				en2_2.name="En2_Land2";
				
				en1_2=Instantiate(enemy_with_parashot,new Vector3(154.02f,74.6f,32.5f),transform.rotation) as GameObject;
				en1_2.name="En1_Land2";
				

			}

		}
		
	}
	
}
