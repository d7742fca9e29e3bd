/*
 * Drives an enemy that turns toward the player object, shoots at it, and tracks the player's
 * health in a static value that every enemy instance shares. Start resets the time scale, the
 * pause flag and health to 100, and looks up the health bar, blood overlay and impact sound by
 * tag. Each unpaused Update turns toward `fps`, and once shoot.killEnemy reaches 1 it starts a
 * shot whenever none is pending; the first shot waits 2 seconds. enemy_fire takes damage through
 * PlayerHealth and schedules the animation reset, the sounds and the end of the shot. Health at or
 * below zero loads game_over_scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy : MonoBehaviour {

    private bool is_enemy_move = true;
    private bool is_shoot_by_enemy = true;

    private Transform transform;
    private CharacterController charactercontroller;
    private Animator anim;

    private int current;

    private float movementSpeed = 5f;
    private Rigidbody rb;

    public AudioSource[] audioSource;
    public GameObject bullet;
    public GameObject bulletHole;
    public float counter;
    public GameObject fps;
    /// <summary>
    /// Static, so each enemy's hits lower the same value; each instance's Start also writes it back
    /// to 100.
    /// </summary>
    public static float playerHealth = 100;
    public GameObject enemy_rotation;
    /// <summary>
    /// Maximum degrees per second, scaled by Time.deltaTime in Update.
    /// </summary>
    public float rotationSpeed = 0.5f;
    private float currentRotation = 1f;
    public float delayTime;

    private Transform myTransform;
    private Transform cameraHolder;

    private int i_rotate;
    /// <summary>
    /// True from the start of a shot until isShoot1 runs, so each enemy has at most one shot
    /// pending.
    /// </summary>
    private bool is_rotate;
    private Text health;
    private bool is_first_fire;

    private Scrollbar healthBar;
    private UnityEngine.UI.Image blood;
    private float alpha_value;
    private Color c;
    private bool is_fire_on_death;
    private AudioSource bullet_on_fps;

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
        shoot.is_pause = false;
        is_first_fire = false;
        playerHealth = 100;
        healthBar = GameObject.FindWithTag("healthBar").GetComponent<Scrollbar>();

        transform = GetComponent<Transform>();
        charactercontroller = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
        // Empty Inspector slots fall back to this object's own AudioSource; ausio_sound_play reads
        // slots 0 and 1, so the array needs at least two entries.
        for (int i = 0; i < audioSource.Length; i++)
        {
            if (audioSource[i] == null)
                audioSource[i] = GetComponent<AudioSource>();
        }

        bullet_on_fps = GameObject.FindWithTag("city").GetComponent<AudioSource>();
        blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();
        // c keeps a copy of the overlay colour so PlayerHealth only has to change its alpha.
        // alpha_value is still 0 here, so the overlay starts fully transparent.
        c = blood.color;
        c.a = alpha_value;
        blood.color = c;
    }
	
	// Update is called once per frame
	void Update () {

        if (!shoot.is_pause && playerHealth > 0)
        {
            var rotation = Quaternion.LookRotation(fps.transform.position - enemy_rotation.transform.position);
            // At the default 0.5 and 60 fps the turn is capped at about 0.008 degrees per frame.
            if (enemy_rotation.transform.rotation != rotation)
            {
                enemy_rotation.transform.rotation = Quaternion.RotateTowards(enemy_rotation.transform.rotation, rotation, rotationSpeed * Time.deltaTime);
            }
            /*** Keep Enemy Lookat - From Editor ***/
            if (anim.GetBool("isDeath"))
            {
                // While the isDeath animator flag is set, the x tilt is cleared and only the y and
                // z angles are kept.
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
            }
            /*** Keep Enemy Lookat - From Editor ***/
            if (!is_rotate && shoot.killEnemy >= 1)
            {
                is_rotate = true;
                if (!is_first_fire)
                {
                    is_first_fire = true;
                    // Invoke finds the method by its string name, so renaming enemy_fire stops
                    // this call without a compile error.
                    Invoke("enemy_fire", 2f);
                }
                else if (is_first_fire && PlayerPrefs.GetInt("ENEMYLEFT") != 0)
                {
                    

                    // Later shots fire in the same frame that isShoot1 clears is_rotate, but only
                    // while the ENEMYLEFT preference is nonzero.
                    enemy_fire();
                }
            }
        }
        // Runs even while paused, so zero health always ends the scene.
        if (playerHealth <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
    }


    private void isShoot1()
    {
        is_rotate = false;
    }
    private void isShoot2()
    {
        anim.SetBool("isShoot", false);
    }

    public void enemy_fire()
    {
        PlayerHealth();
        if (playerHealth == 0)
        {
            Application.LoadLevel("game_over_scene");
        }

        anim.SetBool("isShoot", true);
        Invoke("isShoot2", 1);
        if (PlayerPrefs.GetInt("ENEMYLEFT") != 0)
        {
            Invoke("ausio_sound_play", 0.5f);
        }
        // is_rotate clears only after scene_loading.delay seconds, so that value sets the time
        // between shots.
        Invoke("isShoot1", scene_loading.delay);
    }

    /// <summary>
    /// Damage rises in steps of 1, 2 and 4 as shoot.killEnemy grows, with steps that differ by
    /// level. For example, level 2 with killEnemy 5 takes 2, and level 5 with killEnemy 8 takes 4.
    /// A kill count missing from a level's list takes nothing, but the bar and overlay are still
    /// refreshed.
    /// </summary>
    public void PlayerHealth()
    {
        if (playerHealth > 0)
        {

            /***** Lavel By Lavel  *****/
            if (scene_loading.level == 1)
            {
                if (shoot.killEnemy == 1)
                {
                    playerHealth -= 1;
                }
                else if (shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    playerHealth -= 2;
                }
                else if (shoot.killEnemy == 4)
                {
                    playerHealth -= 4;
                }
            }
            else if (scene_loading.level == 2)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    playerHealth -= 1;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5)
                {
                    playerHealth -= 2;
                }
                else if (shoot.killEnemy == 6)
                {
                    playerHealth -= 4;
                }
            }
            else if (scene_loading.level == 3 || scene_loading.level == 4)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3)
                {
                    playerHealth -= 1;
                }
                else if (shoot.killEnemy == 4 || shoot.killEnemy == 5 || shoot.killEnemy == 6)
                {
                    playerHealth -= 2;
                }
                else if (shoot.killEnemy == 7)
                {
                    playerHealth -= 4;
                }
            }
            else if (scene_loading.level == 5)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    playerHealth -= 1;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    playerHealth -= 2;
                }
                else if (shoot.killEnemy == 8)
                {
                    playerHealth -= 4;
                }
            }
            else if (scene_loading.level == 6 || scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10)
            {
                if (shoot.killEnemy == 1 || shoot.killEnemy == 2 || shoot.killEnemy == 3 || shoot.killEnemy == 4)
                {
                    playerHealth -= 1;
                }
                else if (shoot.killEnemy == 5 || shoot.killEnemy == 6 || shoot.killEnemy == 7)
                {
                    playerHealth -= 2;
                }
                else if (shoot.killEnemy == 8)
                {
                    playerHealth -= 4;
                }
            }

            /***** Lavel By Lavel  *****/


            print("Enemy " + playerHealth);
            // playerHealth is a float, so this is not integer division: 75 gives a bar size of
            // 0.75.
            healthBar.size = playerHealth / 100;
            // At health 75 the alpha is 1 − 0.75 = 0.25, so the overlay darkens as health drops.
            alpha_value = (1 - (playerHealth / 100));
            c.a = alpha_value;
            blood.color = c;
        }
    }

    private void ausio_sound_play()
    {
        // The integer overload of Random.Range excludes its upper bound, so i is 1 or 2, each
        // equally likely.
        int i = Random.Range(1, 3);
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (i == 1)
            {
                audioSource[0].Play();
            }
            else
            {
                audioSource[1].Play();
            }
        }
        // Scheduled whether or not sound is on. The impact sound plays 0.5 s after the shot sound,
        // or 1 s after enemy_fire.
        Invoke("FireOnEnemy", 0.5f);
    }
    private void FireOnEnemy()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            bullet_on_fps.Play();
        }
    }
}
