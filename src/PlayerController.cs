using UnityEngine;

public class PlayerController : MonoBehaviour {

	//Variables
	//Motion
	public float speed, powerJump;
	bool inTheFloor, touchTheFloor;
	public Transform FloorCheck;
	bool direction;

	//Attack
	float attackInterval, intervalCount, intervalCount2;

	//Damage
	float damageInterval;
	bool isDamaged;

	//Jump Duplo
	float jumpInterval, intervalCountJump;
	bool atacou, atacouDash;

	//Tipos de Ataques
	public GameObject ovo;
	public GameObject pancada, pancadaVoadora, dash;

	//Itens
	public GameObject itemBoneca, itemPuzzle, bonecaPosition, puzzlePosition;

	//Telas
	public GameObject[] screen;
	public GameObject[] onPauseButtons;

	//Posicao dos tipos de ataque
	Vector2 shootPosition, pancadaPosition, dashPosition, lifeGainPosition;

	//Duplo Pulo
	public bool doubleJump, jumpTimeToDouble, playerWin;

	//Camera
	Transform cam;

	//Touch
	bool jumpButton, jumpButtonPressed, shootButton;
	bool esquerdaButton, direitaButton;	
	bool isPaused;
	float directionButton;
	
	//Imagens do botao
	public GUITexture buttonLeft;
	public GUITexture buttonRight, buttonA, buttonB, buttonPause;

	//HUD
	public GameObject tempo, hp, life, bala, puzzle, boneca, explosion, lifeGain;
	public int maxHp;
	public Texture2D[] hearts = new Texture2D[3];
	public Texture2D[] puzzles = new Texture2D[2];
	public Texture2D[] bonecas = new Texture2D[2];
	public int currentLife;
	int currentHp, currentPuzzle, currentBoneca;
	public float currentTime;
	bool puzzleTaked, bonecaTaked;

	//Dead
	public BoxCollider2D box;
	bool isDead, isDead2;
	bool isDeadHole, isDeadHole2;	
	int currentScore;
	bool inThePause;

	//Transforma Skin
	int playerSkin;	
	
	//Animators
	Animator playerAnimator;
	
	//Sons
	public AudioClip jumpSound, damageSound, shootSound, punchSound, dashSound, alarm;
	AudioSource source;
	bool alarmeTocou;
	
	//localExplosion
	Vector2 explosionLocal;

	//checkpoint
	protected bool isCheckPointed;
	public GameObject checkPoint, beginPoint;

	//save levels
	public string dreamLevel;
	public string nextDreamLevel;
	protected string saveLevel, nextSaveLevel;
	//win
	bool isPuzzleComplete;

	//***** START ******
	void Start(){
		//taxa frame rate
		Application.targetFrameRate = 60;
		//lerp camera
		cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
		//inicializa skin
		playerSkin = 0;
		//Intervalos de tempo
		attackInterval = 0.5f;
		jumpInterval = 0.2f;
		//obtem componentes para usar
		playerAnimator = this.GetComponent<Animator>();
		source = this.GetComponent<AudioSource>();
		//personagem full life
		hp.guiTexture.texture = hearts[2];		
		
		//obtem quantidade de balas salvas e as coloca no lugar correto
		currentScore = LoadScore();
		if(currentScore <= 9){
			bala.guiText.text = " x0" + currentScore;
		} else{
			bala.guiText.text = " x" + currentScore;
		}
		
		//obtem quantidade de vidas salvas e as coloca no lugar correto
		currentLife = LoadVidas();
		//caso ele esteja retornando uma vida igual a 0, recebe +3
		//ISSO PRECISA ACONTECER, SÓ QUE SOMENTE NO INÍCIO DO JOGO
		if(currentLife <= 0){
			SaveVidas(3);
			currentLife = LoadVidas();
		}		
		if(currentLife <= 9){
			life.guiText.text = "  x0" + currentLife;
		} else{
			life.guiText.text = "  x" + currentLife;
		}

		//caso exista o tempo salvo, ele obtem seu valor
		if(PlayerPrefs.HasKey("time")){
			currentTime = LoadTime();
			//tempo esgotado, reseta
			if(currentTime <= 0){
				currentTime = 300;
				PlayerPrefs.SetInt("checkPoint", 0);
			}
		}
		//personagem full life	
		currentHp = maxHp;

		//direcao do personagem
		directionButton = Input.GetAxisRaw("Horizontal");		
		directionButton = 0;

		//configura inicio da fase. Se zero, inicia do começo. Se o checkpoint for tocado, personagem volta para o mesmo
		if(PlayerPrefs.HasKey("checkPoint")){
			if(PlayerPrefs.GetInt("checkPoint") == 1){
				gameObject.transform.position = checkPoint.transform.position;
			}
		} else{
			gameObject.transform.position = beginPoint.transform.position;
			currentTime = 300;
		}
		
		//salva o nivel do sonho em questão
		saveLevel = "level" + dreamLevel;
		nextSaveLevel = "level" + nextDreamLevel;
		//obtem o estado do sonho
		int levelState = PlayerPrefs.GetInt(saveLevel);

		//desenha os itens de acordo com o estado da fase retornado
		//em fase 1 desenha ambos
		if(levelState == 1){
			//desenha a boneca conforme salvo
			if(PlayerPrefs.HasKey("bonecaTake")){
				if (PlayerPrefs.GetInt("bonecaTake") == 1){
					boneca.guiTexture.texture = bonecas[1];
					bonecaTaked = true;
				}
			} else{
				Vector2 localBoneca = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
				Instantiate(itemBoneca, localBoneca, transform.rotation);
				boneca.guiTexture.texture = bonecas[0];
				bonecaTaked = false;
			}
			//desenha o puzzle conforme salvo
			if(PlayerPrefs.HasKey("puzzleTake")){
				if (PlayerPrefs.GetInt("puzzleTake") == 1){
					puzzle.guiTexture.texture = puzzles[1];
					puzzleTaked = true;
				}
			} else{
				Vector2 localPuzzle = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
				Instantiate(itemPuzzle, localPuzzle, transform.rotation);
				puzzle.guiTexture.texture = puzzles[0];
				puzzleTaked = false;
			}
		}

		//desenha apenas o puzzle
		if(levelState == 2){
			boneca.guiTexture.texture = bonecas[1];
			bonecaTaked = true;
			if(PlayerPrefs.HasKey("puzzleTake")){
				if (PlayerPrefs.GetInt("puzzleTake") == 1){
					puzzle.guiTexture.texture = puzzles[1];
					puzzleTaked = true;
				}
			} else{
				Vector2 localPuzzle = new Vector2(puzzlePosition.transform.position.x, puzzlePosition.transform.position.y);
				Instantiate(itemPuzzle, localPuzzle, transform.rotation);
				puzzle.guiTexture.texture = puzzles[0];
				puzzleTaked = false;
			}
		}

		//desenha apenas a boneca
		if(levelState == 3){
			if(PlayerPrefs.HasKey("bonecaTake")){
				if (PlayerPrefs.GetInt("bonecaTake") == 1){
					boneca.guiTexture.texture = bonecas[1];
					bonecaTaked = true;
				}
			}else{
				Vector2 localBoneca = new Vector2(bonecaPosition.transform.position.x, bonecaPosition.transform.position.y);
				Instantiate(itemBoneca, localBoneca, transform.rotation);
				boneca.guiTexture.texture = bonecas[0];
				bonecaTaked = false;
			}
			puzzle.guiTexture.texture = puzzles[1];
			puzzleTaked = true;
		}

		//coloca os itens em estado normal e todos registrados como coletados
		if(levelState == 4){
			boneca.guiTexture.texture = bonecas[1];
			bonecaTaked = true;
			puzzle.guiTexture.texture = puzzles[1];
			puzzleTaked = true;
		}
	}

