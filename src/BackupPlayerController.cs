/*
 * Drives a 2D platformer player in Unity. Each frame, Update calls Motion, which handles the
 * ground check, timers, keyboard or touch-button movement, jumps and per-skin attacks. It then
 * calls ManageTime, ManageHUD and DamageControl, and finally reads touches into the button flags
 * that Motion uses on the next frame. Collision and trigger callbacks apply stomps, knockback and
 * HP loss, switch among skins 1 to 3 and collect items, while LoseHp, ManageHP and ManageLife
 * carry damage down to the lives counter and the death sequence. Progress is kept in PlayerPrefs:
 * lives, score, time, checkpoint and item flags are written before a scene reload and read back in
 * Start, and a per-level state from 1 to 4 records which items were held at the exit.
 */
using UnityEngine;
using com.microeyes.admob;

/// <summary>
/// Expects an Animator, an AudioSource and a Rigidbody2D on the same object, plus inspector
/// references for the HUD GUITextures and GUITexts, prefabs and spawn points. Start fetches the
/// Animator and AudioSource, and rigidbody2D is used directly.
/// </summary>
public class BackupPlayerController : MonoBehaviour {
	public float speed;						// speed of the player
	public float powerJump;					// force of the player's jump
	/// <summary>
	/// True when the linecast from the player to FloorCheck hits the Floor layer; recomputed at the
	/// top of every Motion call.
	/// </summary>
	bool inTheFloor;
	/// <summary>
	/// Set and cleared by collision callbacks on Floor-tagged objects; grounded checks accept
	/// either this or inTheFloor.
	/// </summary>
	bool touchTheFloor;
	public Transform FloorCheck;
	/// <summary>
	/// Facing: true for right, false for left. Picks the side that punches and dashes spawn on and
	/// the sign of the knockback.
	/// </summary>
	bool direction;
	float attackInterval;
	/// <summary>
	/// Shared timer: it measures the attack cooldown while atacou is set, and the first 2-second
	/// delay after playerWin.
	/// </summary>
	float intervalCount;
	/// <summary>
	/// Counts the second 2-second phase of the win sequence; its value of exactly 0 marks the frame
	/// on which the result screen is spawned and saved.
	/// </summary>
	float intervalCount2;
	/// <summary>
	/// Accumulates while isDamaged is set; DamageControl clears the hurt state once it reaches 0.5
	/// seconds.
	/// </summary>
	float damageInterval;
	bool isDamaged;
	float jumpInterval;
	float intervalCountJump;
	/// <summary>
	/// Set by any attack and held for attackInterval; it blocks walking and further attacks
	/// meanwhile.
	/// </summary>
	bool atacou;
	/// <summary>
	/// Set during the skin 2 dash. While it holds, Update carries the player forward, and Enemy and
	/// EnemyFly contacts deal no damage.
	/// </summary>
	bool atacouDash;
	public GameObject ovo;
	public GameObject pancada;
	public GameObject pancadaVoadora;
	public GameObject dash;
	public GameObject itemBoneca;
	public GameObject itemPuzzle;
	public GameObject bonecaPosition;
	public GameObject puzzlePosition;
	/// <summary>
	/// Indexes 0 to 3 are win screens chosen by which items were collected; index 4 is the pause
	/// overlay moved onto the camera.
	/// </summary>
	public GameObject[] screen;
	public GameObject[] onPauseButtons;
	Vector2 shootPosition;
	Vector2 pancadaPosition;
	Vector2 dashPosition;
	Vector2 lifeGainPosition;
	/// <summary>
	/// Skin 2 only: becomes true jumpInterval seconds after a ground jump, allowing one extra jump
	/// in the air.
	/// </summary>
	public bool doubleJump;
	public bool jumpTimeToDouble;
	public bool playerWin;
	Transform cam;
	/// <summary>
	/// Touch-button flags set in the touch loop of Update and read by Motion; jumpButton and
	/// shootButton are cleared once they are used.
	/// </summary>
	bool jumpButton;
	bool jumpButtonPressed;
	bool shootButton;
	bool esquerdaButton;
	bool direitaButton;
	bool isPaused;
	/// <summary>
	/// Holds -1, 0 or 1 from the left/right touch buttons; walking by touch needs both this sign
	/// and the matching button flag.
	/// </summary>
	float directionButton;
	public GUITexture buttonLeft;
	public GUITexture buttonRight;
	public GUITexture buttonA;
	public GUITexture buttonB;
	public GUITexture buttonPause;
	public GameObject tempo;
	public GameObject hp;
	public GameObject life;
	public GameObject bala;
	public GameObject puzzle;
	public GameObject boneca;
	public GameObject explosion;
	public GameObject lifeGain;
	public int maxHp;
	public int currentLife;
	int currentHp;
	int currentPuzzle;
	int currentBoneca;
	/// <summary>
	/// Seconds left in the level. It starts at 300 unless a saved time is restored, and counts down
	/// in ManageTime.
	/// </summary>
	public float currentTime;
	bool puzzleTaked;
	bool bonecaTaked;
	public BoxCollider2D box;
	/// <summary>
	/// isDead marks HP at zero, and isDead2 lets the death launch in Motion run once. isDeadHole is
	/// set when the first Killhole contact kills the player, and isDeadHole2 when death came any
	/// other way. Either one makes the next Killhole contact reload the scene.
	/// </summary>
	bool isDead;
	bool isDead2;
	bool isDeadHole;
	bool isDeadHole2;
	int currentScore;
	bool inThePause;
	/// <summary>
	/// 0 is the base form; 1, 2 and 3 are set by the Galinha, Gato and Urso triggers and decide
	/// which attack, jump physics and animator flags apply.
	/// </summary>
	int playerSkin;
	Animator playerAnimator;
	public AudioClip jumpSound;
	public AudioClip damageSound;
	AudioSource source;
	Vector2 explosionLocal;
	/// <summary>
	/// Saved as the checkPoint key on reload so that Start can respawn the player at checkPoint
	/// instead of beginPoint.
	/// </summary>
	protected bool isCheckPointed;
	public GameObject checkPoint;
	public GameObject beginPoint;
	/// <summary>
	/// In Start, dreamLevel and nextDreamLevel become the PlayerPrefs keys saveLevel and
	/// nextSaveLevel, each formed as "level" plus the name.
	/// </summary>
	public string dreamLevel;
	protected string saveLevel;
	public string nextDreamLevel;
	protected string nextSaveLevel;
	/// <summary>
	/// Heart textures are indexed by HP: [0] for 1, [1] for 2, [2] for 3 or more and [3] for zero
	/// or less. puzzles and bonecas use [0] for not collected and [1] for collected.
	/// </summary>
	public Texture2D[] hearts = new Texture2D[3];
	public Texture2D[] puzzles = new Texture2D[2];
	public Texture2D[] bonecas = new Texture2D[2];
	
