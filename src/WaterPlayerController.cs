/*
 * Runs a side-scrolling player that moves right at a fixed speed, jumps on keyboard or touch
 * input, takes damage from tagged colliders, and tracks HP, lives, a pickup counter and a
 * countdown timer on GUIText and GUITexture HUD objects. Update drives every frame: Motion,
 * ManageTime, ManageHUD and DamageControl run first, then the dash push, the one-way platform
 * toggle and the touch buttons. The physics callbacks only set flags such as isDamaged, isDead,
 * playerWin and isCheckPointed, or change HP; Motion and the timers act on those flags in later
 * frames. Progress lives in PlayerPrefs: Start restores lives, score, time, checkpoint and item
 * keys, LoadLevel reloads the scene after a death, and the win path writes this level's grade,
 * unlocks the next level and lets ManageLevel pick the scene to load.
 */
using UnityEngine;

public class WaterPlayerController : MonoBehaviour {

    //Speed
    public float speed;
    /// <summary>
    /// Upward force added once per jump in Motion, so the height it gives depends on the
    /// rigidbody's mass.
    /// </summary>
    public float powerJump;

    //Colliders
    private bool inTheFloor;
    private bool touchTheFloor;
    /// <summary>
    /// End point of the ground probe that starts at the player's pivot, so it must sit just below
    /// the feet.
    /// </summary>
    public Transform FloorCheck;

    //Directions
    private bool direction;

    //Attack
    private float attackInterval;
    /// <summary>
    /// Seconds since playerWin became true. The win screen appears once this reaches 2.
    /// </summary>
    private float intervalCount;
    /// <summary>
    /// Stays at zero until the one-time win actions have run, then counts seconds; the scene
    /// changes once it reaches 2.
    /// </summary>
    private float intervalCount2;
    /// <summary>
    /// Seconds spent in the damaged state. DamageControl clears the state and resets this to 0 once
    /// it reaches 0.5.
    /// </summary>
    private float damageInterval;
    /// <summary>
    /// While true, jump input is ignored in Motion and the animator's DamagedJump flag is held on.
    /// </summary>
    private bool isDamaged;

    //Jump Count
    private float jumpInterval;
    private float intervalCountJump;
    private bool atacou;
    /// <summary>
    /// While true and the animator shows no damage, Update pushes the player forward, and contact
    /// with Enemy, EnemySpike or EnemyFly does no damage.
    /// </summary>
    private bool atacouDash;
    
    //GameObjects
    public GameObject ovo;
    public GameObject pancada;
    public GameObject pancadaVoadora;
    public GameObject dash;
    public GameObject itemBoneca;
    public GameObject itemPuzzle;
    /// <summary>
    /// Spawn point for itemBoneca, used when Start finds no saved "bonecaTake" key.
    /// </summary>
    public GameObject bonecaPosition;
    public GameObject puzzlePosition;
    /// <summary>
    /// Indices 0 to 3 are instantiated as the win screen according to which items were taken. Index
    /// 4 is moved onto the camera when the game pauses and to (0, 20) when it resumes.
    /// </summary>
    public GameObject[] screen;
    public GameObject[] onPauseButtons;
    
    //Positions
    private Vector2 shootPosition;
    private Vector2 pancadaPosition;
    private Vector2 dashPosition;
    private Vector2 lifeGainPosition;
    
    //JumpAvaiables
    public bool doubleJump;
    public bool jumpTimeToDouble;
    /// <summary>
    /// Set by the Exit trigger. It switches Motion from normal play into the timed win sequence.
    /// </summary>
    public bool playerWin;
    /// <summary>
    /// Main camera transform, used to place the win and pause screens where the player can see
    /// them.
    /// </summary>
    private Transform cam;

    //Commands
    private bool jumpButton;
    /// <summary>
    /// True while a touch rests on buttonA. It raises the stomp bounce from 500 to 800, the same as
    /// holding the keyboard Jump button.
    /// </summary>
    private bool jumpButtonPressed;
    private bool shootButton;
    private bool esquerdaButton;
    private bool direitaButton;
    private bool isPaused;
    private float directionButton;

    //SettingsButtons
    public GUITexture buttonLeft;
    public GUITexture buttonRight;
    public GUITexture buttonA;
    public GUITexture buttonB;
    public GUITexture buttonPause;

    //GUI
    public GameObject tempo;        //Tempo
    public GameObject hp;           //Hp
    public GameObject life;         //Vidas
    public GameObject bala;         //Munição
    public GameObject puzzle;
    public GameObject boneca;
    public GameObject explosion;
    public GameObject lifeGain;
    /// <summary>
    /// ManageHP picks from this array: index 0 for 1 HP, 1 for 2 HP, 2 for 3 or more, and 3 for 0
    /// or less. The array assigned in the inspector therefore needs four entries.
    /// </summary>
    public Texture2D[] hearts = new Texture2D[3];
    /// <summary>
    /// Index 0 is the not-taken icon and index 1 the taken icon. The same layout applies to
    /// bonecas.
    /// </summary>
    public Texture2D[] puzzles = new Texture2D[2];
    public Texture2D[] bonecas = new Texture2D[2];

    //Values
    public int maxHp;
    /// <summary>
    /// Lives, stored under the "vidas" key. This value is written back by SaveVidas on death, on
    /// win and on game over.
    /// </summary>
    public int currentLife;
    private int currentHp;
    private int currentPuzzle;
    private int currentBoneca;
    /// <summary>
    /// Countdown in seconds. It starts at 300 on a fresh run and is carried across death reloads
    /// through the "time" key.
    /// </summary>
    public float currentTime;
    private bool puzzleTaked; //Valor para pegar o item
    private bool bonecaTaked; //Valor para pegar o item

    /// <summary>
    /// The player's collider. It is made a trigger on death so the body falls through solid ground.
    /// </summary>
    public BoxCollider2D box;

