/*
 * Lowers a parachuting enemy to a fixed landing point, chosen by scene_loading.level and, in
 * levels 3 and 6–10, by the GameObject's name. It then hides the parachute and retags the enemy.
 * Each unpaused frame steps the transform toward its target. The first frame that the x coordinate
 * equals the target's x, it sets is_landed, deactivates parashoot and tags enemy_with_parashot as
 * "Enemy2". Level 5, levels above 10 and any object whose name isn't listed for its level have no
 * branch, so those objects never move.
 */
using UnityEngine;

public class enemy2_landing : MonoBehaviour {

    public GameObject parashoot;
    /// <summary>
    /// This is the object that gets retagged, which may differ from the one this script moves.
    /// </summary>
    public GameObject enemy_with_parashot;
    public Animator anim;

    /// <summary>
    /// Makes the hide-and-retag happen only once. Movement calls continue after landing, but
    /// MoveTowards then returns the target unchanged.
    /// </summary>
    private bool is_landed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // While paused no steps are taken, so a drop in progress freezes in the air.
        if (!shoot.is_pause)
        {
            if (scene_loading.level == 1)
            {
                // Moves 0.2 units per frame, not scaled by Time.deltaTime, so the descent speed
                // follows the frame rate. For example, a 30-unit drop takes 150 frames, which is
                // 2.5 s at 60 fps or 5 s at 30 fps.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(153.88f, 14.50f, -16.32f), 0.2f);

                if (!is_landed)
                {
                    // Exact float equality works here because MoveTowards returns the target
                    // vector itself once within 0.2, so x then matches the literal exactly. Only x
                    // is compared: an object placed directly above its target with the same x
                    // counts as landed on its first frame.
                    if (transform.position.x == 153.88f)
                    {
                        is_landed = true;
                        parashoot.SetActive(false);
                        // Other objects only find this enemy under "Enemy2" after landing; objects
                        // looked up by that tag before this frame do not include it.
                        enemy_with_parashot.tag = "Enemy2";
                    }
                }
            }
            else if (scene_loading.level == 2)
            {
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(154.39f, 12.24287f, -2.92f), 0.2f);

                if (!is_landed)
                {
                    if (transform.position.x == 154.39f)
                    {
                        is_landed = true;
                        parashoot.SetActive(false);
                        enemy_with_parashot.tag = "Enemy2";
                    }
                }
            }
            else if (scene_loading.level == 3)
            {
                // In level 3 only the object named Enemy2_land1 moves; any other object running
                // this script stays where it starts.
                if (gameObject.name == "Enemy2_land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(145.275f, 1.047f, -40.011f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 145.275f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
            }
            else if (scene_loading.level == 4)
            {
                // Level 4 moves every object carrying this script, whatever its name, to one
                // shared point. The same point is En2_Land2's target in levels 6, 7 and 9.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(111.11f, 12.37f, 8.93f), 0.2f);

                if (!is_landed)
                {
                    if (transform.position.x == 111.11f)
                    {
                        is_landed = true;
                        parashoot.SetActive(false);
                        enemy_with_parashot.tag = "Enemy2";
                    }
                }
            }
            else if (scene_loading.level == 6)
            {
                // From level 6 on, the landing point depends on the object's exact name, so
                // renaming a scene object in the editor leaves it hanging in place.
                if (gameObject.name == "En2_Land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(127.87f, 0.000f, 11.85f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 127.87f)
                        {
                            // Prints "land" to the console, which happens only in the En2_Land1
                            // branches of levels 6–10.
                            print("land");
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land2")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(111.11f, 12.37f, 8.93f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 111.11f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land3")
                {
                    // Shares its x of 103.97 with level 8's En2_Land2, but the two targets differ
                    // in y and z.
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(103.97f, 13.91f, 41.05f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 103.97f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
            }
            else if (scene_loading.level == 7)
            {
                // Level 7 lists only En2_Land1 and En2_Land2; an object named En2_Land3 has no
                // branch here and does not move.
                if (gameObject.name == "En2_Land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(155.74f, 12.73f, 1.9f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 155.74f) 
                        {
                            print("land");
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land2")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(111.11f, 12.37f, 8.93f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 111.11f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
            }
            else if (scene_loading.level == 8)
            {
                // Level 8's En2_Land1 target has the same x and y as level 10's but a different z,
                // so both use the check x == 154.61.
                if (gameObject.name == "En2_Land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(154.61f, 14.33f, -13.87f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 154.61f)
                        {
                            print("land");
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land2")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(103.97f, 15.17f, 42.11f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 103.97f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
            }
            else if (scene_loading.level == 9)
            {
                // Level 9 is the only level besides 6 with three named landing points.
                if (gameObject.name == "En2_Land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(163.783f, 12.289f, 0.191f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 163.783f)
                        {
                            print("land");
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land2")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(111.11f, 12.37f, 8.93f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 111.11f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land3")
                {
                    // Lands at x 155.8, close to level 7's En2_Land1 target at 155.74. Each branch
                    // checks only its own literal, so changing one target's x means changing its
                    // matching check as well.
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(155.8f, 15.87f, 20.11f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 155.8f)
                        {
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
            }
            else if (scene_loading.level == 10)
            {
                // Level 10 lists two names, like levels 7 and 8.
                if (gameObject.name == "En2_Land1")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(154.61f, 14.33f, -18.15f), 0.2f);

                    if (!is_landed)
                    {
                        if (transform.position.x == 154.61f)
                        {
                            print("land");
                            is_landed = true;
                            parashoot.SetActive(false);
                            enemy_with_parashot.tag = "Enemy2";
                        }
                    }
                }
                else if (gameObject.name == "En2_Land2")
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(112.52f, 15.17f, 40.11f), 0.2f);

                    if (!is_landed)
                    {
                        // The x here must stay equal to the x given to MoveTowards just above, or
                        // is_landed is never set and the parachute stays visible.
                        if (transform.position.x == 112.52f)
                        {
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
