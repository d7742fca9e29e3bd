/*
 * Drives one enemy that walks to a fixed spot, turns toward the player and shoots on a timer,
 * lowering the player health shared through enemy.playerHealth. Start resets the time scale, the
 * pause flag and health, then finds the tagged health bar, blood overlay and impact sound. Each
 * unpaused frame, Update first moves the enemy toward a target chosen by scene_loading.level and
 * the GameObject name until the Animator's isReached flag is set. Once shoot.killEnemy is at least
 * 1, Update starts a shot, and enemy_fire uses Invoke to schedule the animation reset, the sounds
 * and the re-arm for the next shot. Health at or below zero loads the game over scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_2 : MonoBehaviour {

    /// <summary>
    /// Takes the name of the inherited transform property; it is filled from GetComponent in Start
    /// and used for all movement in Update.
    /// </summary>
    private Transform transform;
    private CharacterController charactercontroller;

    private Animator anim;

    private int current;
    private Rigidbody rb;

    public AudioSource[] audioSource;

    public GameObject bullet;
    public GameObject bulletHole;

    public float counter;

    public GameObject fps;
    public GameObject enemy_rotation;

    private bool is_enemy_move = true;
    private bool is_shoot_by_enemy = true;

    private float movementSpeed = 5;

    public float delayTime;

    public float rotationSpeed = 0.5f;
    private float currentRotation = 1;

    private Transform myTransform;
    private Transform cameraHolder;

    /// <summary>
    /// Reads and writes the static enemy.playerHealth, so every enemy script that uses it shares
    /// one player health value, and the reset in Start applies to all of them.
    /// </summary>
    private static float playerHealth { get { return enemy.playerHealth; } set { enemy.playerHealth = value; } }

    private int i_rotate;
    /// <summary>
    /// True while a shot cycle is running; isShoot1 clears it after scene_loading.delay, and that
    /// lets Update start the next shot.
    /// </summary>
    private bool is_rotate;
    private Text health;

    /// <summary>
    /// Set when the first shot is scheduled; the first shot waits 2 seconds, and later shots start
    /// at once.
    /// </summary>
    private bool is_first_fire;

    private Scrollbar healthBar;
    private Image blood;
    /// <summary>
    /// Alpha of the blood overlay, computed as 1 minus health/100 and written into the cached color
    /// c.
    /// </summary>
    private float alpha_value;
    private Color c;

    private bool is_fire_on_death;

    private AudioSource bullet_on_fps;

    void Start()
    {
        // Restores normal time flow and clears the shared pause flag, because Update skips
        // movement and firing while shoot.is_pause is true.
        Time.timeScale = 1.0f;
        shoot.is_pause = false;
        // Stores FIRST_FIRE as 1; the walking code in Update runs only while this key reads 0.
        PlayerPrefs.SetInt("FIRST_FIRE", 1);

        is_first_fire = false;
        // Refills the shared health; the health bar and overlay math in PlayerHealth assume a
        // range of 0 to 100.
        playerHealth = 100;

        healthBar = GameObject.FindWithTag("healthBar").GetComponent<Scrollbar>();
        transform = GetComponent<Transform>();

        charactercontroller = GetComponent<CharacterController>();

        anim = GetComponent<Animator>();

        // Empty Inspector slots fall back to this object's own AudioSource; ausio_sound_play uses
        // slots 0 and 1, so the array needs at least two entries.
        for (int i = 0; i < audioSource.Length;i++)
        {
            if (audioSource[i] == null)
                audioSource[i] = GetComponent<AudioSource>();
        }

        bullet_on_fps = GameObject.FindWithTag("city").GetComponent<AudioSource>();

        blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();

        // Color is a struct, so the alpha is changed on the copy c and then assigned back;
        // alpha_value is still 0 here, so the overlay starts invisible.
        c = blood.color;
        c.a = alpha_value;
        blood.color = c;

    }


    void Update()
    {

        // Movement, turning and firing are skipped while paused; the game over check at the end of
        // Update runs regardless.
        if (!shoot.is_pause)
        {
            // Walking runs only while FIRST_FIRE is 0 and the death flag is off; each level branch
            // picks a fixed target by object name, and names not listed do not move.
            if (PlayerPrefs.GetInt("FIRST_FIRE") == 0 && !anim.GetBool("isDeath"))
            {
                if ((scene_loading.level == 1))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0) && (gameObject.name == "WALK1") && !anim.GetBool("isReached"))
                    {
                        // MoveTowards steps at most 0.2 units per frame and returns the target
                        // exactly once it is within 0.2, so the exact float test below can become
                        // true; from 1 unit away, arrival takes five frames.
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(130.94f, 0, -35.79f), 0.2f);
                        if (transform.position.x == 130.94f)
                        {
                            // Setting isReached ends the walk for good, because every branch
                            // checks this flag before it moves.
                            anim.SetBool("isReached", true);
                        }
                    }
                }
                else if ((scene_loading.level == 2))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "WALK1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(171.57f, 0, -22.67f), 0.2f);
                                if (transform.position.x == 171.57f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "WALK2"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(136.78f, 0, -49.46f), 0.2f);
                                if (transform.position.x == 136.78f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "WALK3") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(136.78f, 0, -42.05f), 0.2f);
                            if (transform.position.x == 136.78f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 3))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0 && !anim.GetBool("isReached")))
                    {
                        // On level 3 every object moves to the same target, whatever its name.
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(136.78f, 0, -49.46f), 0.2f);
                        if (transform.position.x == 136.78f)
                        {
                            anim.SetBool("isReached", true);
                        }
                    }
                }
                else if ((scene_loading.level == 4))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "Enemy2_walk1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(150.43f, 0, -62.77f), 0.2f);
                                if (transform.position.x == 150.43f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk2"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(156.99f, 0, -31.89f), 0.2f);
                                if (transform.position.x == 156.99f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(145.41f, 0, -39.84f), 0.2f);
                            if (transform.position.x == 145.41f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 5))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "Enemy2_walk1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                // This target has y = 1, so the walk also changes height; the
                                // arrival test still compares only x.
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(134.07f, 1f, -43.63f), 0.2f);
                                if (transform.position.x == 134.07f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk2"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(145.41f, 0, -47.87f), 0.2f);
                                if (transform.position.x == 145.41f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(148.97f, 0, -62.88f), 0.2f);
                            if (transform.position.x == 148.97f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 6))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "Enemy2_walk1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(175.32f, 0, -22.99f), 0.2f);
                                if (transform.position.x == 175.32f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk2"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(145.41f, 0, -8.2f), 0.2f);
                                if (transform.position.x == 145.41f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(153.28f, 0, -63.83f), 0.2f);
                            if (transform.position.x == 153.28f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 7))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "Enemy2_walk1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(145.56f, 1f, -59.6f), 0.2f);
                                if (transform.position.x == 145.56f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk2") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(143.51f, 0, -44.38f), 0.2f);
                            if (transform.position.x == 143.51f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 8))
                {
                    if ((PlayerPrefs.GetInt("FIRST_FIRE") == 0))
                    {
                        if ((gameObject.name == "Enemy2_walk1"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(205.06f, 1f, -19.04f), 0.2f);
                                if (transform.position.x == 205.06f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk2"))
                        {
                            if (!anim.GetBool("isReached"))
                            {
                                // This target sits at y = 12.73, so this walker climbs while it
                                // moves.
                                transform.position = Vector3.MoveTowards(transform.position, new Vector3(167.83f, 12.73f, 0.26f), 0.2f);
                                if (transform.position.x == 167.83f)
                                {
                                    anim.SetBool("isReached", true);
                                }
                            }
                        }
                        else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(149.53f, 1f, 20.15f), 0.2f);
                            if (transform.position.x == 149.53f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                }
                else if ((scene_loading.level == 9))
                {
                    if ((gameObject.name == "Enemy2_walk1"))
                    {
                        // On level 9, Enemy2_walk1 is marked as arrived on its first frame without
                        // moving, so it stays where it was placed.
                        if (!anim.GetBool("isReached"))
                        {
                            anim.SetBool("isReached", true);
                        }
                    }
                    else if ((gameObject.name == "Enemy2_walk2"))
                    {
                        if (!anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(146.91f, 0, 57.08f), 0.2f);
                            if (transform.position.x == 146.91f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                    else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(149.53f, 1f, 20.15f), 0.2f);
                        if (transform.position.x == 149.53f)
                        {
                            anim.SetBool("isReached", true);
                        }
                    }
                }
                else if ((scene_loading.level == 10))
                {
                    if ((gameObject.name == "Enemy2_walk1"))
                    {
                        if (!anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(152.83f, 0, -63.15f), 0.2f);
                            if (transform.position.x == 152.83f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                    else if ((gameObject.name == "Enemy2_walk2"))
                    {
                        if (!anim.GetBool("isReached"))
                        {
                            transform.position = Vector3.MoveTowards(transform.position, new Vector3(174.8298f, 0, -23.21f), 0.2f);
                            if (transform.position.x == 174.8298f)
                            {
                                anim.SetBool("isReached", true);
                            }
                        }
                    }
                    else if ((gameObject.name == "Enemy2_walk3") && !anim.GetBool("isReached"))
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(147f, 0, 1.26f), 0.2f);
                        if (transform.position.x == 147f)
                        {
                            anim.SetBool("isReached", true);
                        }
                    }
                }
            }


            // Turning and firing happen only while the shared health is positive.
            if (playerHealth > 0)
            {

                // Turns the enemy_rotation object toward the fps object by at most rotationSpeed
                // degrees per second; at the default 0.5, a 90 degree turn takes 180 seconds.
                Quaternion rot1 = Quaternion.LookRotation(fps.transform.position - enemy_rotation.transform.position);
                if (enemy_rotation.transform.rotation != rot1)
                {
                    enemy_rotation.transform.rotation = Quaternion.RotateTowards(enemy_rotation.transform.rotation, rot1, rotationSpeed * Time.deltaTime);
                }

                if (anim.GetBool("isDeath"))
                {
                    // Once the death flag is set, the tilt about the X axis is zeroed each frame,
                    // and yaw and roll are kept.
                    transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
                }

                    // A shot starts only when none is running and shoot.killEnemy is at least 1;
                    // is_rotate stays true until isShoot1 runs, so only one cycle is active at a
                    // time.
                    if (!is_rotate && shoot.killEnemy >= 1)
                    {
                        is_rotate = true;
                        if (!is_first_fire)
                        {
                            is_first_fire = true;
                            // The first shot is delayed 2 seconds; is_rotate stays true in the
                            // meantime, so no second shot is queued.
                            Invoke("enemy_fire", 2.0f);
                        }
                        else
                        {
                            // Later shots fire at once, but only while ENEMYLEFT is nonzero; if it
                            // is 0, is_rotate is left true with no isShoot1 queued, so this enemy
                            // stops firing.
                            if (is_first_fire && PlayerPrefs.GetInt("ENEMYLEFT") != 0)
                            {
                                enemy_fire();
                            }
                        }
                    }

            }




        }

        // This check sits outside the pause test, so health at or below zero loads the game over
        // scene even while paused.
        if(playerHealth <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
    }

    /// <summary>
    /// Invoked scene_loading.delay seconds after each shot; clearing is_rotate re-arms Update, so
    /// that delay sets the fire rate.
    /// </summary>
    void isShoot1()
    {
        is_rotate = false;
    }

    /// <summary>
    /// Invoked one second after a shot to end the shooting animation.
    /// </summary>
    void isShoot2()
    {
        anim.SetBool("isShoot", false);
    }

    /// <summary>
    /// Runs one shot: apply damage, then load game over if health is exactly 0, then start the
    /// shoot animation with its end queued at 1 s. The shot sound is queued at 0.5 s while
    /// ENEMYLEFT is nonzero, and the re-arm is queued after scene_loading.delay. Negative health
    /// falls to Update's &lt;= 0 check.
    /// </summary>
    public void enemy_fire()
    {

        PlayerHealth();

        if (playerHealth == 0)
        {
            Application.LoadLevel("game_over_scene");
        }

        anim.SetBool("isShoot", true);
        Invoke("isShoot2", 1.0f);


        if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
        {
            Invoke("ausio_sound_play", 0.5f);
        }


        Invoke("isShoot1", scene_loading.delay);

    }

    /// <summary>
    /// Damage grows with the kill count in shoot.killEnemy, from 1 point to 2 and then 4, with the
    /// thresholds set per level; on level 2, for example, a count of 5 costs 2 points and takes 100
    /// to 98. Counts not listed for a level cost nothing but still refresh the bar and overlay.
    /// </summary>
    void PlayerHealth()
    {
        if (playerHealth > 0)
        {

            if (scene_loading.level == 1)
            {
                if (shoot.killEnemy == 1)
                {
                    enemy.playerHealth--;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.playerHealth = enemy.playerHealth - 2;
                }
                else if (shoot.killEnemy == 4)
                {
                    enemy.playerHealth = enemy.playerHealth - 4;
                }
            }
            else if (scene_loading.level == 2)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.playerHealth--;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5)
                {
                    enemy.playerHealth = enemy.playerHealth - 2;
                }
                else if (shoot.killEnemy == 6)
                {
                    enemy.playerHealth = enemy.playerHealth - 4;
                }
            }
            else if (scene_loading.level == 3 || scene_loading.level == 4)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    enemy.playerHealth--;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    enemy.playerHealth = enemy.playerHealth - 2;
                }
                else if (shoot.killEnemy == 7)
                {
                    enemy.playerHealth = enemy.playerHealth - 4;
                }
            }
            else if ((scene_loading.level == 5))
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.playerHealth--;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.playerHealth = enemy.playerHealth - 2;
                }
                else if (shoot.killEnemy == 8)
                {
                    enemy.playerHealth = enemy.playerHealth - 4;
                }
            }
            else if (scene_loading.level == 6 || scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    enemy.playerHealth--;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    enemy.playerHealth = enemy.playerHealth - 2;
                }
                else if (shoot.killEnemy == 8)
                {
                    enemy.playerHealth = enemy.playerHealth - 4;
                }
            }
            print("enemy_2  " + enemy.playerHealth);
            // Health is a float, so dividing by 100 maps 0 to 100 onto the scrollbar's 0 to 1
            // size; 98 gives 0.98.
            healthBar.size = enemy.playerHealth / 100;

            // The blood overlay becomes more opaque as health drops: 98 health gives alpha 0.02,
            // and 50 gives 0.5.
            alpha_value = 1 - (playerHealth / 100);
            c.a = alpha_value;

            blood.color = c;
        }

    }

    void ausio_sound_play()
    {
        // Integer Random.Range excludes its upper bound, so this yields 1 or 2 with equal odds and
        // picks clip slot 0 or 1.
        int i_audio = Random.Range(1, 3);
        // Clips play only when the Sound preference is 0; FireOnEnemy is queued either way, 1
        // second after the shot started.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (i_audio == 1)
            {
                audioSource[0].Play();
            }
            else
            {
                audioSource[1].Play();
            }
        }
        Invoke("FireOnEnemy", 0.5f);
    }

    /// <summary>
    /// Plays the impact sound on the AudioSource of the object tagged city, 0.5 s after the shot
    /// sound, with the same Sound preference test.
    /// </summary>
    void FireOnEnemy()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            bullet_on_fps.Play();
        }
    }

}
