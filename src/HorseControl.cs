/*
 * Moves a character with a CharacterController from cross-platform input axes and plays legacy
 * Animation clips on its first child that match that input. It also reacts to trigger contacts: a
 * "dest" contact counts a checkpoint, a "goatCar" contact swaps the goat controls for car controls
 * and hands off to the car camera, and bullets drain a "Health" slider until the game ends. Local
 * isAttack and isGameOver, the one-shot isonce, and the GameManager.Instance flags together decide
 * whether Update still moves the character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class HorseControl : MonoBehaviour
{
    public float RegularSpeed;
    public float MaxSpeed;
    public float Stamina;
    public float Stamina_Current;
    public float regain;
    public Image Stamina_fill;
    public Slider Stamins_Bar;
    /// <summary>
    /// Accumulated camera pitch in degrees, clamped to [-60, 60] in PlayerRotation and applied
    /// negated to the camera's local x angle.
    /// </summary>
    private float rotation;
    public int Position;
    public Text Position_txt;
    public Text Position_txt_over;
    public GameObject Congrats;
    bool horse_hit;
    bool run;
    bool dead = false;
    float lookX;
    float lookY;
    Transform myTransform;
    Transform cameraTransform;
    bool isAttack = false;
    bool isGameOver = false;

    CharacterController controller;
    Animator HorseAnim;
    float turnspeed;

    void Awake()
    {
        // Awake runs before Start, so this copies the inspector value of Stamina before Start
        // overwrites Stamina with 3.
        Stamina_Current = Stamina;
        HorseAnim = GetComponent<Animator>();
        myTransform = transform;

        cameraTransform = Camera.main.transform;

        controller = GetComponent<CharacterController>();
        // Stops other rigidbodies and character controllers from colliding with this controller.
        controller.detectCollisions = false;

        gameObject.layer = 11;
    }

    void Start()
    {


        // These assignments run after Awake and replace whatever was set in the inspector.
        RegularSpeed = 2f;

        MaxSpeed = 3.5f;
        Stamina = 3f;
        regain = 3f;
        turnspeed = 1.5f;
    }

	void Update ()
    {
        // Input and movement stop during a global attack, during this object's own bite, and for
        // good once the game is over.
        if(GameManager.Instance.isAttack == false && isAttack == false && isGameOver == false)
        {
            // The axes are sampled after this call, so the lookY used for movement is the value
            // from the previous frame.
            PlayerMovement(0, MaxSpeed);


            lookX = CrossPlatformInputManager.GetAxis("Horizontal");
            lookY = CrossPlatformInputManager.GetAxis("Vertical");

            PlayerRotation(lookX, 0);
        }
	}

    bool isonce = false;
    public GameObject[] carcontrols;
    public GameObject[] goatcontrols;

    void PlayerMovement(float horizontal, float vertical)
    {
        // Forward speed is a fixed 4.5 units per second, scaled by lookY; at 60 fps with lookY = 1
        // that is 0.075 units per frame.
        Vector3 playerMovement = myTransform.forward * lookY * 4.5f;
        playerMovement += myTransform.right * horizontal * 4.5f;
        playerMovement *= Time.deltaTime;
        // Gravity is added as a per-frame displacement, not as an accumulated velocity; with the
        // default gravity at 60 fps this is about 0.33 units down each frame.
        playerMovement += Physics.gravity * Time.deltaTime * 2;

        controller.Move(playerMovement);              
    }

    void PlayerRotation(float horizontal, float vertical)
    {
        // The clip is chosen from lookY: no input gives "Take 001", lookY above 0.8 gives "run1"
        // at double speed, and anything else gives "walk". That includes backward input and
        // turning in place, since lookY = 0 with horizontal = 0.5 falls to the walk branch.
        if(horizontal == 0 && lookY == 0)
        {     
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("Take 001");
        }
        else if(lookY > 0.8)
        {       
            RegularSpeed = 4f;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("run1");
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>()["run1"].speed = 2;
        }
        else if(lookY <= 0.8)
        {
            RegularSpeed = 2f;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("walk");
        }

       
        // Yaw is applied per frame, not per second, so full input turns 1.5 degrees a frame, which
        // is 90 degrees a second at 60 fps.
        myTransform.Rotate(0, horizontal * turnspeed, 0);

    
        rotation += vertical * 12;
        rotation = Mathf.Clamp(rotation, -60, 60);
        cameraTransform.localEulerAngles = new Vector3(-rotation, cameraTransform.localEulerAngles.y, 0);
    }

    /// <summary>
    /// Ignored after game over or while paused. Otherwise it shows the front camera, sets isAttack
    /// so Update stops moving the character, plays "bite" once, and leaves resetToIdle to undo all
    /// of it.
    /// </summary>
    public void Attack()
    {
        if (isGameOver == false && GameManager.Instance.isPause == false)
        {
            GameObject.Find("FrontCamera").GetComponent<Camera>().enabled = true;
            GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = false;
            isAttack = true;
            GameManager.Instance.isCaught = true;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("bite");
            StartCoroutine(resetToIdle());
        }
    }

    IEnumerator resetToIdle()
    {
        // WaitForSeconds uses scaled time, so the restore waits longer while timeScale is reduced.
        yield return new WaitForSeconds(1);
        GameObject.Find("FrontCamera").GetComponent<Camera>().enabled = false;
        GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = true;
        isAttack = false;
        GameManager.Instance.isCaught = false;

        gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("idle");
    }

    /// <summary>
    /// Called by name through Invoke from OnTriggerEnter, so renaming it breaks the car handoff.
    /// </summary>
    void fadeOUTeffect()
    {
        Fader.Instance.FadeOut(3f);
        GameObject.Find("goatcar").GetComponent<Rigidbody>().isKinematic = false;

        for(int i = 0; i < carcontrols.Length; i++)
        {
            carcontrols[i].SetActive(true);
        }

        GameObject.Find("RCC_Car Camera").GetComponent<RCC_Camera>().SetPlayerCar(GameObject.Find("goatcar"));

        // On levels 3 and 4, driving starts and CarPoint is enabled on every object tagged "car".
        if (GameManager.Instance.CurrentLevel == 3)
        {
            GameManager.Instance.isStartDriving = true;

            GameObject[] cars = GameObject.FindGameObjectsWithTag("car");

            foreach( GameObject c in cars)
            {
                c.GetComponent<CarPoint>().enabled = true;
            }
        }

        if (GameManager.Instance.CurrentLevel == 4)
        {
            GameManager.Instance.isStartDriving = true;

            GameObject[] cars = GameObject.FindGameObjectsWithTag("car");

            foreach (GameObject c in cars)
            {
                c.GetComponent<CarPoint>().enabled = true;
            }
        }

    }

    
    void OnTriggerEnter(Collider col)
    {

        // The dest and goatCar branches share isonce, so whichever fires first blocks both
        // branches for the rest of this object's life.
        if (col.gameObject.CompareTag("dest") && isonce == false)
        {
            isonce = true;
            GameManager.Instance.levelCheckPoints++;
        }

        if (col.gameObject.CompareTag("goatCar") && isonce == false)
        {
            isonce = true;
            Fader.Instance.FadeIn(0.2f);
            col.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            // GameObject.Find returns only active objects, so a button that is already hidden is
            // skipped.
            if (GameObject.Find("AttackButton") != null)
            {
                GameObject.Find("AttackButton").SetActive(false);
            }

            for (int i = 0; i < carcontrols.Length; i++)
            {
                carcontrols[i].SetActive(true);
            }

            // The fade-out and car setup run 0.5 seconds later, after the 0.2 second fade-in has
            // started.
            Invoke("fadeOUTeffect", 0.5f);


            Destroy(col.gameObject);

            for(int i = 0; i < goatcontrols.Length; i++)
            {
                goatcontrols[i].SetActive(false);
            }

            GameObject.Find("MiniMap").GetComponent<bl_MiniMap>().m_Target = GameObject.Find("COM");

        }



        // A bullet is destroyed on contact and only deals damage while the slider is above 1. For
        // example, at 3.0 a "bullet" at level 3 with selectedPlayer 0 leaves 0.8, and the next hit
        // ends the game.
        if (col.gameObject.tag == "bullet" || col.gameObject.tag == "TankBullet")
        {
            if(isGameOver == false)
            {
                Destroy(col.gameObject);

                if (GameObject.Find("Health").GetComponent<Slider>().value > 1)
                {

                    // From level 3 on, damage depends on bullet type and selectedPlayer: "bullet"
                    // takes 2.2 or 0.6 and "TankBullet" takes 2.9 or 1.2. Below level 3, every hit
                    // takes 0.6.
                    if (GameManager.Instance.CurrentLevel >= 3)
                    {

                        if (col.gameObject.tag == "bullet")
                        {
                            if (GameManager.Instance.selectedPlayer < 2)
                            {
                              GameObject.Find("Health").GetComponent<Slider>().value -= 2.2f;
                            }
                            else
                            {
                                GameObject.Find("Health").GetComponent<Slider>().value -= 0.6f;
                            }
                        }

                        if (col.gameObject.tag == "TankBullet")
                        {
                            if (GameManager.Instance.selectedPlayer < 2)
                            {
                                GameObject.Find("Health").GetComponent<Slider>().value -= 2.9f;
                            }
                            else
                            {
                                GameObject.Find("Health").GetComponent<Slider>().value -= 1.2f;
                            }
                        }


                    }
                    else
                    {
                        GameObject.Find("Health").GetComponent<Slider>().value -= 0.6f;
                    }


                }
                else
                {
                    // Setting isGameOver stops both Update and any later bullet damage. The death
                    // sound only starts if it is not already playing, so repeated hits don't
                    // restart it.
                    isGameOver = true;
                    GameManager.Instance.isGameOver = true;

                    gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
                    gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("die");

                    GameObject.Find("GameLogic").SendMessage("showLevelFail");

                    GameObject.Find("bgmusic").GetComponent<AudioSource>().Stop();


                    if (GameObject.Find("gameplay_dino_death").GetComponent<AudioSource>().isPlaying == false)
                    {
                        GameObject.Find("gameplay_dino_death").GetComponent<AudioSource>().Play();
                    }
                   

                    Debug.Log("gameOver");


                }
            }
        }
    }
}