	//***** MOTION *****
	void Motion(){
		//verifica se o personagem esta tocando o chao
		inTheFloor = Physics2D.Linecast(transform.position, FloorCheck.position, 1 << LayerMask.NameToLayer("Floor"));

		if(!isPaused){
			if(playerWin){
				//fim da fase: exibe a tela de acordo com os itens coletados e salva o estado
				speed = 0;
				intervalCount += Time.deltaTime;
				if(intervalCount >= 2){
					//a tela e o estado salvo, uma vez so
					if(intervalCount2 == 0){
						Vector2 winPosition = new Vector2(cam.position.x, 0);
						if(bonecaTaked && puzzleTaked){
							Instantiate(screen[0], winPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 4);
						} else if(bonecaTaked){
							Instantiate(screen[1], winPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 2);
						} else if(puzzleTaked){
							Instantiate(screen[3], winPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 3);
						} else{
							Instantiate(screen[2], winPosition, Quaternion.identity);
							PlayerPrefs.SetInt(saveLevel, 1);
						}
						PlayerPrefs.Save();
						CheckBonus();
						NextLevel();
						if(currentTime < 5){
							currentTime += 10;
						}
					}
					intervalCount2 += Time.deltaTime;
					if(intervalCount2 >= 2){
						SaveVidas(currentLife);
						SaveScore(currentScore);
						PlayerPrefs.DeleteKey("checkPoint");
						PlayerPrefs.DeleteKey("time");
						PlayerPrefs.DeleteKey("bonecaTake");
						PlayerPrefs.DeleteKey("puzzleTake");
						ManageLevel();
					}
				}
			} else if(!isDead){
				//intervalo entre ataques
				if(atacou){
					intervalCount += Time.deltaTime;
					if(intervalCount >= attackInterval){
						atacou = false;
						intervalCount = 0;
						if(playerSkin == 1){
							playerAnimator.SetBool("GalinhaShoot", false);
						}
						if(playerSkin == 2){
							playerAnimator.SetBool("GatoDash", false);
							atacouDash = false;
						}
						if(playerSkin == 3){
							playerAnimator.SetBool("UrsoPunch", false);
						}
					}
				}

				//tempo para liberar o pulo duplo do gato
				if(jumpTimeToDouble && playerSkin == 2){
					intervalCountJump += Time.deltaTime;
					if(intervalCountJump >= jumpInterval){
						doubleJump = true;
						intervalCountJump = 0;
						jumpTimeToDouble = false;
					}
				}

				//movimento para a direita
				if(Input.GetAxisRaw("Horizontal") > 0 || (direitaButton && directionButton > 0)){
					if(!atacou && !isDamaged){
						direction = true;
						transform.Translate(Vector2.right * speed * Time.deltaTime);
						transform.eulerAngles = new Vector2(0, 0);
						AnimateWalk();
					}
				}

				//movimento para a esquerda
				if(Input.GetAxisRaw("Horizontal") < 0 || (esquerdaButton && directionButton < 0)){
					if(!atacou && !isDamaged){
						direction = false;
						transform.Translate(Vector2.right * speed * Time.deltaTime);
						transform.eulerAngles = new Vector2(0, 180);
						AnimateWalk();
					}
				}

				//pulo
				if(Input.GetButtonDown("Jump") || jumpButton){
					if(!isDamaged){
						if(inTheFloor || touchTheFloor){
							rigidbody2D.AddForce(transform.up * powerJump);
							if(playerSkin == 1){
								playerAnimator.SetBool("GalinhaJumping", true);
								rigidbody2D.gravityScale = 1;
								rigidbody2D.mass = 2;
								doubleJump = false;
								jumpTimeToDouble = false;
							} else if(playerSkin == 2){
								playerAnimator.SetBool("GatoJumping", true);
								rigidbody2D.gravityScale = 4;
								rigidbody2D.mass = 1;
								doubleJump = false;
								jumpTimeToDouble = true;
							} else if(playerSkin == 3){
								playerAnimator.SetBool("UrsoJumping", true);
								rigidbody2D.gravityScale = 4;
								rigidbody2D.mass = 1;
								doubleJump = false;
								jumpTimeToDouble = false;
							} else{
								playerAnimator.SetBool("Jumping", true);
								rigidbody2D.gravityScale = 4;
								rigidbody2D.mass = 1;
								doubleJump = false;
								jumpTimeToDouble = false;
							}
							source.PlayOneShot(jumpSound);
						} else if(playerSkin == 2 && doubleJump){
							//pulo duplo do gato
							rigidbody2D.AddForce(transform.up * powerJump);
							playerAnimator.SetBool("GatoJumping", true);
							rigidbody2D.gravityScale = 4;
							rigidbody2D.mass = 1;
							doubleJump = false;
						}
						jumpButton = false;
					}
				}

				//tiro da galinha
				if(Input.GetButtonDown("Fire1") || shootButton){
					if(playerSkin == 1 && !atacou){
						playerAnimator.SetBool("GalinhaShoot", true);
						shootPosition = new Vector2(transform.position.x, transform.position.y);
						Instantiate(ovo, shootPosition, transform.rotation);
						source.PlayOneShot(shootSound);
						shootButton = false;
						atacou = true;
					}
				}

				//soco do urso no chao
				if(Input.GetButtonDown("Fire1") || shootButton){
					if(playerSkin == 3 && !atacou){
						if(inTheFloor || touchTheFloor){
							playerAnimator.SetBool("UrsoPunch", true);
							if(direction){
								pancadaPosition = new Vector2(transform.position.x + 1, transform.position.y);
							} else{
								pancadaPosition = new Vector2(transform.position.x - 1, transform.position.y);
							}
							Instantiate(pancada, pancadaPosition, transform.rotation);
							source.PlayOneShot(punchSound);
							atacou = true;
							shootButton = false;
						}
					}
				}

				//voadora do urso no ar
				if(Input.GetButtonDown("Fire1") || shootButton){
					if(playerSkin == 3 && !atacou){
						rigidbody2D.AddForce(transform.up * -powerJump);
						playerAnimator.SetBool("UrsoVoadora", true);
						source.PlayOneShot(dashSound);
						pancadaPosition = new Vector2(transform.position.x, transform.position.y);
						Instantiate(pancadaVoadora, pancadaPosition, transform.rotation);
						atacou = true;
						shootButton = false;
					}
				}

				//dash do gato
				if(Input.GetButtonDown("Fire1") || shootButton){
					if(playerSkin == 2 && !atacou){
						playerAnimator.SetBool("GatoDash", true);
						source.PlayOneShot(dashSound);
						explosionLocal = new Vector2(transform.position.x, transform.position.y);
						Instantiate(explosion, explosionLocal, transform.rotation);
						atacouDash = true;
						if(direction){
							transform.eulerAngles = new Vector2(0, 0);
							dashPosition = new Vector2(transform.position.x + 0.5f, transform.position.y);
						} else{
							transform.eulerAngles = new Vector2(0, 180);
							dashPosition = new Vector2(transform.position.x - 0.5f, transform.position.y);
						}
						Instantiate(dash, dashPosition, transform.rotation);
						atacou = true;
						shootButton = false;
					}
				}

				//personagem parado
				if(Input.GetAxisRaw("Horizontal") == 0 && directionButton == 0){
					if(inTheFloor || touchTheFloor){
						if(playerSkin == 1){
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
						if(playerSkin == 2){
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
						if(playerSkin == 3){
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
						} else{
							playerAnimator.SetBool("Walking", false);
							playerAnimator.SetBool("Jumping", false);
							playerAnimator.SetBool("UrsoVoadora", false);
						}
					} else{
						AnimateAirJump();
					}
				}
			} else if(!isDead2){
				//animacao de morte
				playerAnimator.SetBool("DamagedJump", true);
				playerAnimator.SetBool("Dead", true);
				if(isDeadHole){
					rigidbody2D.AddForce(transform.up * 2300);
				} else{
					rigidbody2D.AddForce(transform.up * 700);
					isDeadHole2 = true;
				}
				box.isTrigger = true;
				isDead2 = true;
			}
		}
	}

	//animacao de caminhada de acordo com a skin, no chao ou no ar
	void AnimateWalk(){
		if(inTheFloor || touchTheFloor){
			string[] walkBools = {"Walking", "Jumping", "GalinhaWalking", "GalinhaJumping", "IsGalinha", "GatoWalking", "GatoJumping", "IsGato", "UrsoWalking", "UrsoJumping", "IsUrso", "UrsoVoadora"};
			string skinBool, walkBool;
			if(playerSkin == 1){
				skinBool = "IsGalinha";
				walkBool = "GalinhaWalking";
			} else if(playerSkin == 2){
				skinBool = "IsGato";
				walkBool = "GatoWalking";
			} else if(playerSkin == 3){
				skinBool = "IsUrso";
				walkBool = "UrsoWalking";
			} else{
				skinBool = "Walking";
				walkBool = "Walking";
			}
			foreach(string b in walkBools){
				playerAnimator.SetBool(b, b == skinBool || b == walkBool);
			}
		} else{
			AnimateAirJump();
		}
	}

	//animacao de pulo de acordo com a skin
	void AnimateAirJump(){
		if(playerSkin == 1){
			playerAnimator.SetBool("GalinhaJumping", true);
		} else if(playerSkin == 2){
			playerAnimator.SetBool("GatoJumping", true);
		} else if(playerSkin == 3){
			playerAnimator.SetBool("UrsoJumping", true);
		} else{
			playerAnimator.SetBool("Jumping", true);
		}
	}

	//***** UPDATE *****
	void Update () {
		//chama metodos para controlar o a movimentacao, tempo, interface, acoes, etc
		Motion ();		
		ManageTime ();
		ManageHUD ();
		DamageControl ();

		//chama metodos para verificar a direcao do personagem e controles de ataque e skins
		//VIRA O PERSONAGEM NA DIRECAO DE ACORDO COM A QUE ESTA INDO
		//CONTROLA ANIMACAO EM OCIOSO E EM MOVIMENTO
		if (atacouDash && !(playerAnimator.GetBool("DamagedJump") || playerAnimator.GetBool("Damaged"))) {
			if (direction) {
				transform.Translate (Vector2.right * 20 * Time.deltaTime);	
				rigidbody2D.AddForce (transform.up * 10);	
			} else {
				transform.Translate (Vector2.right * 20 * Time.deltaTime);
				rigidbody2D.AddForce (transform.up * 10);
			}
		} else{
			atacouDash = false;
		}		

		//O personagem só atravessa a plataforma de baixo para cima caso esteja subindo
		if (rigidbody2D.velocity.y > 0) {
			Debug.Log(rigidbody2D.velocity.y);
			Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), true);
		} else {
			Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Player"), LayerMask.NameToLayer("Platform"), false);
		}

		//sistema de toque
		//Verifica se tem algum toque na tela
		if (Input.touchCount > 0) {
			//Enquanto tiver algum dedo tocando na tela
			for(int i = 0; i < Input.touchCount; i++){
				if (!isPaused) { //junto da variável de pausa, controla se o jogo tá pausado ou não
					//Se o jogo estiver comecando a apertar alguma coisa
					if (Input.GetTouch(i).phase == TouchPhase.Began){
						//Controles da esquerda, direita, pulo e tiro
						if(buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Touching Left Control");
							esquerdaButton = true;
							directionButton = -1;
						}
						if(buttonRight.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Touching Right Control");
							direitaButton = true;
							directionButton = 1;
						}
						if(buttonA.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Touching Jump Control");
							jumpButton = true;
						}
						if(buttonB.HitTest(Input.GetTouch(i).position,Camera.main)){
							Debug.Log("Touching Shoot Control");
							shootButton = true;
						}
						//controle de pausa
						if(buttonPause.HitTest(Input.GetTouch(i).position,Camera.main)){
							Debug.Log("Touching Pause");
							isPaused = true;
						}
					}
					//caso o jogador apenas mantenha o dedo sobre o botão
					if (Input.GetTouch(i).phase == TouchPhase.Stationary){
						if(buttonA.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Jump Button Pressed");
							jumpButtonPressed = true;
						}
					}		
					//caso o jogador tenha movido o dedo
					if (Input.GetTouch(i).phase == TouchPhase.Moved){	
						if(buttonRight.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Right Moving");
							direitaButton = true;
							directionButton = 1;
						}
						if(buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Left Moving");
							esquerdaButton = true;
							directionButton = -1;
						}
					}
					//Verifica se o movimento do personagem deve ser interrompido
					//impede que o controle da fique preso
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						if(buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("No Touch Left Control");
							esquerdaButton = false;
							directionButton = 0;
						}
						if(buttonRight.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("No Touch Left Control");
							direitaButton = false;
							directionButton = 0;
						}
						if(buttonB.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("No Touch B");
							shootButton = false;
						}
						if(buttonA.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("No Touch A");
							jumpButton = false;
							jumpButtonPressed = false;
						}
						//o direction button é usado no hor ou no button control para fazer o personagem se mover
						//nesse caso, verifica se ele tá no chão e se o personagem ficou sem direção
						if(inTheFloor){
							directionButton = 0;
						}

					}
					
					//caso o jogador solte o dedo
					if (Input.GetTouch(i).phase == TouchPhase.Ended){						
						//importante para o personagem não ficar "correndo" mesmo sem o usuário estar em cima do botão
						if(buttonRight.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Right Stop");
							direitaButton = false;
							directionButton = 0;
						}
						if(buttonLeft.HitTest(Input.GetTouch(i).position, Camera.main)){
							Debug.Log("Left Stop");
							esquerdaButton = false;
							directionButton = 0;
						}
					}
				} else { //caso o jogo esteja pausado, remove textura dos botões, pausa o tempo, e exibe menu do pause na tela.
					//pausa os botões antes de exibir menu
					if(!inThePause){
						buttonA.color = new Color(1.0f, 1.0f, 1.0f, 0f);
						buttonB.color = new Color(1.0f, 1.0f, 1.0f, 0f);
						buttonLeft.color = new Color(1.0f, 1.0f, 1.0f, 0f);
						buttonRight.color = new Color(1.0f, 1.0f, 1.0f, 0f);
						buttonPause.color = new Color(1.0f, 1.0f, 1.0f, 0f);

						//imobiliza o jogo, para qualquer efeito de mundo do unity
						Time.timeScale = 0;
						//obtem os game objects e poe pra dormir
						Object[] objs = FindObjectsOfType(typeof(GameObject));
						foreach (Object o in objs) {
							GameObject g = (GameObject)o;
							g.SendMessage("OnPauseGame", 1);
						}
						//faz a cortina deslizar
						Vector2 positionPause = new Vector2(cam.position.x, cam.position.y);
						screen[4].transform.position = positionPause;	
						inThePause = true;
					}
				}
			}
		}
	}
	
	//controlando pulo e colisao
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Floor") {
			touchTheFloor = true;	
			playerAnimator.SetBool("DamagedJump", false);			
		} else {
			touchTheFloor = false;
		}
		if (coll.gameObject.tag == "Wall") {
			touchTheFloor = false;
		}
		if (coll.gameObject.tag == "Cogumelo") {
			rigidbody2D.AddForce(transform.up * 1000);			
			playerAnimator.SetBool("Jumping",true);	
			source.PlayOneShot(jumpSound);
			touchTheFloor = false;			
			
		}
		if (coll.gameObject.tag == "Enemy") {
			if(transform.position.y > coll.transform.position.y + 1){
				if(Input.GetButton("Jump") || jumpButtonPressed){
					rigidbody2D.AddForce(transform.up * 800);
				} else{
					rigidbody2D.AddForce(transform.up * 500);
				}
				playerAnimator.SetBool("Jumping",true);
				touchTheFloor = false;				
			} else if(!atacouDash){
				isDamaged = true;
				DamageControl();
				rigidbody2D.AddForce(transform.up * 200);
				if(direction){
					rigidbody2D.AddForce(Vector2.right * -100);
				} else{
					rigidbody2D.AddForce(Vector2.right * 100);
				}
				LoseHp(1);
			}
		}
		if (coll.gameObject.tag == "EnemySpike") {
			if(!atacouDash){
				isDamaged = true;
				DamageControl();
				rigidbody2D.AddForce(transform.up * 200);
				if(direction){
					rigidbody2D.AddForce(Vector2.right * -100);
				} else{
					rigidbody2D.AddForce(Vector2.right * 100);
				}
				LoseHp(1);
			}
		}
		if (coll.gameObject.tag == "EnemyFly" && !atacouDash) {
			if(transform.position.y > coll.transform.position.y + 1){
				if(Input.GetButton("Jump") || jumpButtonPressed){
					rigidbody2D.AddForce(transform.up * 800);
				} else{
					rigidbody2D.AddForce(transform.up * 500);
				}
				playerAnimator.SetBool("Jumping",true);	
				touchTheFloor = false;			
			} else {
				isDamaged = true;
				DamageControl();
				rigidbody2D.AddForce(transform.up * 200);
				if(direction){
					rigidbody2D.AddForce(Vector2.right * -100);
				} else{
					rigidbody2D.AddForce(Vector2.right * 100);
				}
				LoseHp(1);
			}
		}
		if (coll.gameObject.tag == "Projectile") {
			isDamaged = true;
			DamageControl();
			rigidbody2D.AddForce(transform.up * 200);
			if(direction){
				rigidbody2D.AddForce(Vector2.right * -100);
			} else{
				rigidbody2D.AddForce(Vector2.right * 100);
			}
			LoseHp(1);
		}
	}

	//verifica quando o player pula, ou seja, ele sai do chão
	void OnCollisionExit2D(Collision2D coll){
		//informa pro personagem que ele nao esta tocando o chao
		if (coll.gameObject.tag == "Floor") {
			touchTheFloor = false;
		} else {
			touchTheFloor = inTheFloor;
		}
		//caso o player nao esteja tocando a plataforma do chao
		if (coll.gameObject.tag == "Wall") {
			touchTheFloor = false;
		}
		//no caso do player estar dando pulo, controla sua animacao
		if (coll.gameObject.tag == "Cogumelo") {
			playerAnimator.SetBool("Jumping",true);	
			touchTheFloor = false;			
		}
		if (coll.gameObject.tag == "Enemy") {
			if(transform.position.y > coll.transform.position.y + 1){
				playerAnimator.SetBool("Jumping",true);	
				touchTheFloor = false;			
			}
			playerAnimator.SetBool("Damaged", false);
			playerAnimator.SetBool("DamagedJump", false);
		}
		if (coll.gameObject.tag == "EnemySpike") {
			playerAnimator.SetBool("Damaged", false);
		}
		if (coll.gameObject.tag == "EnemyFly") {
			if(transform.position.y > coll.transform.position.y + 1){
				playerAnimator.SetBool("Jumping",true);	
				touchTheFloor = false;			
			}
			playerAnimator.SetBool("Damaged", false);
		}
		if (coll.gameObject.tag == "Projectile") {	
			playerAnimator.SetBool("Damaged", false);
			playerAnimator.SetBool("DamagedJump", false);
		}
	}

	//caso colida com a plataforma especificada, fica na posicao idle. Apenas animacao
	//verifica se o personagem levou dano
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "Projectile") {
			isDamaged = true;
			DamageControl();
			rigidbody2D.AddForce(transform.up * 200);
			if(direction){
				rigidbody2D.AddForce(Vector2.right * -100);
			} else{
				rigidbody2D.AddForce(Vector2.right * 100);
			}
			LoseHp(1);
		}
		if (coll.gameObject.tag == "Killhole") {
			playerAnimator.SetBool("DamagedJump", true);
			ManageSkin();
			if(isDeadHole || isDeadHole2){
				LoadLevel();
			} else{
				LoseHp(3);
				playerAnimator.SetBool("DamagedJump", true);
				isDeadHole = true;
			}
		}
		//coletando a estrela, vida extra, balas, etc
		if (coll.gameObject.tag == "Star") {
			LifeGain();
		}
		if (coll.gameObject.tag == "Health") {
			GainHp(1);
		}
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
		//na hora de mudar de skin, faz a animação de dano cromático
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

		//controlando o checkpoint
		if (coll.gameObject.tag == "CheckPoint") {
			isCheckPointed = true;
		}
		if (coll.gameObject.tag == "BeginPoint"){
			isCheckPointed = false;
		}
	}

	void OnTriggerExit2D(Collider2D coll){
		if (coll.gameObject.tag == "Projectile") {
			playerAnimator.SetBool("Damaged", false);
			playerAnimator.SetBool("DamagedJump", false);
		}
	}

	//verifica se o player está dentro do trigger do final da tela
	void OnTriggerStay2D(Collider2D coll){
		//caso toque no trigger de final, para o player
		if (coll.gameObject.tag == "Exit") {
			//caso o player esteja no ar ou tocando o chao final corretamente, ativar animacao de vitoria
			if(inTheFloor || touchTheFloor){
				if (!playerWin) {
					explosionLocal = new Vector2(transform.position.x, transform.position.y);
					Instantiate(explosion, explosionLocal, transform.rotation);
					playerSkin = 0;
					speed = 0;	
					//desativa anim de skin
					playerAnimator.SetBool("IsGato",false);
					playerAnimator.SetBool("IsGalinha",false);
					playerAnimator.SetBool("IsUrso",false);				
					playerAnimator.SetBool("Walking",true);
					playerAnimator.SetBool("Win",true);
					playerWin = true;
				}				
			}
		}
	}

	//**********************************
	//Funções que controlam o dano sofrido Player
	public void DamageControl(){
		//checa a variavel que o personagem recebeu dano e aciona a animacao de dano
		//caso isDamaged seja true
		if (isDamaged) {
			damageInterval += Time.deltaTime;
			if (damageInterval >= 0.5f) {
				damageInterval = 0;
				playerAnimator.SetBool ("DamagedJump", false);
				playerAnimator.SetBool ("Damaged", false);
				isDamaged = false;
			} else {
				if (inTheFloor || touchTheFloor){
					playerAnimator.SetBool("Damaged", true);
				} else{
					playerAnimator.SetBool("DamagedJump", true);
				}
			}
		}
	}
	//caso o personagem perca alguma vida, via monstros ou morte, ele recebe as animacoes certas etc
	public void LoseHp(int damage){
		//currentHp iniciando em 3 e diminuindo conforme dano recebido
		currentHp -= damage;
		//som de dano
		source.PlayOneShot(damageSound);	
		//caso o player tenha alguma outra skin, ele volta a esta
		if(playerSkin == 1 || playerSkin == 2 || playerSkin == 3){
			explosionLocal = new Vector2(transform.position.x, transform.position.y);
			Instantiate(explosion, explosionLocal, transform.rotation);
		}
		playerSkin = 0;
		//trata como vai ser o visual depois de levar o dano de acordo com o hp
		ManageSkin ();					
		ManageHP (currentHp);
	}
	//caso seja restaurada alguma vida, controla aqui. Indifere de vida extra ou vida na fase
	public void GainHp(int cure){
		currentHp += cure;
		if (currentHp >= 3) {
			currentHp = 3;
		}
		ManageHP (currentHp);
	}
	//funcao para retornar as vidas corretamente na hearts. Quando for 0, perde vida.
	//No jogo, tu só perde vida através das horas, nunca ficando com 0 hps.
	public void ManageHP(int hpX){
		if (hpX <= 0) {	
			//caso hp tenha zerado, perde vida, uma vez so
			if(!isDead){
				ManageLife();
			}
			isDead = true;
			hp.guiTexture.texture = hearts[3];
		} else if (hpX == 1){
			hp.guiTexture.texture = hearts[0];
		} else if(hpX == 2){
			hp.guiTexture.texture = hearts[1];
		} else {
			hp.guiTexture.texture = hearts[2];
		}
	}
	//gerencia o hud, que é o número de vidas e balas do jogador, respectivamente
	public void ManageHUD(){
		if (currentLife <= 9) {
			life.guiText.text = "  x0" + currentLife;
		} else {
			life.guiText.text = "  x" + currentLife;
		}
		if (currentScore <= 9) {
			bala.guiText.text = " x0" + currentScore;
		} else {
			bala.guiText.text = " x" + currentScore;
		}
		
	}
	//vida diminuindo
	public void ManageLife(){
		currentLife--;
		if (currentLife <= 9) {
			life.guiText.text = "  x0" + currentLife;
		} else {
			life.guiText.text = "  x" + currentLife;
		}
		//salva vida
		SaveVidas(currentLife);
	}
	//tempo diminuindo e destruindo o jogador caso o tempo acabe
	public void ManageTime(){
		if(currentTime > 0){
			currentTime -= Time.deltaTime;
		}		
		tempo.guiText.text = "  x" + Mathf.RoundToInt(currentTime);
		if(currentTime < 20f){
			tempo.guiText.color = Color.red;
		}
		if (currentTime <= 20f && currentTime >= 17f && !alarmeTocou) {
			Debug.Log("alarme");
			//alarme tocando, uma vez
			source.PlayOneShot(alarm);
			alarmeTocou = true;
		}
		if (currentTime < 0 && !isDead) {
			LoseHp(3);
			playerAnimator.SetBool("Damaged", true);
			playerAnimator.SetBool("Dead", true);
			isDead = true;
		}
	}
	//gera estrela e add + 1 vida no personagem
	public void LifeGain(){
		lifeGainPosition = new Vector2(transform.position.x, transform.position.y);
		Instantiate(lifeGain, lifeGainPosition, Quaternion.identity);
		currentLife++;
	}
	//Método para carregar a fase. Caso a vida seja menor que 0. Gera fim de jogo e recomeço
	//Já em morte ao cair por buraco, apenas a fase é retomada
	public void LoadLevel(){
		if (currentLife <= 0) {
			currentScore = 0;
			GameOver ();
		} else {
			if(isCheckPointed){
				PlayerPrefs.SetInt("checkPoint", 1);
			} else{
				PlayerPrefs.SetInt("checkPoint", 0);
				currentTime = 300;
			}
			SaveScore (currentScore);
			SaveTime (currentTime);
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	//sistema soh para animacao de mudanca de skin/forma
	public void ManageSkin(){
		playerAnimator.SetBool("IsGalinha",false);
		playerAnimator.SetBool("IsGato",false);
		playerAnimator.SetBool("IsUrso",false);
		rigidbody2D.gravityScale = 4;
		rigidbody2D.mass = 1;
		speed = 7;
	}
	//caso a bala do jogo seja incrementada, contabiliza
	public void ManageScore(){
		currentScore ++;
		if(currentScore > 99){
			currentScore = 0;
			LifeGain();
			if(currentLife <= 9){
				life.guiText.text = "  x0" + currentLife;
			} else{
				life.guiText.text = "  x" + currentLife;
			}
		}
		if(currentScore <= 9){
			bala.guiText.text = " x0" + currentScore;
		} else{
			bala.guiText.text = " x" + currentScore;
		}
	}
	//CONTROLA O NÚMERO ABSURDO DE VEZES QUE O PUZZLE E A BONECA É CHAMADO
	//é chamado na segunda fase
	//só reseta quando o jogador perde todas as vidas
	public void ManageLevel(){
		if(nextDreamLevel == "1-2" || nextDreamLevel == "1-3" || nextDreamLevel == "1-4" || nextDreamLevel == "1-5" || nextDreamLevel == "1-6" || nextDreamLevel == "1-7" || nextDreamLevel == "1-8" || nextDreamLevel == "2-1"){
			
			if(isPuzzleComplete){
				Application.LoadLevel(53);
			} else{
				Application.LoadLevel(3);
			}
		} else if(nextDreamLevel == "2-2" || nextDreamLevel == "2-3" || nextDreamLevel == "2-4" || nextDreamLevel == "2-5" || nextDreamLevel == "2-6" || nextDreamLevel == "2-7" || nextDreamLevel == "2-8" || nextDreamLevel == "3-1"){
			
			if(isPuzzleComplete){
				Application.LoadLevel(54);
			} else{
				Application.LoadLevel(13);
			}
		} else if(nextDreamLevel == "3-2" || nextDreamLevel == "3-3" || nextDreamLevel == "3-4" || nextDreamLevel == "3-5" || nextDreamLevel == "3-6" || nextDreamLevel == "3-7" || nextDreamLevel == "3-8" || nextDreamLevel == "4-1"){
			
			if(isPuzzleComplete){
				Application.LoadLevel(55);
			} else{
				Application.LoadLevel(22);
			}
		} else if(nextDreamLevel == "4-2" || nextDreamLevel == "4-3" || nextDreamLevel == "4-4" || nextDreamLevel == "4-5" || nextDreamLevel == "4-6" || nextDreamLevel == "4-7" || nextDreamLevel == "4-8"){
			
			if(isPuzzleComplete){
				Application.LoadLevel(56);
			} else{
				Application.LoadLevel(31);
			}
		} else if(nextDreamLevel == "5-1"){
			PlayerPrefs.SetInt("Final", 1);
			PlayerPrefs.Save();
			if(isPuzzleComplete){
				Application.LoadLevel(56);
			} else{
				Application.LoadLevel(31);
			}
		} else {
			if(isPuzzleComplete){
				Application.LoadLevel(53);
			} else{
				Application.LoadLevel(3);
			}
		}
	}
	//controla game over e acao correspondente
	public void GameOver(){
		SaveVidas(3);
		SaveScore(currentScore);
		PlayerPrefs.DeleteKey("checkPoint");
		PlayerPrefs.DeleteKey("time");
		PlayerPrefs.DeleteKey("bonecaTake");
		PlayerPrefs.DeleteKey("puzzleTake");
		Application.LoadLevel(52);
	}

	//**********************************
	//Métodos de gerenciamento do salvamento de dados
	//As primeiras 8 pertencem aos checks de balas (balas), vidas (vidas), e tempo (time) 
	public void SaveScore (int cs){
		PlayerPrefs.SetInt("balas", cs);
		PlayerPrefs.Save ();
	}	
	public int LoadScore (){
		return PlayerPrefs.GetInt("balas");
	}

	public void SaveVidas (int vd){
		PlayerPrefs.SetInt("vidas", vd);
		PlayerPrefs.Save ();
	}	
	public int LoadVidas (){
		return PlayerPrefs.GetInt("vidas");
	}

	public void SaveTime (float ct){		
		PlayerPrefs.SetFloat("time", ct);
		PlayerPrefs.Save ();
	}	
	public float LoadTime (){
		return PlayerPrefs.GetFloat("time");
	}

	//Segue sendo chamado até o jogador ter todas as vidas
	//Apagado ao acabar o jogo
	//Get e Set para o Player pegar o valor desse objeto útil
	//BONECA E PUZZLE
	public void SaveBoneca (int bn){
		PlayerPrefs.SetInt("bonecaTake", bn);
		PlayerPrefs.Save ();
	}	
	public int LoadBoneca (){
		return PlayerPrefs.GetInt("bonecaTake");
	}
	
	public void SavePuzzle (int pz){
		PlayerPrefs.SetInt("puzzleTake", pz);
		PlayerPrefs.Save ();
	}
	public int LoadPuzzle (){
		return PlayerPrefs.GetInt("puzzleTake");
	}

	//****************************************
	//Pausa
	public void PauseControls(string a){
		if(a == "p"){
			isPaused = false;	
			inThePause = false;
			Time.timeScale = 1;
			Object[] objs = FindObjectsOfType(typeof(GameObject));
			foreach (Object o in objs) {
				GameObject g = (GameObject)o;

				//caso o método de dormir não exista ele d[a em overflow
				try{
					g.SendMessage("OnPauseGame", 2);
				} catch {
					
				}					
			}
			buttonA.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
			buttonB.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
			buttonLeft.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
			buttonRight.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
			buttonPause.color = new Color(0.5f, 0.5f, 0.5f, 0.4f);
			//sobe a cortina de novo
			screen[4].transform.position = new Vector2(0, 20);
		}
		if(a == "q"){
			Time.timeScale = 1;
			Object[] objs = FindObjectsOfType(typeof(GameObject));
			foreach (Object o in objs) {
				GameObject g = (GameObject)o;
				//caso o método de dormir não exista ele dá overflow
				try{
					g.SendMessage("OnPauseGame", 2);
				} catch {
					
				}					
			}
			PlayerPrefs.DeleteKey("checkPoint");
			PlayerPrefs.DeleteKey("time");
			PlayerPrefs.DeleteKey("bonecaTake");
			PlayerPrefs.DeleteKey("puzzleTake");
			Application.LoadLevel(2);
		}
	}

	public void NextLevel(){
		if(PlayerPrefs.HasKey(nextSaveLevel)){
			if(PlayerPrefs.GetInt(nextSaveLevel) == 0){
				PlayerPrefs.SetInt(nextSaveLevel, 1);
			}
		} else{
			PlayerPrefs.SetInt(nextSaveLevel, 1);
			PlayerPrefs.Save();
		}
	}

	public void CheckBonus(){
		//personagem comecara em 0 como 1 pra acumular
		//caso o player passe a fase com o state = 2, acrescenta 1 a variavel e assim por diante
		//o resultado será checado depois ao final do acumulo (a cada fase)
		//se encontrar algum state = 3. O Puzzle estará completo. Acrescenta uma variavel correspondente
		//se tiver 8 puzzles de um mundo, a variavel acrescenta mais um e indica o mundo pronto.

		//zerando a contagem
		int collected = 0, puzzled = 0;					

		//criando um array que receberá o valor informado pelo playerpref para testar a condição daquele mundo
		//a variavel dreamLevel só atualiza após passar , e seu primeiro valor no jogo é o 1-1
		int[] statusLevels = new int[8];

		//captando o valor dos mundos (1, 2, 3 ou 4) e passando o resultado de todas as 8 casas do array deles
		if(dreamLevel == "1-1" || dreamLevel == "1-2" || dreamLevel == "1-3" || dreamLevel == "1-4" || dreamLevel == "1-5" || dreamLevel == "1-6" || dreamLevel == "1-7" || dreamLevel == "1-8"){
			statusLevels[0] = PlayerPrefs.GetInt("level1-1");
			statusLevels[1] = PlayerPrefs.GetInt("level1-2");
			statusLevels[2] = PlayerPrefs.GetInt("level1-3");
			statusLevels[3] = PlayerPrefs.GetInt("level1-4");
			statusLevels[4] = PlayerPrefs.GetInt("level1-5");
			statusLevels[5] = PlayerPrefs.GetInt("level1-6");
			statusLevels[6] = PlayerPrefs.GetInt("level1-7");
			statusLevels[7] = PlayerPrefs.GetInt("level1-8");
		} else if(dreamLevel == "2-1" || dreamLevel == "2-2" || dreamLevel == "2-3" || dreamLevel == "2-4" || dreamLevel == "2-5" || dreamLevel == "2-6" || dreamLevel == "2-7" || dreamLevel == "2-8"){
			statusLevels[0] = PlayerPrefs.GetInt("level2-1");
			statusLevels[1] = PlayerPrefs.GetInt("level2-2");
			statusLevels[2] = PlayerPrefs.GetInt("level2-3");
			statusLevels[3] = PlayerPrefs.GetInt("level2-4");
			statusLevels[4] = PlayerPrefs.GetInt("level2-5");
			statusLevels[5] = PlayerPrefs.GetInt("level2-6");
			statusLevels[6] = PlayerPrefs.GetInt("level2-7");
			statusLevels[7] = PlayerPrefs.GetInt("level2-8");
		} else if(dreamLevel == "3-1" || dreamLevel == "3-2" || dreamLevel == "3-3" || dreamLevel == "3-4" || dreamLevel == "3-5" || dreamLevel == "3-6" || dreamLevel == "3-7" || dreamLevel == "3-8"){
			statusLevels[0] = PlayerPrefs.GetInt("level3-1");
			statusLevels[1] = PlayerPrefs.GetInt("level3-2");
			statusLevels[2] = PlayerPrefs.GetInt("level3-3");
			statusLevels[3] = PlayerPrefs.GetInt("level3-4");
			statusLevels[4] = PlayerPrefs.GetInt("level3-5");
			statusLevels[5] = PlayerPrefs.GetInt("level3-6");
			statusLevels[6] = PlayerPrefs.GetInt("level3-7");
			statusLevels[7] = PlayerPrefs.GetInt("level3-8");
		} else{
			statusLevels[0] = PlayerPrefs.GetInt("level4-1");
			statusLevels[1] = PlayerPrefs.GetInt("level4-2");
			statusLevels[2] = PlayerPrefs.GetInt("level4-3");
			statusLevels[3] = PlayerPrefs.GetInt("level4-4");
			statusLevels[4] = PlayerPrefs.GetInt("level4-5");
			statusLevels[5] = PlayerPrefs.GetInt("level4-6");
			statusLevels[6] = PlayerPrefs.GetInt("level4-7");
			statusLevels[7] = PlayerPrefs.GetInt("level4-8");
		}


		//percorrendo o array e somando o valor correspondente, até chegar a 8.
		//caso chegue a 8, tem um puzzle.
		for(int i = 0; i < 8; i++){
			if(statusLevels[i] == 0){
				//senão, passou reto
			} else if(statusLevels[i] == 1){
				//passou reto
			} else if(statusLevels[i] == 2){
				collected++;
			} else if(statusLevels[i] == 3){
				puzzled++;
			} else{
				puzzled++;				
				collected++;
			}
		}

		//caso os 8 estágios estejam com o puzzle coletado, isPuzzleComplete = true
		if(puzzled >= 8){
			isPuzzleComplete = true;
		}
	}

	void SomaBonecas(){
	}

}