    //Pause Optiosn
    private bool isDead;
    /// <summary>
    /// Ensures the death launch and physics changes in Motion happen only once.
    /// </summary>
    private bool isDead2;
    /// <summary>
    /// Set on the first Killhole contact. The next Killhole contact reloads the level instead of
    /// dealing damage.
    /// </summary>
    private bool isDeadHole;
    /// <summary>
    /// Set when death happened away from a Killhole, so the first Killhole the falling body reaches
    /// reloads straight away.
    /// </summary>
    private bool isDeadHole2;
    /// <summary>
    /// Pickup counter stored under "balas". It wraps from 100 back to 0 and grants a life.
    /// </summary>
    private int currentScore;
    /// <summary>
    /// Keeps the pause setup from running more than once until PauseControls("p") clears it.
    /// </summary>
    private bool inThePause;

    //Skins
    private int playerSkin;

    //Controller
    private Animator playerAnimator;

    //Sounds
    public AudioClip jumpSound;
    public AudioClip damageSound;
    private AudioSource source;
    public AudioClip alarm;
    /// <summary>
    /// Makes the low-time alarm play only once per scene load.
    /// </summary>
    private bool alarmeTocou;

    //Positions Locals
    private Vector2 explosionLocal;

    //CheckPoint
    protected bool isCheckPointed;

    public GameObject checkPoint;
    public GameObject beginPoint;

    //Level System Save

    public string dreamLevel;
    /// <summary>
    /// Built in Start as "level" + dreamLevel. It is the PlayerPrefs key for this level's grade
    /// from 0 to 4, which the win path writes and Start reads.
    /// </summary>
    protected string saveLevel;
    /// <summary>
    /// The level id used to build nextSaveLevel, and the value ManageLevel uses to choose the next
    /// scene.
    /// </summary>
    public string nextDreamLevel;
    protected string nextSaveLevel;

    //Bonus Rescue

    private bool isPuzzleComplete;

    /// <summary>
    /// Handles the ground probe, forward movement and the player's state each frame. It runs one of
    /// three branches: the timed win sequence, normal jump handling while alive, or the one-time
    /// death launch.
    /// </summary>
    void Motion()
    {
        // The bit shift turns the "Floor" layer index into a single-layer mask, so only that layer
        // is hit. For example, layer 8 becomes 256.
        inTheFloor = Physics2D.Linecast(
            transform.position,
            FloorCheck.position,
            1 << LayerMask.NameToLayer("Floor"));

        // Runs before the pause and death checks, so the player keeps moving until speed is 0.
        // When paused, timeScale is 0, so deltaTime is 0 and no movement happens.
        transform.Translate(Vector2.right * speed * Time.deltaTime);

        // Clears any rotation each frame so physics torque cannot tip the sprite over.
        transform.eulerAngles = new Vector2(0, 0);
        //Jump && Movement Rules
        if (!isPaused)
        {

            if (playerWin)
            {
                intervalCount += Time.deltaTime;

                // Lets the player stand at the exit for 2 seconds before anything is shown.
                if (intervalCount >= 2)
                {

                    //a tela e o estado salvo, uma vez so
                    if (intervalCount2 == 0)
                    {
                        Vector2 winPosition = new Vector2(cam.position.x, 0);

                        // The grade written here is 4 for both items, 2 for boneca only, 3 for
                        // puzzle only and 1 for neither. CheckBonus and Start both read these
                        // values.
                        if (bonecaTaked == true && puzzleTaked == true)
                        {
                            Instantiate(screen[0], winPosition, Quaternion.identity);
                            PlayerPrefs.SetInt(saveLevel, 4);
                        }
                        else if (bonecaTaked == true)
                        {
                            Instantiate(screen[1], winPosition, Quaternion.identity);
                            PlayerPrefs.SetInt(saveLevel, 2);
                        }
                        else if (puzzleTaked == true)
                        {
                            Instantiate(screen[3], winPosition, Quaternion.identity);
                            PlayerPrefs.SetInt(saveLevel, 3);
                        }
                        else
                        {
                            Instantiate(screen[2], winPosition, Quaternion.identity);
                            PlayerPrefs.SetInt(saveLevel, 1);
                        }

                        PlayerPrefs.Save();
                        // Runs after the grade is set, so the level just finished counts toward
                        // the puzzle total. ManageLevel later reads the isPuzzleComplete flag it
                        // sets.
                        CheckBonus();
                        NextLevel();


                        // Keeps the timer from reaching zero during the remaining wait. For
                        // example, 3 s left becomes 7 s, which outlasts the 2 more seconds before
                        // the scene changes.
                        if (currentTime < 5f)
                        {
                            currentTime = currentTime + 4;
                        }
                    }

                    intervalCount2 += Time.deltaTime;

                    // About 4 seconds after reaching the exit, lives and score are saved. The run
                    // keys are then deleted so the next level starts without a checkpoint, a
                    // carried time or taken items.
                    if (intervalCount2 >= 2)
                    {
                        SaveVidas(currentLife);
                        SaveScore(currentScore);

                        PlayerPrefs.DeleteKey("checkPoint");
                        PlayerPrefs.DeleteKey("time");
                        PlayerPrefs.DeleteKey("bonecaTake");
                        PlayerPrefs.DeleteKey("puzzleTake");

                        ManageLevel();
                    }


                }
            }

            else if (!isDead)
            {
                // Jump lockout timer. When it ends, doubleJump is cleared and another jump becomes
                // possible.
                if (jumpTimeToDouble)
                {
                    intervalCountJump += Time.deltaTime;

                    if (intervalCountJump >= jumpInterval)
                    {
                        doubleJump = false;

                        playerAnimator.SetBool("Walking", false);
                        intervalCountJump = 0;
                        jumpTimeToDouble = false;
                    }
                }


                if (Input.GetButtonDown("Jump") || jumpButton)
                {
                    if (!isDamaged)
                    {

                        // The lock is timed rather than tied to inTheFloor, so once 0.5 s has
                        // passed a new jump can start wherever the player is.
                        if (doubleJump == false)
                        {

                            rigidbody2D.AddForce(transform.up * powerJump);
                            playerAnimator.SetBool("Walking", true);
                            source.PlayOneShot(jumpSound);
                            doubleJump = true;
                            jumpTimeToDouble = true;

                        }

                        // Cleared only when the player is not damaged, so a touch jump pressed
                        // during damage waits and runs once isDamaged clears.
                        jumpButton = false;

                    }
                }
            }

            else
            {
                if (!isDead2)
                {
                    playerAnimator.SetBool("DamagedJump", true);
                    playerAnimator.SetBool("Dead", true);
                    // Heavier gravity and a fixed mass make the death hop the same size whatever
                    // the inspector values are.
                    rigidbody2D.gravityScale = 4;
                    rigidbody2D.mass = 1;

                    // After a Killhole death the hop is 200. Otherwise it is 100, and isDeadHole2
                    // is set so the first Killhole reached reloads the level.
                    if (isDeadHole)
                    {
                        rigidbody2D.AddForce(transform.up * 200);
                    }
                    else
                    {
                        rigidbody2D.AddForce(transform.up * 100);
                        isDeadHole2 = true;
                    }

                    // As a trigger, the body drops through the floor into a Killhole, whose
                    // OnTriggerEnter2D calls LoadLevel.
                    box.isTrigger = true;

                    isDead2 = true;
                }
            }
        }
    }

