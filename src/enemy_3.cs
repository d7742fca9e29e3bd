/*
 * Fires at the player on a repeating timer from wherever it stands, lowering the health shared
 * through enemy.playerHealth. It uses the same damage table, health bar, blood overlay and sound
 * sequence as enemy_2, but it never walks or turns, and Start does not touch FIRST_FIRE. Update
 * starts a shot when none is running and shoot.killEnemy is at least 1; enemy_fire then queues the
 * animation reset, the sounds and the re-arm after scene_loading.delay. Health at or below zero
 * loads the game over scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_3 : MonoBehaviour {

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
    /// Forwards to the static enemy.playerHealth, so damage from this script and the other enemy
    /// scripts adds up on one value.
    /// </summary>
    private static float playerHealth { get { return enemy.playerHealth; } set { enemy.playerHealth = value; } }

    private int i_rotate;
    private bool is_rotate;
    private Text health;

    private bool is_first_fire;

    private Scrollbar healthBar;
    private Image blood;
    private float alpha_value;
    private Color c;

    private bool is_fire_on_death;

    private AudioSource bullet_on_fps;

    void Start()
    {
        Time.timeScale = 1.0f;
        shoot.is_pause = false;
        is_first_fire = false;
        // Resets the shared health to 100 when this component starts, which also refills it for
        // every other enemy script.
        playerHealth = 100;

        healthBar = GameObject.FindWithTag("healthBar").GetComponent<Scrollbar>();
        transform = GetComponent<Transform>();

        charactercontroller = GetComponent<CharacterController>();

        anim = GetComponent<Animator>();

        // Empty slots fall back to this object's own AudioSource; slots 0 and 1 must exist for
        // ausio_sound_play.
        for (int i = 0; i < audioSource.Length; i++)
        {
            if (audioSource[i] == null)
                audioSource[i] = GetComponent<AudioSource>();
        }

        bullet_on_fps = GameObject.FindWithTag("city").GetComponent<AudioSource>();

        blood = GameObject.FindWithTag("fps_blood").GetComponent<Image>();

        // Color is a struct, so the changed copy is assigned back; alpha_value is 0 here, so the
        // overlay starts hidden.
        c = blood.color;
        c.a = alpha_value;
        blood.color = c;

    }


    void Update()
    {

        // Firing is skipped while paused, but the game over check below still runs every frame.
        if (!shoot.is_pause)
        {
            if (playerHealth > 0)
            {

          

                // is_rotate blocks a new shot until isShoot1 clears it, so only one shot cycle
                // runs at a time.
                if (!is_rotate && shoot.killEnemy >= 1)
                {
                    is_rotate = true;
                    if (!is_first_fire)
                    {
                        is_first_fire = true;
                        Invoke("enemy_fire", 2.0f);
                    }
                    else
                    {
                        // If ENEMYLEFT reads 0, no shot is fired and is_rotate stays true, so this
                        // enemy stops firing.
                        if (is_first_fire && PlayerPrefs.GetInt("ENEMYLEFT") != 0)
                        {
                            enemy_fire();
                        }
                    }
                }

            }

        }

        if (playerHealth <= 0)
        {
            Application.LoadLevel("game_over_scene");
        }
    }

    /// <summary>
    /// Invoked scene_loading.delay seconds after each shot to re-arm Update, so that delay sets the
    /// fire rate.
    /// </summary>
    void isShoot1()
    {
        is_rotate = false;
    }

    void isShoot2()
    {
        anim.SetBool("isShoot", false);
    }

    /// <summary>
    /// An exact zero after damage loads game over here; negative health is caught by Update's &lt;=
    /// 0 check.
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
    /// Same tiers as enemy_2: on level 1 a kill count of 1 costs 1 point, 2 or 3 cost 2, and 4
    /// costs 4; other counts only refresh the bar and overlay.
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
            print("enemy_3  " + enemy.playerHealth);
            // Float division maps health 0 to 100 onto the 0 to 1 bar size, and the overlay alpha
            // rises by the same amount health falls, so 75 health gives size 0.75 and alpha 0.25.
            healthBar.size = enemy.playerHealth / 100;

            alpha_value = 1 - (playerHealth / 100);
            c.a = alpha_value;

            blood.color = c;
        }

    }

    void ausio_sound_play()
    {
        // Yields 1 or 2, since the upper bound is exclusive; the impact sound follows 0.5 s later
        // even when clips are muted.
        int i_audio = Random.Range(1, 3);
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

    void FireOnEnemy()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            bullet_on_fps.Play();
        }
    }

}