	/// <summary>
	/// Runs once per frame from Update and holds all of the per-frame player logic except touch
	/// reading and dash motion. Nothing below runs while isPaused is set, but the ground check
	/// above the pause test still does.
	/// </summary>
	void Motion() {
		// The bit mask 1 << layer limits the linecast to the Floor layer.
		inTheFloor = Physics2D.Linecast(transform.position, FloorCheck.position, 1 <<LayerMask.NameToLayer("Floor"));
		if (!isPaused) {
			// After a win, input is ignored. The first 2 seconds let the win animation play; then
			// the result screen and level state are written once, and 2 seconds later the run data
			// is saved and scene 3 loads.
			if (playerWin) {
				intervalCount += Time.deltaTime;
				if (intervalCount >= 2) {
					//a tela e o estado salvo, uma vez so
					if (intervalCount2 == 0) {
						Vector2 screenPosition = new Vector2(cam.position.x, 0);
						// The level state encodes the items held at the exit: 4 for both, 2 for
						// only boneca, 3 for only puzzle, 1 for neither. Start reads it back to
						// skip items already earned.
						if (bonecaTaked && puzzleTaked) {
							Instantiate(screen[0], screenPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 4);
						}
						else if (bonecaTaked) {
							Instantiate(screen[1], screenPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 2);
						}
						else if (puzzleTaked) {
							Instantiate(screen[3], screenPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 3);
						}
						else {
							Instantiate(screen[2], screenPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 1);
						}
						PlayerPrefs.Save();
						NextLevel();
						// Tops up a nearly expired timer by 4 seconds so that ManageTime does not
						// go below zero and call LoseHp during the remaining 2-second wait; for
						// example, 3.2 becomes 7.2.
						if (currentTime < 5) {
							currentTime += 4;
						}
					}
					intervalCount2 += Time.deltaTime;
					if (intervalCount2 >= 2) {
						SaveVidas(currentLife);
						SaveScore(currentScore);
						// Clears per-attempt progress so the next level starts at beginPoint with
						// 300 seconds and fresh item flags, while lives and score carry over.
						PlayerPrefs.DeleteKey("checkPoint");
						PlayerPrefs.DeleteKey("time");
						PlayerPrefs.DeleteKey("bonecaTake");
						PlayerPrefs.DeleteKey("puzzleTake");
						ManageLevel();
					}
				}
			} else {
				if (!isDead) {
				// Ends the attack once attackInterval (0.5 s) has passed and clears the attack
				// flag of the skin; for skin 2 this also stops the dash that Update drives.
				if (atacou) {
					intervalCount += Time.deltaTime;
					if (intervalCount >= attackInterval) {
						atacou = false;
						intervalCount = 0;
						if (playerSkin == 1) {
							playerAnimator.SetBool("GalinhaShoot", false);
						}
						if (playerSkin == 2) {
							playerAnimator.SetBool("GatoDash", false);
							atacouDash = false;
						}
						if (playerSkin == 3) {
							playerAnimator.SetBool("UrsoPunch", false);
						}
					}
				}
				
				// Skin 2 double jump: the ground jump sets jumpTimeToDouble, and after
				// jumpInterval (0.2 s) the second jump is armed.
				if (jumpTimeToDouble && playerSkin == 2) {
					intervalCountJump += Time.deltaTime;
					if (intervalCountJump >= jumpInterval) {
						doubleJump = true;
						intervalCountJump = 0;
						jumpTimeToDouble = false;
					}
				}
				
				// && binds tighter than ||, so this means keyboard right, or the right touch
				// button held with directionButton positive.
				if (Input.GetAxisRaw("Horizontal") > 0f || direitaButton && directionButton > 0f) {				// Movimentação para direita
					if (!atacou && !isDamaged) {
						direction = true;
						transform.Translate(Vector2.right * speed * Time.deltaTime);
						transform.eulerAngles = new Vector2(0, 0);
						// On the ground, the walking flags of the current skin are set and the
						// flags of every other skin cleared, so the Animator leaves any previous
						// form; in the air, only the jumping flag of the skin is set.
						if (inTheFloor || touchTheFloor) {
						if (playerSkin == 1) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("UrsoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", true);
							playerAnimator.SetBool("GalinhaWalking", true);
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("UrsoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", true);
							playerAnimator.SetBool("GatoWalking", true);
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("IsUrso", true);
							playerAnimator.SetBool("UrsoWalking", true);
						}
						else {
							playerAnimator.SetBool("Walking", true);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoWalking", false);
						}
						}
						else {
						if (playerSkin == 1) {
							playerAnimator.SetBool("GalinhaJumping", true);
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("GatoJumping", true);
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("UrsoJumping", true);
						}
						else {
							playerAnimator.SetBool("Jumping", true);
						}
						}
					}
				}
				
				// Mirror of the right branch, taken for a negative axis or for the left touch
				// button with a negative directionButton.
				if (Input.GetAxisRaw("Horizontal") < 0f || esquerdaButton && directionButton < 0f) {					// Movimentação para esquerda
					if (!atacou && !isDamaged) {
						direction = false;
						// Translate works in local space, so after the 180-degree turn below, the
						// same Vector2.right moves the player left.
						transform.Translate(Vector2.right * speed * Time.deltaTime);
						transform.eulerAngles = new Vector2(0,180);
						if (inTheFloor || touchTheFloor) {
						if (playerSkin == 1) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("UrsoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", true);
							playerAnimator.SetBool("GalinhaWalking", true);
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("UrsoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", true);
							playerAnimator.SetBool("GatoWalking", true);
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("IsUrso", true);
							playerAnimator.SetBool("UrsoWalking", true);
						}
						else {
							playerAnimator.SetBool("Walking", true);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("GalinhaJumping", false);
							playerAnimator.SetBool("IsGalinha", false);
							playerAnimator.SetBool("GalinhaWalking", false);
							playerAnimator.SetBool("GatoJumping", false);
							playerAnimator.SetBool("IsGato", false);
							playerAnimator.SetBool("GatoWalking", false);
							playerAnimator.SetBool("UrsoJumping", false);
							playerAnimator.SetBool("UrsoVoadora", false);
							playerAnimator.SetBool("IsUrso", false);
							playerAnimator.SetBool("UrsoWalking", false);
						}
						}
						else {
						if (playerSkin == 1) {
							playerAnimator.SetBool("GalinhaJumping", true);
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("GatoJumping", true);
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("UrsoJumping", true);
						}
						else {
							playerAnimator.SetBool("Jumping", true);
						}
						}
					}
				}
				
				// A jump needs no damage in progress. jumpButton is cleared afterwards so one
				// touch press counts once, while the keyboard gets the same effect from
				// GetButtonDown.
				if (Input.GetButtonDown("Jump") || jumpButton) {
					if (!isDamaged) {
					if (inTheFloor || touchTheFloor) { 															// Verificação de chão para poder pular
						// The ground jump pushes with powerJump along local up. Each skin then
						// sets its own physics: skin 1 gets gravityScale 1 and mass 2, the others
						// 4 and 1, which ManageSkin restores when a skin is lost.
						rigidbody2D.AddForce(transform.up * powerJump);	
						if (playerSkin == 1) {
							playerAnimator.SetBool("GalinhaJumping", true);
							rigidbody2D.gravityScale = 1;
							rigidbody2D.mass = 2;
							doubleJump = false;
							jumpTimeToDouble = false;
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("GatoJumping", true);
							rigidbody2D.gravityScale = 4;
							rigidbody2D.mass = 1;
							doubleJump = false;
							jumpTimeToDouble = true;
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("UrsoJumping", true);
							rigidbody2D.gravityScale = 4;
							rigidbody2D.mass = 1;
							doubleJump = false;
							jumpTimeToDouble = false;
						}
						else {
							playerAnimator.SetBool("Jumping", true);
							rigidbody2D.gravityScale = 4;
							rigidbody2D.mass = 1;
							doubleJump = false;
							jumpTimeToDouble = false;
						}
						source.PlayOneShot(jumpSound);
					}
					else if (playerSkin == 2 && doubleJump) {
						rigidbody2D.AddForce(transform.up * powerJump);	
						playerAnimator.SetBool("GatoJumping", true);
						rigidbody2D.gravityScale = 4;
						rigidbody2D.mass = 1;
						doubleJump = false;
					}
					jumpButton = false;
					}
				}
				
				// The four Fire1 blocks run in order and each sets atacou, so at most one attack
				// fires per press. shootButton is cleared only by the block that fires or by
				// releasing the B touch.
				if (Input.GetButtonDown("Fire1") || shootButton) {
					if (playerSkin == 1 && !atacou) {
						playerAnimator.SetBool("GalinhaShoot", true);
						shootPosition = new Vector2(transform.position.x, transform.position.y);
						Instantiate(ovo, shootPosition, transform.rotation);
						shootButton = false;
						atacou = true;
					}
				}
				
				// Skin 3 on the ground punches, with the hit object spawned 1 unit ahead on the
				// facing side. Because this sets atacou, the air attack in the next block is
				// skipped that frame.
				if (Input.GetButtonDown("Fire1") || shootButton) {
					if (playerSkin == 3 && !atacou) {
						if (inTheFloor || touchTheFloor) {
						playerAnimator.SetBool("UrsoPunch", true);
						if (direction) {
							pancadaPosition = new Vector2(transform.position.x+1, transform.position.y);
						}
						else {
							pancadaPosition = new Vector2(transform.position.x-1, transform.position.y);
						}

						Instantiate(pancada, pancadaPosition, transform.rotation);
						atacou = true;
						shootButton = false;
						}
					}
				}
				
				// Skin 3 in the air reaches here with atacou still false and does a downward
				// attack. A force of -powerJump pushes it down, and the hit object spawns at the
				// player's position.
				if (Input.GetButtonDown("Fire1") || shootButton) {
					if (playerSkin == 3 && !atacou) {
						rigidbody2D.AddForce(transform.up * -powerJump);
						playerAnimator.SetBool("UrsoVoadora", true);
						pancadaPosition = new Vector2(transform.position.x, transform.position.y);
						Instantiate(pancadaVoadora, pancadaPosition, transform.rotation);
						atacou = true;
						shootButton = false;
					}
				}
				
				// Skin 2 dash: an effect spawns at the player and the dash object 0.5 units ahead.
				// atacouDash makes Update carry the player forward until the attack interval ends
				// it.
				if (Input.GetButtonDown("Fire1") || shootButton) {
					if (playerSkin == 2 && !atacou) {
						playerAnimator.SetBool("GatoDash", true);
						explosionLocal = new Vector2(transform.position.x, transform.position.y);
						Instantiate(explosion, explosionLocal, transform.rotation);
						atacouDash = true;
						if (direction) {
							transform.eulerAngles = new Vector2(0, 0);
							dashPosition = new Vector2(transform.position.x+0.5f, transform.position.y);
						}
						else {
							transform.eulerAngles = new Vector2(0, 180);
							dashPosition = new Vector2(transform.position.x-0.5f, transform.position.y);
						}
						Instantiate(dash, dashPosition, transform.rotation);
						atacou = true;
						shootButton = false;
					}
				}
				
				// With no horizontal input from either the keyboard or touch, a grounded player
				// gets the idle flags of its skin and an airborne one the jumping flag.
				if (Input.GetAxisRaw("Horizontal") == 0f && directionButton == 0f) {													// Se não andar ou perder altura, fica parado
					if (inTheFloor || touchTheFloor) {
					if (playerSkin == 1) {
						playerAnimator.SetBool("Walking", false);
						playerAnimator.SetBool("Jumping", false);
						playerAnimator.SetBool("GalinhaJumping", false);
						playerAnimator.SetBool("GatoJumping", false);
						playerAnimator.SetBool("UrsoJumping", false);
						playerAnimator.SetBool("UrsoVoadora", false);
						playerAnimator.SetBool("IsUrso", false);
						playerAnimator.SetBool("IsGato", false);
						playerAnimator.SetBool("IsGalinha", true);
						playerAnimator.SetBool("GalinhaWalking", false);
					}
					if (playerSkin == 2) {
						playerAnimator.SetBool("Walking", false);
						playerAnimator.SetBool("Jumping", false);
						playerAnimator.SetBool("GalinhaJumping", false);
						playerAnimator.SetBool("GatoJumping", false);
						playerAnimator.SetBool("UrsoJumping", false);
						playerAnimator.SetBool("UrsoVoadora", false);
						playerAnimator.SetBool("IsUrso", false);
						playerAnimator.SetBool("IsGalinha", false);
						playerAnimator.SetBool("IsGato", true);
						playerAnimator.SetBool("GatoWalking", false);
					}
					if (playerSkin == 3) {
						playerAnimator.SetBool("Walking", false);
						playerAnimator.SetBool("Jumping", false);
						playerAnimator.SetBool("GalinhaJumping", false);
						playerAnimator.SetBool("GatoJumping", false);
						playerAnimator.SetBool("UrsoJumping", false);
						playerAnimator.SetBool("UrsoVoadora", false);
						playerAnimator.SetBool("IsGalinha", false);
						playerAnimator.SetBool("IsGato", false);
						playerAnimator.SetBool("IsUrso", true);
						playerAnimator.SetBool("UrsoWalking", false);
					}
					else {
						playerAnimator.SetBool("Walking", false);
						playerAnimator.SetBool("Jumping", false);
						playerAnimator.SetBool("UrsoVoadora", false);
					}
					}
					else {
						if (playerSkin == 1) {
							playerAnimator.SetBool("GalinhaJumping", true);
						}
						else if (playerSkin == 2) {
							playerAnimator.SetBool("GatoJumping", true);
						}
						else if (playerSkin == 3) {
							playerAnimator.SetBool("UrsoJumping", true);
						}
						else {
							playerAnimator.SetBool("Jumping", true);
						}
					}
					
				}
				}
				else {
					// Death sequence, run once through isDead2. The player is launched upward,
					// harder (2300) after a Killhole death than otherwise (700), and the collider
					// becomes a trigger so it falls through floors. Its next Killhole contact then
					// reloads the scene because isDeadHole or isDeadHole2 is set.
					if (!isDead2) {
					playerAnimator.SetBool("DamagedJump", true);
					playerAnimator.SetBool("Dead", true);
					if (isDeadHole) {
						rigidbody2D.AddForce(transform.up * 2300f);
					}
					else {
						rigidbody2D.AddForce(transform.up * 700);
						isDeadHole2 = true;
					}
					box.isTrigger = true;
						isDead2 = true;
				}
				}
			}
		}
	}

	/// <summary>
	/// Restores the run from PlayerPrefs and builds the level: HUD counters, lives, time, spawn
	/// position and which collectibles appear. Missing int keys read as 0, so lives reset to 3 when
	/// the saved count is zero or missing.
	/// </summary>
	void Start() {
		cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
		playerSkin = 0;
		attackInterval = 0.5f;
		jumpInterval = 0.2f;
		playerAnimator = GetComponent<Animator>();
		source = GetComponent<AudioSource>();
		// HP starts at maxHp and is drawn as full hearts.
		hp.guiTexture.texture = hearts[2];
		currentScore = LoadScore();
		// Counts up to 9 get a leading zero, so 7 reads " x07" and 12 reads " x12".
		if (currentScore <= 9) {
			bala.guiText.text = " x0" + currentScore;
		}
		else {
			bala.guiText.text = " x" + currentScore;
		}
		currentLife = LoadVidas();
		if (currentLife <= 0) {
			SaveVidas(3);
			currentLife = LoadVidas();
		}
		if (currentLife <= 9) {
			life.guiText.text = "  x0" + currentLife;
		}
		else {
			life.guiText.text = "  x" + currentLife;
		}
		// A saved time of zero or less resets to 300 and drops the checkpoint, so the player
		// respawns from the start.
		if (PlayerPrefs.HasKey("time")) {
			currentTime = LoadTime();
			if (currentTime <= 0) {
				currentTime = 300;
				PlayerPrefs.SetInt("checkPoint", 0);
			}
		}
		else {
			currentTime = 300;
		}
		currentHp = maxHp;
		directionButton = Input.GetAxisRaw("Horizontal");
		directionButton = 0;
		// A checkPoint value of 1 spawns at checkPoint, and a missing key spawns at beginPoint; a
		// saved 0 leaves the player where the scene placed it.
		if (PlayerPrefs.HasKey("checkPoint")) {
			if (PlayerPrefs.GetInt("checkPoint") == 1) {
				gameObject.transform.position = checkPoint.transform.position;
			}
		}
		else {
			gameObject.transform.position = beginPoint.transform.position;
		}
		saveLevel = "level" + dreamLevel;
		nextSaveLevel = "level" + nextDreamLevel;
		// States 1 to 4 come from earlier completions (see Motion). An item earned in a past
		// completion is shown as collected and not spawned. Otherwise the bonecaTake or puzzleTake
		// key from a previous attempt decides, and the item spawns only when that key is missing.
		// Any other state, including 0 for a missing key, spawns neither item.
		int levelState = PlayerPrefs.GetInt(saveLevel);
		if (levelState == 1) {
			if (PlayerPrefs.HasKey("bonecaTake")) {
				if (PlayerPrefs.GetInt("bonecaTake") == 1) {
					boneca.guiTexture.texture = bonecas[1];
					bonecaTaked = true;
				}
			}
			else {
				Vector2 bonecaPost = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
				Instantiate(itemBoneca, bonecaPost, transform.rotation);
				boneca.guiTexture.texture = bonecas[0];
				bonecaTaked = false;
			}
			if (PlayerPrefs.HasKey("puzzleTake")) {
				if (PlayerPrefs.GetInt("puzzleTake") == 1) {
					puzzle.guiTexture.texture = puzzles[1];
					puzzleTaked = true;
				}
			}
			else {
				Vector2 puzzlePost = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
				Instantiate(itemPuzzle, puzzlePost, transform.rotation);
				puzzle.guiTexture.texture = puzzles[0];
				puzzleTaked = false;
			}
		}
		else if (levelState == 2) {
			boneca.guiTexture.texture = bonecas[1];
			bonecaTaked = true;
			if (PlayerPrefs.HasKey("puzzleTake")) {
				if (PlayerPrefs.GetInt("puzzleTake") == 1) {
					puzzle.guiTexture.texture = puzzles[1];
					puzzleTaked = true;
				}
			}
			else {
				Vector2 puzzlePost = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
				Instantiate(itemPuzzle, puzzlePost, transform.rotation);
				puzzle.guiTexture.texture = puzzles[0];
				puzzleTaked = false;
			}
		}
		else if (levelState == 3) {
			if (PlayerPrefs.HasKey("bonecaTake")) {
				if (PlayerPrefs.GetInt("bonecaTake") == 1) {
					boneca.guiTexture.texture = bonecas[1];
					bonecaTaked = true;
				}
			}
			else {
				Vector2 bonecaPost = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
				Instantiate(itemBoneca, bonecaPost, transform.rotation);
				boneca.guiTexture.texture = bonecas[0];
				bonecaTaked = false;
			}
			puzzle.guiTexture.texture = puzzles[1];
			puzzleTaked = true;
		}
		else if (levelState == 4) {
			boneca.guiTexture.texture = bonecas[1];
			bonecaTaked = true;
			puzzle.guiTexture.texture = puzzles[1];
			puzzleTaked = true;
		}
	}
				
	/// <summary>
	/// Order matters here. Motion uses the touch flags set by the loop at the end of the previous
	/// frame, and DamageControl advances the hurt timer after Motion has read isDamaged.
	/// </summary>
	void Update() {
		Motion();
		ManageTime();
		ManageHUD();
		DamageControl();
		// Dash motion moves the player 20 units per second along the facing direction, with a
		// small upward push each frame; a hurt animation cancels it.
		if (atacouDash && !playerAnimator.GetBool("DamagedJump") && !playerAnimator.GetBool("Damaged")) {
			if (direction) {
				transform.Translate(Vector2.right * 20 * Time.deltaTime);
				rigidbody2D.AddForce(transform.up * 10);
			}
			else {
				transform.Translate(Vector2.right * 20 * Time.deltaTime);
				rigidbody2D.AddForce(transform.up * 10);
			}
		}
		else {
			atacouDash = false;
		}
		// While rising, the Player layer ignores the Platform layer, so jumps pass up through
		// platforms. Once the player is falling or still, collisions return and it lands on them.
		if (rigidbody2D.velocity.y > 0) {
			Debug.Log(rigidbody2D.velocity.y);
				Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), true);
		}
		else {
				Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), false);
		}
		
		// Each touch is handled in turn. Began presses buttons, Stationary on A holds the jump for
		// higher stomps, Moved keeps the direction and Ended releases. The pause branch runs only
		// while a touch is down.
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; ++i) {
				if (!isPaused) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {													// Mensa o botão tocado e a ação de cada um
					if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Touching Left Control");									
						esquerdaButton = true;
						directionButton =  -1f;
					}
					if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Touching Right Control");									
						direitaButton = true;
						directionButton = 1f;
					}
					if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Touching Jump Control");									
						jumpButton = true;
					}
					if (buttonB.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Touching Shoot Control");									
						shootButton = true;
					}
					if (buttonPause.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Touching Pause");									
						// isPaused stops Motion from the next frame on and sends later touches
						// into the else branch below.
						isPaused = true;
					}
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Stationary) {										// Mantém o jump pressionado
					if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
						Debug.Log("Jump Button Pressed");
						jumpButtonPressed = true;
					}
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Moved) {
					if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main) == true) {				// Mantém a movimentação para a direita
						Debug.Log("Right Moving");
						direitaButton = true;
						directionButton = 1;
					}
					if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main) == true) {					// Mantém a movimentação para a esquerda
						Debug.Log("Left Moving");
						esquerdaButton = true;
						directionButton = -1;
					}
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Ended) {
					if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main) == true) {					// Caso pare o toque, para a movimentação para a esquerda
						Debug.Log("No Touch Left Control");									
						esquerdaButton = false;
						directionButton = 0;
					}
					if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main) == true) {					// Caso pare o toque, para a movimentação para a direita
						Debug.Log("No Touch Left Control");									
						direitaButton = false;
						directionButton = 0;
					}
					if (buttonB.HitTest(Input.GetTouch(i).position, Camera.main) == true) {						// Para de atacar
						Debug.Log("No Touch B");
						shootButton = false;
					}
					if (buttonA.HitTest(Input.GetTouch(i).position, Camera.main) == true) {						// Para de pular
						Debug.Log("No Touch A");
						jumpButton = false;
						jumpButtonPressed = false;
					}
					// Any touch that ends while the player is on the floor also stops touch
					// walking.
					if (inTheFloor) {
						directionButton = 0;
					}
				}
					
					if (Input.GetTouch(i).phase == TouchPhase.Ended) {
						if (buttonRight.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
							Debug.Log("Right Stop");
							direitaButton = false;
							directionButton = 0;
						}
						if (buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main) == true) {
							Debug.Log("Left Stop");
							esquerdaButton = false;
							directionButton = 0;
						}
					}
				}
				else {
					// Enters the pause once: it hides the touch buttons with zero alpha, freezes
					// time and moves screen[4] onto the camera. PauseControls undoes this.
					if(!inThePause){
						buttonA.color = new Color(1,1,1,0);
						buttonB.color = new Color(1,1,1,0);
						buttonLeft.color = new Color(1,1,1,0);
						buttonRight.color = new Color(1,1,1,0);
						buttonPause.color = new Color(1,1,1,0);
					Time.timeScale = 0;
					Vector2 screenPosition = new Vector2(cam.position.x, cam.position.y);
					screen[4].transform.position = screenPosition;
					inThePause = true;
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Contact with any non-Floor object clears touchTheFloor, so grounded checks then depend on
	/// the linecast in Motion.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Floor") {
			touchTheFloor = true;
			playerAnimator.SetBool("DamagedJump", false);
		}
		else {
			touchTheFloor = false;
		}
		// Cogumelo contact bounces the player with a force of 1000.
		if (coll.gameObject.tag == "Cogumelo") {
			rigidbody2D.AddForce(transform.up * 1000);
			playerAnimator.SetBool("Jumping", true);
			touchTheFloor = false;
		}
		// Stomp test: contact more than 1 unit above the enemy's origin bounces the player, with
		// 800 if jump is held and 500 otherwise. Any other contact hurts unless the player is
		// dashing, pushing it 200 up and 100 against the facing direction.
		if (coll.gameObject.tag == "Enemy") {
				if (transform.position.y > coll.transform.position.y + 1) {
						if (Input.GetButton("Jump") || jumpButtonPressed) {
						rigidbody2D.AddForce(transform.up * 800);
						}
						else {
						rigidbody2D.AddForce(transform.up * 500);
						}
						playerAnimator.SetBool("Jumping", true);
						touchTheFloor = false;
				}
				else {
					if (!atacouDash) {
						isDamaged = true;
						DamageControl();
						rigidbody2D.AddForce(transform.up * 200);
							if (direction) {
							rigidbody2D.AddForce(Vector2.right * -100);
							}
							else {
							rigidbody2D.AddForce(Vector2.right * 100);
							}
						LoseHp(1);
					}
				}
			}
		
		// Spikes have no stomp; they hurt on any contact unless the player is dashing.
		if (coll.gameObject.tag == "EnemySpike") {
		if (!atacouDash) {
			isDamaged = true;
			DamageControl();
			rigidbody2D.AddForce(transform.up * 200);
				if (direction) {
					rigidbody2D.AddForce(Vector2.right * -100);
				}
				else {
					rigidbody2D.AddForce(Vector2.right * 100);
				}
			LoseHp(1);
		}
		}
		// EnemyFly works like Enemy, except that during a dash neither the bounce nor the damage
		// happens.
		if (coll.gameObject.tag == "EnemyFly" && !atacouDash) {
				if (transform.position.y > coll.transform.position.y + 1) {
						if (Input.GetButton("Jump") || jumpButtonPressed) {
						rigidbody2D.AddForce(transform.up * 800);
						}
						else {
						rigidbody2D.AddForce(transform.up * 500);
						}
						playerAnimator.SetBool("Jumping", true);
						touchTheFloor = false;
				}
				else {
					isDamaged = true;
					DamageControl();
					rigidbody2D.AddForce(transform.up * 200);
						if (direction) {
						rigidbody2D.AddForce(Vector2.right * -100);
						}
						else {
						rigidbody2D.AddForce(Vector2.right * 100);
						}
					LoseHp(1);
				}
			}
		// Projectiles hurt even during a dash.
		if (coll.gameObject.tag == "Projectile") {
			isDamaged = true;
			DamageControl();
			rigidbody2D.AddForce(transform.up * 200);
			if (direction) {
				rigidbody2D.AddForce(Vector2.right * -100);
			}
			else {
				rigidbody2D.AddForce(Vector2.right * 100);
			}
			LoseHp(1);
		}
	}
	
	/// <summary>
	/// Leaving a non-Floor object copies the linecast result into touchTheFloor, and leaving
	/// enemies and projectiles clears the hurt animation flags.
	/// </summary>
	void OnCollisionExit2D(Collision2D coll) {
		if (coll.gameObject.tag == "Floor") {
			touchTheFloor = false;
		}
		else {
			touchTheFloor = inTheFloor;
		}
		if (coll.gameObject.tag == "Cogumelo") {
			playerAnimator.SetBool("Jumping", true);
			touchTheFloor = false;
		}
		if (coll.gameObject.tag == "Enemy") {
				if (transform.position.y > coll.transform.position.y + 1) {
						playerAnimator.SetBool("Jumping", true);
						touchTheFloor = false;
				}
				playerAnimator.SetBool("Damaged", false);
				playerAnimator.SetBool("DamagedJump", false);
			}
		
		if (coll.gameObject.tag == "EnemySpike") {
			playerAnimator.SetBool("Damaged", false);
		}
		if (coll.gameObject.tag == "EnemyFly") {
				if (transform.position.y > coll.transform.position.y + 1) {
						playerAnimator.SetBool("Jumping", true);
						touchTheFloor = false;
				}
				playerAnimator.SetBool("Damaged", false);
			}
		if (coll.gameObject.tag == "Projectile") {
			playerAnimator.SetBool("Damaged", false);
			playerAnimator.SetBool("DamagedJump", false);
		}
	}
	
	/// <summary>
	/// Trigger contacts handle damage, Killhole death, pickups, skin changes and checkpoint
	/// tracking.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll) {																		// Trigger
		 if (coll.gameObject.tag == "Projectile") {
			isDamaged = true;
			DamageControl();
			rigidbody2D.AddForce(transform.up * 200);
			if (direction) {
				rigidbody2D.AddForce(Vector2.right * -100);
			}
			else {
				rigidbody2D.AddForce(Vector2.right * 100);
			}
			LoseHp(1);
		}
		// The first Killhole contact while alive costs 3 HP; from 3 or less this reaches zero, and
		// ManageHP marks the death. The death launch in Motion then brings the player back into
		// the Killhole, and that contact reloads the scene. After any other death, isDeadHole2 is
		// already set, so the first contact reloads.
		if (coll.gameObject.tag == "Killhole") {
			playerAnimator.SetBool("DamagedJump", true);
			ManageSkin();
				if (isDeadHole || isDeadHole2) {
					LoadLevel();
				}
				else {
					LoseHp(3);
					playerAnimator.SetBool("DamagedJump", true);
					isDeadHole = true;
				}
		}
		if (coll.gameObject.tag == "Star") {
			LifeGain();
		}
		if (coll.gameObject.tag == "Health") {
			GainHp(1);
		}
		// Pickups save bonecaTake or puzzleTake at once, so a reload after death keeps the item
		// collected for this attempt.
		if (coll.gameObject.tag == "Puzzle") {
			puzzle.guiTexture.texture = puzzles[1];
			SavePuzzle(1);
			puzzleTaked = true;
		}
		if (coll.gameObject.tag == "Boneca") {
			boneca.guiTexture.texture = bonecas[1];
			SaveBoneca(1);
			bonecaTaked = true;
		}
		// Skin pickups set the form and speed: 7 for skins 1 and 3, 10 for skin 2. The Animator
		// flags follow in the walking and idle branches of Motion.
		if (coll.gameObject.tag == "Galinha") {
			explosionLocal = new Vector2(transform.position.x, transform.position.y);
			Instantiate(explosion, explosionLocal, transform.rotation);
			playerSkin = 1;
			speed = 7;
		}
		if (coll.gameObject.tag == "Gato") {
			explosionLocal = new Vector2(transform.position.x, transform.position.y);
			Instantiate(explosion, explosionLocal, transform.rotation);
			playerSkin = 2;
			speed = 10;
		}
		if (coll.gameObject.tag == "Urso") {
			explosionLocal = new Vector2(transform.position.x, transform.position.y);
			Instantiate(explosion, explosionLocal, transform.rotation);
			playerSkin = 3;
			speed = 7;
		}
		if (coll.gameObject.tag == "Bala") {
			ManageScore();
		}
		// CheckPoint and BeginPoint triggers decide which spawn LoadLevel records for the reload.
		if (coll.gameObject.tag == "CheckPoint") {
			isCheckPointed = true;
		}
		if (coll.gameObject.tag == "BeginPoint") {
			isCheckPointed = false;
		}
	}
	
	void OnTriggerExit2D(Collider2D coll){
		if (coll.gameObject.tag == "Projectile") {
			playerAnimator.SetBool("Damaged", false);
			playerAnimator.SetBool("DamagedJump", false);
		}
	}
	
	/// <summary>
	/// Exit counts only while the player is grounded. It reverts to the base form with speed 7,
	/// starts the win animation and sets playerWin once, which hands control to the win branch in
	/// Motion.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll) {
		if (coll.gameObject.tag == "Exit") {
			if (inTheFloor || touchTheFloor) {
				if (!playerWin) {
					explosionLocal = new Vector2(transform.position.x, transform.position.y);
					Instantiate(explosion, explosionLocal, transform.rotation);
					playerSkin = 0;
					speed = 7;
					playerAnimator.SetBool("IsGato", false);
					playerAnimator.SetBool("IsGalinha", false);
					playerAnimator.SetBool("IsUrso", false);
					playerAnimator.SetBool("Walking", true);
					playerAnimator.SetBool("Win", true);
					playerWin = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Called on each hit and every frame from Update. While isDamaged is set, it shows Damaged on
	/// the ground or DamagedJump in the air, then clears both after 0.5 seconds; walking and
	/// jumping stay blocked until then.
	/// </summary>
	public void DamageControl() {
		if (isDamaged) {
			damageInterval += Time.deltaTime;
			if (damageInterval >= 0.5f) {
				damageInterval = 0;
				playerAnimator.SetBool("DamagedJump", false);
				playerAnimator.SetBool("Damaged", false);
				isDamaged = false;
			}
			else {
				if (inTheFloor || touchTheFloor) {
					playerAnimator.SetBool("Damaged", true);
				}
				else {
					playerAnimator.SetBool("DamagedJump", true);
				}
			}
		}
	}
	
	/// <summary>
	/// Any damage also drops the current skin back to 0, with an explosion effect if a skin was
	/// active. It resets the physics through ManageSkin before updating the hearts.
	/// </summary>
	public void LoseHp(int damage) {
			currentHp-=damage;
			source.PlayOneShot(damageSound);
			if (playerSkin == 1 || playerSkin == 2 || playerSkin == 3) {
				explosionLocal = new Vector2(transform.position.x, transform.position.y);
				Instantiate(explosion, explosionLocal, transform.rotation);
			}
			playerSkin = 0;
			ManageSkin();
			ManageHP(currentHp);
	}
	
	public void GainHp(int cure) {
			currentHp+=cure;
			// HP is capped at 3; for example, 3 + 1 stays 3.
			if (currentHp >= 3) {
				currentHp = 3;
			}
			ManageHP(currentHp);
	}
	
	/// <summary>
	/// HP of zero or less costs one life through ManageLife only the first time, because isDead is
	/// set right after.
	/// </summary>
	public void ManageHP(int hpX) {
		if (hpX <= 0) {
			if (!isDead) {
				ManageLife();
			}
			isDead = true;
			hp.guiTexture.texture = hearts[3];
		}
		else if (hpX == 1) {
			hp.guiTexture.texture = hearts[0];
		}
		else if (hpX == 2) {
			hp.guiTexture.texture = hearts[1];
		}
		else {
			hp.guiTexture.texture = hearts[2];
		}
	}
	
	/// <summary>
	/// Redraws lives and score every frame, so changes from LifeGain show even though LifeGain does
	/// not update the text.
	/// </summary>
	public void ManageHUD() {
		if (currentLife <= 9) {
			life.guiText.text = "  x0" + currentLife;
		}
		else {
			life.guiText.text = "  x" + currentLife;
		}
		if (currentScore <= 9) {
			bala.guiText.text = " x0" + currentScore;
		}
		else {
			bala.guiText.text = " x" + currentScore;
		}
	}
	
	public void ManageLife() {
		// Decrements and saves lives at once; Start treats a saved count of 0 as a fresh start
		// with 3.
		currentLife--;
		if (currentLife <= 9) {
			life.guiText.text = "  x0" + currentLife;
		}
		else {
			life.guiText.text = "  x" + currentLife;
		}
		SaveVidas(currentLife);
	}
	
	public void ManageTime() {
		// The countdown stops once time reaches zero or less. The death check fires on the first
		// frame it goes negative; for example, 0.01 left with a deltaTime of 0.02 gives -0.01 and
		// costs 3 HP once, since isDead is then set.
		if (currentTime > 0) {
			currentTime -= Time.deltaTime;
		}
		tempo.guiText.text = "  x" + Mathf.RoundToInt(currentTime);
		// Under 20 seconds the time text turns red.
		if (currentTime < 20) {
			tempo.guiText.color = Color.red;
		}
		if ((currentTime < 0)&&(!isDead)) {
			LoseHp(3);
			playerAnimator.SetBool("Damaged", true);
			playerAnimator.SetBool("Dead", true);
			isDead = true;
		}
	}
	
	/// <summary>
	/// Adds a life and spawns the lifeGain effect at the player; the HUD catches up in ManageHUD.
	/// </summary>
	public void LifeGain() {
		lifeGainPosition = new Vector2(transform.position.x, transform.position.y);
		Instantiate(lifeGain, lifeGainPosition, Quaternion.identity);
		currentLife++;
	}

	/// <summary>
	/// Called from a Killhole after death. With no lives left GameOver runs; otherwise the
	/// checkpoint, score and time are saved and the same scene reloads, where Start restores them.
	/// </summary>
	public void LoadLevel() {
			if (currentLife <= 0) {
				currentScore = 0;
				GameOver();
			}
			else {
			if (isCheckPointed) {
				PlayerPrefs.SetInt("checkPoint", 1);
			}
			else {
				PlayerPrefs.SetInt("checkPoint", 0);
			}
			SaveScore(currentScore);
			SaveTime(currentTime);
			Application.LoadLevel(Application.loadedLevel);
		}
		
	}

	/// <summary>
	/// Resets the skin flags in the Animator and restores the physics and speed of the base form.
	/// </summary>
	public void ManageSkin() {
		playerAnimator.SetBool("IsGalinha", false);
		playerAnimator.SetBool("IsGato", false);
		playerAnimator.SetBool("IsUrso", false);
		rigidbody2D.gravityScale = 4;
		rigidbody2D.mass = 1;
		speed = 7;
	}
	
	/// <summary>
	/// Each Bala adds one. Passing 99 wraps the count to 0 and grants a life, so 100 collected make
	/// one extra life.
	/// </summary>
	public void ManageScore() {
		currentScore++;
		if (currentScore > 99) {
			currentScore = 0;
			LifeGain();
			if (currentLife <= 9) {
				life.guiText.text = "  x0" + currentLife;
			}
			else {
				life.guiText.text = "  x" + currentLife;
			}
		}
		if (currentScore <= 9) {
			bala.guiText.text = " x0" + currentScore;
		}
		else {
			bala.guiText.text = " x" + currentScore;
		}
	}

	public void ManageLevel() {
		// Scene index 3 is the destination after both a win and a game over.
		Application.LoadLevel(3);
	}
	
	/// <summary>
	/// Resets lives to 3 and removes the per-level progress keys, keeping the score value that
	/// LoadLevel has set to 0 beforehand.
	/// </summary>
	public void GameOver() {

		SaveVidas(3);
		SaveScore(currentScore);
		PlayerPrefs.DeleteKey("checkPoint");
		PlayerPrefs.DeleteKey("time");
		PlayerPrefs.DeleteKey("bonecaTake");
		PlayerPrefs.DeleteKey("puzzleTake");
		ManageLevel();
	}
	
	/// <summary>
	/// The Save and Load pairs wrap single PlayerPrefs keys; the loads return 0 for missing keys,
	/// which Start relies on.
	/// </summary>
	public void SaveScore(int cs) {
		PlayerPrefs.SetInt("balas", cs);
		PlayerPrefs.Save();
	}
	
	public int LoadScore() {
		return PlayerPrefs.GetInt("balas");
	}
	
	public void SaveVidas(int vd) {
		PlayerPrefs.SetInt("vidas", vd);
		PlayerPrefs.Save();
	}
	
	public int LoadVidas() {
		return PlayerPrefs.GetInt("vidas");
	}
	
	public void SaveTime(float ct) {
		PlayerPrefs.SetFloat("time", ct);
		PlayerPrefs.Save();
	}
	
	public float LoadTime() {
		return PlayerPrefs.GetFloat("time");
	}
	
	public void SaveBoneca(int bn) {
		PlayerPrefs.SetInt("bonecaTake", bn);
		PlayerPrefs.Save();
	}
	
	public int LoadBoneca() {
		return PlayerPrefs.GetInt("bonecaTake");
	}
	
	public void SavePuzzle(int pz) {
		PlayerPrefs.SetInt("puzzleTake", pz);
		PlayerPrefs.Save();
	}
	
	public int LoadPuzzle() {
		return PlayerPrefs.GetInt("puzzleTake");
	}
	
	/// <summary>
	/// "p" resumes: it restores time, gives the buttons their translucent grey again and moves
	/// screen[4] back to (0, 20). "q" restores time and loads scene 1.
	/// </summary>
	public void PauseControls(string a) {
		if (a == "p") {
			isPaused = false;
			inThePause = false;
			Time.timeScale = 1;
			buttonA.color = new Color(0.5f,0.5f,0.5f,0.4f);
			buttonB.color = new Color(0.5f,0.5f,0.5f,0.4f);
			buttonLeft.color = new Color(0.5f,0.5f,0.5f,0.4f);
			buttonRight.color = new Color(0.5f,0.5f,0.5f,0.4f);
			buttonPause.color = new Color(0.5f,0.5f,0.5f,0.4f);
			screen[4].transform.position = new Vector2(0,20);
		}
		if (a == "q") {
			Time.timeScale = 1;
			Application.LoadLevel(1);
		}
	}
	
	/// <summary>
	/// Raises the next level's state to 1 only when it is missing or 0, so a level already finished
	/// with a higher state keeps it.
	/// </summary>
	public void NextLevel() {
		if (PlayerPrefs.HasKey(nextSaveLevel)) {
			if (PlayerPrefs.GetInt(nextSaveLevel) == 0) {
				PlayerPrefs.SetInt(nextSaveLevel, 1);
			}
		}
		else {
			PlayerPrefs.SetInt(nextSaveLevel, 1);
			PlayerPrefs.Save();
		}
	}
}