    //Initials Controls
    void Start()
    {
        // Runs once per scene load. It restores the HUD and the saved run state from PlayerPrefs,
        // places the player, and sets up the items from the level's stored grade.
        Application.targetFrameRate = 60;
        // Requires an object tagged MainCamera in the scene, or this line throws.
        cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
        playerSkin = 0;
        attackInterval = 0.5f;
        jumpInterval = 0.5f;
        playerAnimator = GetComponent<Animator>();
        source = GetComponent<AudioSource>();
        hp.guiTexture.texture = hearts[2];

        currentScore = LoadScore();

        // Two-digit display: 7 becomes " x07" and 12 becomes " x12".
        if (currentScore <= 9)
        {
            bala.guiText.text = " x0" + currentScore;
        }
        else
        {
            bala.guiText.text = " x" + currentScore;
        }

        currentLife = LoadVidas();

        // A missing "vidas" key reads as 0, so both a first run and a run with no lives left start
        // again with 3.
        if (currentLife <= 0)
        {
            SaveVidas(3);
            currentLife = LoadVidas();
        }

        if (currentLife <= 9)
        {
            life.guiText.text = "  x0" + currentLife;
        }
        else
        {
            life.guiText.text = "  x" + currentLife;
        }

        // A carried time of 0 or less restarts at 300 and sets checkpoint to 0. With checkpoint 0,
        // the code below leaves the player where the scene placed them.
        if (PlayerPrefs.HasKey("time"))
        {
            currentTime = LoadTime();

            if (currentTime <= 0)
            {
                currentTime = 300;
                PlayerPrefs.SetInt("checkPoint", 0);
            }
        }
        else
        {
            currentTime = 300;
        }

        currentHp = maxHp;
        directionButton = Input.GetAxisRaw("Horizontal");
        directionButton = 0f;

        // If checkpoint is 1, the player starts at checkPoint. If it is 0, the scene position is
        // kept. If the key is missing, as after a win, game over or quit, the player starts at
        // beginPoint.
        if (PlayerPrefs.HasKey("checkPoint"))
        {

            if (PlayerPrefs.GetInt("checkPoint") == 1)
            {
                gameObject.transform.position = checkPoint.transform.position;
            }
        }
        else
        {
            gameObject.transform.position = beginPoint.transform.position;
        }

        //Save Level Searching

        saveLevel = "level" + dreamLevel;
        // nextSaveLevel is the grade key NextLevel writes to unlock the next level.
        nextSaveLevel = "level" + nextDreamLevel;

        // A missing key reads 0, and no branch below handles 0. NextLevel stores 1 when it unlocks
        // a level, so an unlocked level that has not been cleared reads 1 and spawns both items.
        int level = PlayerPrefs.GetInt(saveLevel);

        //Verify puzzle and boneca in levels

        if (level == 1)
        {
            // "bonecaTake" exists only after a pickup in this run and survives death reloads. If
            // it is present the item is not spawned again and the icon shows it as taken.
            if (PlayerPrefs.HasKey("bonecaTake"))
            {

                if (PlayerPrefs.GetInt("bonecaTake") == 1)
                {
                    boneca.guiTexture.texture = bonecas[1];
                    bonecaTaked = true;

                }

            }
            else
            {
                Vector2 bonecaLocal = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
                Instantiate(itemBoneca, bonecaLocal, transform.rotation);
                boneca.guiTexture.texture = bonecas[0];
                bonecaTaked = false;
            }

            if (PlayerPrefs.HasKey("puzzleTake"))
            {

                if (PlayerPrefs.GetInt("puzzleTake") == 1)
                {
                    puzzle.guiTexture.texture = puzzles[1];
                    puzzleTaked = true;

                }

            }
            else
            {
                Vector2 puzzleLocal = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
                Instantiate(itemPuzzle, puzzleLocal, transform.rotation);
                puzzle.guiTexture.texture = puzzles[0];
                puzzleTaked = false;
            }
        }

        // Grade 2 means boneca was taken on an earlier clear, so only the puzzle item can spawn.
        if (level == 2)
        {
            boneca.guiTexture.texture = bonecas[1];
            bonecaTaked = true;

            if (PlayerPrefs.HasKey("puzzleTake"))
            {

                if (PlayerPrefs.GetInt("puzzleTake") == 1)
                {
                    puzzle.guiTexture.texture = puzzles[1];
                    puzzleTaked = true;

                }

            }
            else
            {
                Vector2 puzzleLocal = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
                Instantiate(itemPuzzle, puzzleLocal, transform.rotation);
                puzzle.guiTexture.texture = puzzles[0];
                puzzleTaked = false;
            }
        }

        // Grade 3 means the puzzle was taken on an earlier clear, so only boneca can spawn.
        if (level == 3)
        {

            if (PlayerPrefs.HasKey("bonecaTake"))
            {

                if (PlayerPrefs.GetInt("bonecaTake") == 1)
                {
                    boneca.guiTexture.texture = bonecas[1];
                    bonecaTaked = true;

                }

            }
            else
            {
                Vector2 bonecaLocal = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
                Instantiate(itemBoneca, bonecaLocal, transform.rotation);
                boneca.guiTexture.texture = bonecas[0];
                bonecaTaked = false;
            }

            puzzle.guiTexture.texture = puzzles[1];
            puzzleTaked = true;
        }

        // Grade 4 means both items were taken before, so neither spawns and both icons show as
        // taken.
        if (level == 4)
        {
            boneca.guiTexture.texture = bonecas[1];
            bonecaTaked = true;
            puzzle.guiTexture.texture = puzzles[1];
            puzzleTaked = true;
        }

    }

    //Constant Handlers
    void Update()
    {
        // Motion runs before DamageControl, so a hit registered this frame still blocks the jump.
        // DamageControl is also called from the collision handlers, which adds extra time to the
        // damage timer on hit frames.
        Motion();        
        ManageTime();
        ManageHUD();
        DamageControl();

        //Attacks
        if (atacouDash && playerAnimator.GetBool("DamagedJump") == false && playerAnimator.GetBool("Damaged") == false)
        {
            // The dash lasts while atacouDash is set and neither damage flag is on in the
            // animator. Any damage animation ends it through the else branch.
            if (direction)
            {
                transform.Translate(Vector2.right * 20 * Time.deltaTime);
                rigidbody2D.AddForce(transform.up * 10); 
            }
            else
            {
                transform.Translate(Vector2.right * 20 * Time.deltaTime);
                rigidbody2D.AddForce(transform.up * 10);
            }
        }

        else
        {
            atacouDash = false;
        }

        // One-way platforms. While moving upward the Player–Platform layer collision is turned off
        // so the player passes through; it is turned back on when falling or at rest. This setting
        // is global for all objects on those layers.
        if (rigidbody2D.velocity.y > 0)
        {
            Debug.Log(rigidbody2D.velocity.y);
            Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), true);
        }
        else
        {
            Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), false);
        }


        //Mobile Controls
        if (Input.touchCount > 0)
        {
            // Each touch is checked against every button in each phase, so a touch over
            // overlapping rectangles can set several flags in the same frame.
            for (int i = 0; i < Input.touchCount; ++i)
            {
                if (!isPaused)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {

                        if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Touching Left Control");
                            esquerdaButton = true;
                            directionButton = -1f;
                        }

                        if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Touching Right Control");
                            direitaButton = true;
                            directionButton = 1f;
                        }

                        if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Touching Jump Control");
                            jumpButton = true;
                        }

                        if (buttonB.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Touching Shoot Control");
                            shootButton = true;
                        }

                        // Only sets the flag. The pause setup runs in a later frame, in the else
                        // branch, while a touch is present.
                        if (buttonPause.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Touching Pause");
                            isPaused = true;
                        }
                    }   //End Phase Began

                    // A finger resting on A marks it as held, which raises the stomp bounce in
                    // OnCollisionEnter2D.
                    if (Input.GetTouch(i).phase == TouchPhase.Stationary)
                    {
                        if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Jump Button Pressed");
                            jumpButtonPressed = true;
                        }
                    }   //End Stationary

                    if (Input.GetTouch(i).phase == TouchPhase.Moved)
                    {
                        if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Right Moving");
                            direitaButton = true;
                            directionButton = 1f;
                        }

                        if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Left Moving");
                            esquerdaButton = true;
                            directionButton = -1f;
                        }
                    }   //End Moving

                    // Releasing a finger clears the flags of the button under it. A held flag
                    // stays set if the finger slides off before lifting.
                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {

                        if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("No Touch Left Control");
                            esquerdaButton = false;
                            directionButton = 0f;
                        }

                        if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("No Touch Left Control");
                            direitaButton = false;
                            directionButton = 0f;
                        }

                        if (buttonB.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("No Touch B");
                            shootButton = false;
                        }

                        if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("No Touch A");
                            jumpButton = false;
                            jumpButtonPressed = false;
                        }

                        // Any release while grounded also zeroes directionButton, whichever button
                        // it was on.
                        if (inTheFloor)
                        {
                            directionButton = 0f;
                        }

                    }   //End Ended
                    
                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {

                        if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Right Stop");
                            direitaButton = false;
                            directionButton = 0f;
                        }

                        if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main))
                        {
                            Debug.Log("Left Stop");
                            esquerdaButton = false;
                            directionButton = 0f;
                        }
                    }   //End Stop

                }

                else
                {
                    // This branch sits inside the touch loop, so pausing needs a touch in the
                    // frame. timeScale 0 freezes every deltaTime-based timer until
                    // PauseControls("p") sets it back to 1.
                    if(!inThePause)
                    {
                        Debug.Log("na pausa");
                        buttonA.color = new Color(1, 1, 1, 0);
                        buttonB.color = new Color(1, 1, 1, 0);
                        buttonLeft.color = new Color(1, 1, 1, 0);
                        buttonRight.color = new Color(1, 1, 1, 0);
                        buttonPause.color = new Color(1, 1, 1, 0);
                        Time.timeScale = 0;

                        var localScreen = new Vector2(cam.position.x, cam.position.y);

                        screen[4].transform.position = localScreen;

                        inThePause = true;
                                                
                    }

                }


            }// For
        } //Touchscount
    }

    //Player Counter-Hits (Enemies)
    void OnCollisionEnter2D(Collision2D coll)
    {
        // Landing on Floor ends the damage-jump animation.
        if (coll.gameObject.tag == "Floor")
        {
            touchTheFloor = true;
            playerAnimator.SetBool("DamagedJump", false);
        }
        else
        {
            touchTheFloor = false;
        }

        if (coll.gameObject.tag == "Cogumelo")
        {
            // A Cogumelo contact gives a fixed 1000 upward bounce regardless of input.
            rigidbody2D.AddForce(transform.up * 1000);
            playerAnimator.SetBool("Jumping", true);
            touchTheFloor = false;
        }

        if (coll.gameObject.tag == "Enemy")
        {

            // A stomp needs the player's pivot more than 1 unit above the enemy's. For example,
            // 3.5 against 2 bounces the player, while 2.8 against 2 hurts unless dashing.
            if (transform.position.y > coll.transform.position.y + 1)
            {
                if (Input.GetButton("Jump") || jumpButtonPressed)
                {
                    rigidbody2D.AddForce(transform.up * 800);
                }
                else
                {
                    rigidbody2D.AddForce(transform.up * 500);
                }

                playerAnimator.SetBool("Jumping", true);
                touchTheFloor = false;
            }

            else if (atacouDash == false)
            {
                // The hit sequence is: start the damage timer, knock the player up by 200 and
                // sideways against direction, then lose 1 HP.
                isDamaged = true;
                DamageControl();
                rigidbody2D.AddForce(transform.up * 200);
                if (direction)
                {
                    rigidbody2D.AddForce(Vector2.right * -100);
                }
                else
                {
                    rigidbody2D.AddForce(Vector2.right * 100);
                }

                LoseHp(1);
            }

            

            
        }

        // Spikes have no stomp case, so any contact hurts unless the player is dashing.
        if (coll.gameObject.tag == "EnemySpike" && atacouDash == false)
        {

            isDamaged = true;
            DamageControl();
            rigidbody2D.AddForce(transform.up * 200);
            if (direction)
            {
                rigidbody2D.AddForce(Vector2.right * -100);
            }
            else
            {
                rigidbody2D.AddForce(Vector2.right * 100);
            }

            LoseHp(1);
            
        }

        // The dash check covers both branches here, so while dashing a flying enemy neither hurts
        // the player nor bounces them.
        if (coll.gameObject.tag == "EnemyFly" && atacouDash == false)
        {
            if (transform.position.y > coll.transform.position.y + 1)
            {
                if (Input.GetButton("Jump") || jumpButtonPressed)
                {
                    rigidbody2D.AddForce(transform.up * 800);
                }
                else
                {
                    rigidbody2D.AddForce(transform.up * 500);
                }

                playerAnimator.SetBool("Jumping", true);
                touchTheFloor = false;

            }

            else
            {
                isDamaged = true;
                DamageControl();
                rigidbody2D.AddForce(transform.up * 200);
                if (direction)
                {
                    rigidbody2D.AddForce(Vector2.right * -100);
                }
                else
                {
                    rigidbody2D.AddForce(Vector2.right * 100);
                }

                LoseHp(1);
            }
        }

        if (coll.gameObject.tag == "Projectile")
        {
            // A solid Projectile knocks the player up only, with no sideways push.
            isDamaged = true;
            DamageControl();
            rigidbody2D.AddForce(transform.up * 200);
            LoseHp(1);
        }
    }

    void OnCollisionExit2D(Collision2D coll)
    {
        // Leaving any non-Floor collider sets touchTheFloor back to true.
        if (coll.gameObject.tag == "Floor")
        {
            touchTheFloor = false;
        }

        else
        {
            touchTheFloor = true;
        }

        if (coll.gameObject.tag == "Cogumelo")
        {
            playerAnimator.SetBool("Jumping", true);
            touchTheFloor = false;
        }

        if (coll.gameObject.tag == "Enemy")
        {

            if (transform.position.y > coll.transform.position.y + 1)
            {
                playerAnimator.SetBool("Jumping", true);
                touchTheFloor = false;
            }

            // Leaving the enemy clears both damage animation flags, even if DamageControl's 0.5 s
            // has not finished.
            playerAnimator.SetBool("Damaged", false);
            playerAnimator.SetBool("DamagedJump", false);
        }

        if (coll.gameObject.tag == "EnemySpike")
        {
            playerAnimator.SetBool("Damaged", false);
        }

        if (coll.gameObject.tag == "EnemyFly")
        {
            if (transform.position.y > coll.transform.position.y + 1)
            {
                playerAnimator.SetBool("Jumping", true);
                touchTheFloor = false;

            }
            playerAnimator.SetBool("Damaged", false);
        }

        if (coll.gameObject.tag == "Projectile")
        {
            playerAnimator.SetBool("Damaged", false);
            playerAnimator.SetBool("DamagedJump", false);
        }

    }

    void OnTriggerEnter2D(Collider2D coll)
    {

        //Damage
        if (coll.gameObject.tag == "Projectile")
        {
            // Trigger projectiles use the full hit sequence, including the sideways push.
            isDamaged = true;
            DamageControl();
            rigidbody2D.AddForce(transform.up * 200);
            if (direction)
            {
                rigidbody2D.AddForce(Vector2.right * -100);
            }
            else
            {
                rigidbody2D.AddForce(Vector2.right * 100);
            }

            LoseHp(1);
        }

        //Dead by falling
        if (coll.gameObject.tag == "Killhole")
        {
            // On the first entry the player loses 3 HP, so ManageHP marks them dead and takes a
            // life. Motion then launches the body with box as a trigger, and when it falls back
            // in, LoadLevel runs.
            playerAnimator.SetBool("DamagedJump", true);
            // Clears the animator's skin flags before the death plays.
            ManageSkin();

            if (isDeadHole || isDeadHole2)
            {
                LoadLevel();
            }
            else
            {
                LoseHp(3);
                playerAnimator.SetBool("DamagedJump", true);

                isDeadHole = true;
            }
        }

        //Bonus

        if(coll.gameObject.tag == "Star")
        {
            // LifeGain adds a life that is only written to PlayerPrefs on the next SaveVidas.
            LifeGain();
        }

        if (coll.gameObject.tag == "Health")
        {
            // Healing is capped at 3 HP in GainHp.
            GainHp(1);
        }

        if (coll.gameObject.tag == "Puzzle")
        {
            puzzle.guiTexture.texture = puzzles[1];
            // Saved right away, so the pickup survives a death reload until a win, game over or
            // quit deletes the key.
            SavePuzzle(1);
            puzzleTaked = true;
        }

        if (coll.gameObject.tag == "Boneca")
        {
            boneca.guiTexture.texture = bonecas[1];
            SaveBoneca(1);
            bonecaTaked = true;
        }

        //Skins
        if (coll.gameObject.tag == "Galinha")
        {
            // Each skin pickup spawns the explosion at the player's position, then sets the skin
            // index and a new run speed.
            explosionLocal = new Vector2(transform.position.x, transform.position.y);
            Instantiate(explosion, explosionLocal, transform.rotation);
            playerSkin = 1;
            speed = 7;
        }
        if (coll.gameObject.tag == "Gato")
        {
            explosionLocal = new Vector2(transform.position.x, transform.position.y);
            Instantiate(explosion, explosionLocal, transform.rotation);
            playerSkin = 2;
            speed = 10;
        }
        if (coll.gameObject.tag == "Urso")
        {
            explosionLocal = new Vector2(transform.position.x, transform.position.y);
            Instantiate(explosion, explosionLocal, transform.rotation);
            playerSkin = 3;
            speed = 7;
        }

        //Score Balas

        if (coll.gameObject.tag == "Bala")
        {
            // Each Bala adds one to the counter through ManageScore, which handles the wrap at
            // 100.
            ManageScore();
        }

        //CheckPoint

        if (coll.gameObject.tag == "CheckPoint")
        {
            // Only the flag changes here. The position is persisted only when LoadLevel runs.
            isCheckPointed = true;
        }

        if (coll.gameObject.tag == "BeginPoint")
        {
            isCheckPointed = false;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Projectile")
        {
            playerAnimator.SetBool("Damaged", false);
            playerAnimator.SetBool("DamagedJump", false);
        }
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        // Stay fires on every physics step while overlapping; the playerWin guard makes the win
        // setup run once.
        if (coll.gameObject.tag == "Exit" && !playerWin)
        {
            playerSkin = 0;
            speed = 0;
            playerWin = true;
        }
    }

    /// <summary>
    /// Times the damaged state. It holds DamagedJump on until 0.5 s of accumulated time has passed,
    /// then clears both damage flags and isDamaged.
    /// </summary>
    public void DamageControl()
    {
        if (isDamaged)
        {
            damageInterval += Time.deltaTime;

            if (damageInterval >= 0.5f)
            {
                damageInterval = 0;
                playerAnimator.SetBool("DamagedJump", false);
                playerAnimator.SetBool("Damaged", false);
                isDamaged = false;
            }
            else
            {
                playerAnimator.SetBool("DamagedJump", true);
            }
        }
    }

    //Check Player Hit Points

    public void LoseHp(int damage)
    {
        // There is no lower limit. For example, 1 HP minus 3 gives -2, which ManageHP treats as
        // dead.
        currentHp = currentHp - damage;
        source.PlayOneShot(damageSound);
        ManageHP(currentHp);
    }

    public void GainHp(int cure)
    {
        // The cap is a fixed 3, not maxHp. For example, 2 + 1 = 3 and 3 + 1 stays 3.
        currentHp = currentHp + cure;

        if (currentHp >= 3)
        {
            currentHp = 3;
        }

        ManageHP(currentHp);
    }

    public void ManageHP(int hpX)
    {
        if (hpX <= 0)
        {
            // The isDead guard makes sure only one life is taken per death, even when more hits
            // arrive after HP reaches 0.
            if (!isDead)
            {
                ManageLife();
            }
            isDead = true;
            hp.guiTexture.texture = hearts[3];
        }
        else if(hpX == 1)
        {
            hp.guiTexture.texture = hearts[0];
        }
        else if(hpX == 2)
        {
            hp.guiTexture.texture = hearts[1];
        }
        else
        {
            hp.guiTexture.texture = hearts[2];
        }
    }

    //Manage HUD Informations
    public void ManageHUD()
    {
        // Rewritten every frame, so lives changed by LifeGain show up on the next frame. For
        // example, 10 shows as "  x10".
        if (currentLife <= 9)
        {
            life.guiText.text = "  x0" + currentLife;
        }
        else
        {
            life.guiText.text = "  x" + currentLife;
        }

        if (currentScore <= 9)
        {
            bala.guiText.text = " x0" + currentScore;
        }

        else
        {
            bala.guiText.text = " x" + currentScore;
        }

    }

    //Manage Vidas
    public void ManageLife()
    {

        // Called only from ManageHP on a new death. It decrements and saves at once, so a reload
        // or game over sees the reduced count.
        currentLife--;
        
        if (currentLife <= 9)
        {
            life.guiText.text = "  x0" + currentLife;
        }
        else
        {
            life.guiText.text = "  x" + currentLife;
        }

        SaveVidas(currentLife);
    }

    //Time Treatment
    public void ManageTime()
    {
        // Subtraction stops at 0, but one frame can still overshoot. For example, 0.01 - 0.016
        // gives -0.006, which triggers the timeout below.
        if (currentTime > 0)
        {
            currentTime -= Time.deltaTime;
        }
        tempo.guiText.text = "  x" + Mathf.RoundToInt(currentTime);

        // The colour is never set back, so it stays red for the rest of the scene.
        if (currentTime < 20)
        {
            tempo.guiText.color = Color.red;
        }

        // Plays once in the window from 20 to 17 seconds, because the first qualifying frame sets
        // alarmeTocou.
        if (currentTime <= 20 && currentTime >= 17 && !alarmeTocou)
        {
            Debug.Log("alarme");
            source.PlayOneShot(alarm);
            alarmeTocou = true;
        }

        if (currentTime < 0 && !isDead)
        {
            // 3 damage kills from any HP up to 3. LoseHp then routes through ManageHP, which takes
            // a life and sets isDead.
            LoseHp(3);
            playerAnimator.SetBool("Damaged", true);
            playerAnimator.SetBool("Dead", true);
            isDead = true;
        }
    }

    public void LifeGain()
    {
        // Spawns the lifeGain effect at the player's position. The lives text is updated by
        // ManageHUD, not here.
        lifeGainPosition = new Vector2(transform.position.x, transform.position.y);
        Instantiate(lifeGain, lifeGainPosition, Quaternion.identity);
        currentLife++;
    }

    //Level Actions

    public void LoadLevel()
    {
        // ManageLife has already taken the lost life, so 0 here means the last life is gone. The
        // score is zeroed before GameOver saves it.
        if (currentLife <= 0)
        {
            currentScore = 0;
            GameOver();
        }

        else
        {

            // Checkpoint, score and time are saved so that Start rebuilds this run after the
            // current scene index reloads.
            if (isCheckPointed)
            {
                PlayerPrefs.SetInt("checkPoint", 1);
            }
            else
            {
                PlayerPrefs.SetInt("checkPoint", 0);
            }

            SaveScore(currentScore);
            SaveTime(currentTime);
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    //Skin Manager

    public void ManageSkin()
    {
        // Turns all three skin flags off, returning the animator to the default look.
        playerAnimator.SetBool("IsGalinha", false);
        playerAnimator.SetBool("IsGato", false);
        playerAnimator.SetBool("IsUrso", false);
    }

    public void ManageScore()
    {
        currentScore++;

        // The counter wraps at 100. For example, 99 + 1 = 100 gives 0 and one extra life, with the
        // lives text updated at once.
        if (currentScore > 99)
        {

            currentScore = 0;
            LifeGain();

            if (currentLife <= 9)
            {
                life.guiText.text = "  x0" + currentLife;
            }
            else
            {
                life.guiText.text = "  x" + currentLife;
            }

        }

        if (currentScore <= 9)
        {
            bala.guiText.text = " x0" + currentScore;
        }
        else
        {
            bala.guiText.text = " x" + currentScore;
        }
    }

    //Level Reveal

    public void ManageLevel()
    {

        // Picks a scene index by the group of the next level id, with a different index when
        // isPuzzleComplete is set. Ids that match no group use the first group's pair.
        if (nextDreamLevel == "1-2" ||
            nextDreamLevel == "1-3" ||
            nextDreamLevel == "1-4" ||
            nextDreamLevel == "1-5" ||
            nextDreamLevel == "1-6" ||
            nextDreamLevel == "1-7" ||
            nextDreamLevel == "1-8" ||
            nextDreamLevel == "2-1")
        {
            if (isPuzzleComplete)
            {
                Application.LoadLevel(53);
            }
            else
            {
                Application.LoadLevel(3);
            }
        }

        else if(nextDreamLevel == "2-2" ||
            nextDreamLevel == "2-3" ||
            nextDreamLevel == "2-4" ||
            nextDreamLevel == "2-5" ||
            nextDreamLevel == "2-6" ||
            nextDreamLevel == "2-7" ||
            nextDreamLevel == "2-8" ||
            nextDreamLevel == "3-1")
        {
            if (isPuzzleComplete)
            {
                Application.LoadLevel(54);
            }
            else
            {
                Application.LoadLevel(13);
            }
        }

        else if (nextDreamLevel == "3-2" ||
            nextDreamLevel == "3-3" ||
            nextDreamLevel == "3-4" ||
            nextDreamLevel == "3-5" ||
            nextDreamLevel == "3-6" ||
            nextDreamLevel == "3-7" ||
            nextDreamLevel == "3-8" ||
            nextDreamLevel == "4-1")
        {
            if (isPuzzleComplete)
            {
                Application.LoadLevel(55);
            }
            else
            {
                Application.LoadLevel(22);
            }
        }

        else if (nextDreamLevel == "4-2" ||
            nextDreamLevel == "4-3" ||
            nextDreamLevel == "4-4" ||
            nextDreamLevel == "4-5" ||
            nextDreamLevel == "4-6" ||
            nextDreamLevel == "4-7" ||
            nextDreamLevel == "4-8")
        {
            if (isPuzzleComplete)
            {
                Application.LoadLevel(56);
            }
            else
            {
                Application.LoadLevel(31);
            }
        }

        else if (nextDreamLevel == "5-1")
        {
            // "5-1" also stores the "Final" flag and flushes it before loading.
            PlayerPrefs.SetInt("Final", 1);
            PlayerPrefs.Save();

            if (isPuzzleComplete)
            {
                Application.LoadLevel(56);
            }
            else
            {
                Application.LoadLevel(31);
            }
        }

        else if (isPuzzleComplete)
        {
            Application.LoadLevel(53);
        }

        else
        {
            Application.LoadLevel(3);
        }
    }
    //Mata Player quando perde mais uma vida e Volta para a fase!
    public void GameOver()
    {
        // Lives reset to 3 for the next attempt. The run keys are deleted so the next start has no
        // checkpoint, carried time or taken items.
        SaveVidas(3);
        SaveScore(currentScore);

        PlayerPrefs.DeleteKey("checkPoint");
        PlayerPrefs.DeleteKey("time");
        PlayerPrefs.DeleteKey("bonecaTake");
        PlayerPrefs.DeleteKey("puzzleTake");

        Application.LoadLevel(52);
    }

    //Savings

    public void SaveScore(int cs)
    {
        // Each save flushes to disk at once, so the value survives an unexpected quit.
        PlayerPrefs.SetInt("balas", cs);
        PlayerPrefs.Save();
    }

    public int LoadScore()
    {
        // A missing key reads 0, which Start shows as " x00".
        return PlayerPrefs.GetInt("balas");
    }

    public void SaveVidas(int vd)
    {
        PlayerPrefs.SetInt("vidas", vd);
        PlayerPrefs.Save();
    }

    public int LoadVidas()
    {
        return PlayerPrefs.GetInt("vidas");
    }

    public void SaveTime(float ct)
    {
        PlayerPrefs.SetFloat("time", ct);
        PlayerPrefs.Save();
    }

    public float LoadTime()
    {
        return PlayerPrefs.GetFloat("time");
    }

    public void SaveBoneca(int bn)
    {
        PlayerPrefs.SetInt("bonecaTake", bn);
        PlayerPrefs.Save();
    }

    public int LoadBoneca()
    {
        return PlayerPrefs.GetInt("bonecaTake");
    }

    public void SavePuzzle(int pz)
    {
        PlayerPrefs.SetInt("puzzleTake", pz);
        PlayerPrefs.Save();
    }

    public int LoadPuzzle()
    {
        return PlayerPrefs.GetInt("puzzleTake");
    }

    //Pause
    
    public void PauseControls(string a)
    {
        // "p" resumes play: it restores timeScale and the button alphas and moves screen[4] out of
        // view. "q" sets timeScale to 1 before loading scene 2, since a frozen timeScale would
        // otherwise remain.
        if(a == "p")
        {
            isPaused = false;
            inThePause = false;
            Time.timeScale = 1;
            buttonA.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
            buttonB.color = new Color(0.5f, 0.5f, 0.5f, 0);
            buttonLeft.color = new Color(0.5f, 0.5f, 0.5f, 0);
            buttonRight.color = new Color(0.5f, 0.5f, 0.5f, 0);
            buttonPause.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
            screen[4].transform.position = new Vector2(0, 20);
        }

        if(a == "q")
        {
            Time.timeScale = 1;
            PlayerPrefs.DeleteKey("checkPoint");
            PlayerPrefs.DeleteKey("time");
            PlayerPrefs.DeleteKey("bonecaTake");
            PlayerPrefs.DeleteKey("puzzleTake");
            Application.LoadLevel(2);
        }

    }


    //Posterior Level

    public void NextLevel()
    {
        // Only a missing grade or a 0 grade becomes 1, so a next level that already holds grade 2
        // to 4 keeps it.
        if (PlayerPrefs.HasKey(nextSaveLevel))
        {
            if (PlayerPrefs.GetInt(nextSaveLevel) == 0)
            {
                PlayerPrefs.SetInt(nextSaveLevel, 1);
            }
        }
        else
        {
            PlayerPrefs.SetInt(nextSaveLevel, 1);
            PlayerPrefs.Save();
        }
    }

    //Bonus Rescue

    public void CheckBonus()
    {
        // Reads the eight grades of the current level's world, chosen by dreamLevel. Any id
        // outside worlds 1 to 3 reads world 4.
        int puzzled = 0;
        int collected = 0;
        int[] levelCheck = new int[8];

        if (dreamLevel == "1-1" || dreamLevel == "1-2" || dreamLevel == "1-3" || dreamLevel == "1-4" || dreamLevel == "1-5" || dreamLevel == "1-6" || dreamLevel == "1-7" || dreamLevel == "1-8")
        {
            levelCheck[0] = PlayerPrefs.GetInt("level1-1");
            levelCheck[1] = PlayerPrefs.GetInt("level1-2");
            levelCheck[2] = PlayerPrefs.GetInt("level1-3");
            levelCheck[3] = PlayerPrefs.GetInt("level1-4");
            levelCheck[4] = PlayerPrefs.GetInt("level1-5");
            levelCheck[5] = PlayerPrefs.GetInt("level1-6");
            levelCheck[6] = PlayerPrefs.GetInt("level1-7");
            levelCheck[7] = PlayerPrefs.GetInt("level1-8");
        }

        else if (dreamLevel == "2-1" || dreamLevel == "2-2" || dreamLevel == "2-3" || dreamLevel == "2-4" || dreamLevel == "2-5" || dreamLevel == "2-6" || dreamLevel == "2-7" || dreamLevel == "2-8")
        {
            levelCheck[0] = PlayerPrefs.GetInt("level2-1");
            levelCheck[1] = PlayerPrefs.GetInt("level2-2");
            levelCheck[2] = PlayerPrefs.GetInt("level2-3");
            levelCheck[3] = PlayerPrefs.GetInt("level2-4");
            levelCheck[4] = PlayerPrefs.GetInt("level2-5");
            levelCheck[5] = PlayerPrefs.GetInt("level2-6");
            levelCheck[6] = PlayerPrefs.GetInt("level2-7");
            levelCheck[7] = PlayerPrefs.GetInt("level2-8");
        }

        else if (dreamLevel == "3-1" || dreamLevel == "3-2" || dreamLevel == "3-3" || dreamLevel == "3-4" || dreamLevel == "3-5" || dreamLevel == "3-6" || dreamLevel == "3-7" || dreamLevel == "3-8")
        {
            levelCheck[0] = PlayerPrefs.GetInt("level3-1");
            levelCheck[1] = PlayerPrefs.GetInt("level3-2");
            levelCheck[2] = PlayerPrefs.GetInt("level3-3");
            levelCheck[3] = PlayerPrefs.GetInt("level3-4");
            levelCheck[4] = PlayerPrefs.GetInt("level3-5");
            levelCheck[5] = PlayerPrefs.GetInt("level3-6");
            levelCheck[6] = PlayerPrefs.GetInt("level3-7");
            levelCheck[7] = PlayerPrefs.GetInt("level3-8");
        }

        else
        {
            levelCheck[0] = PlayerPrefs.GetInt("level4-1");
            levelCheck[1] = PlayerPrefs.GetInt("level4-2");
            levelCheck[2] = PlayerPrefs.GetInt("level4-3");
            levelCheck[3] = PlayerPrefs.GetInt("level4-4");
            levelCheck[4] = PlayerPrefs.GetInt("level4-5");
            levelCheck[5] = PlayerPrefs.GetInt("level4-6");
            levelCheck[6] = PlayerPrefs.GetInt("level4-7");
            levelCheck[7] = PlayerPrefs.GetInt("level4-8");
        }

        for (int i = 0; i < 8; i++)
        {
            // Grade 2 counts as collected and 3 as puzzled. Any value other than 0 to 3, such as
            // 4, counts as both.
            if (levelCheck[i] == 0)
            {
                //Do nothing
            }
            else if (levelCheck[i] == 1)
            {
                //Do Nothing
            }
            else if (levelCheck[i] == 2)
            {
                collected++;
            }
            else if (levelCheck[i] == 3)
            {
                puzzled++;
            }
            else
            {
                puzzled++;
                collected++;
            }
        }

        // All eight levels must hold a puzzle grade. For example, grades 3,4,3,4,3,4,3,4 give
        // puzzled = 8, while a single 2 leaves it at 7.
        if (puzzled >= 8)
        {
            isPuzzleComplete = true;
        }
    }
}
