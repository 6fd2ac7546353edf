/*
 * Drives a side-scrolling runner. Update moves the body forward at a constant speed, reads space
 * or left-click, and times how long the input is held, and FixedUpdate turns that into jump forces
 * using a ground check. Awake and Start read the saved character, sound setting and death count,
 * then pick the animator trigger and the two audio sources. Touching an obstacle stops the run,
 * counts and saves the death, and may show an interstitial ad. didJump, elapsedTime and
 * secondsLeft carry state from the input frame to the physics step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerMovement : MonoBehaviour
{
    /// <summary>
    /// Set by a grounded press in Update and cleared in FixedUpdate once the input is released, so
    /// one jump carries across frame and physics timing.
    /// </summary>
    bool didJump;
    public float jumpSpeed;
    public float jumpSpeed2;
    public float forwardSpeed;
    public bool dead;

    Animator animator;
    public SpriteRenderer spriteRenderer;


    float jumpCounter;
    Vector3 velocity = Vector3.zero;
    public float maxSpeed = 20f;
    public float maxSpeed2 = 3f;
    float elapsedTime;
    public float secondsLeft = 2f;
    public Transform GroundCheck1;
    public LayerMask ground_layers;
    public bool isGrounded;
    int maxVelocityScalerX;
    public Sprite Dab;
    AudioSource audio;
    public AudioSource[] sounds;
    public AudioSource noise1;
    public AudioSource noise2;
    public bool crashed;

    public int playerSet;
    public int timesDied;
    public int jumptaps;
    public int SoundControl;



    void Awake()
    {
       animator = GetComponent<Animator>();
       Application.targetFrameRate = 60;

       playerSet = PlayerPrefs.GetInt("PlayerSet");
    
       timesDied = PlayerPrefs.GetInt("timesDied");
       noise1 = GetComponent<AudioSource>();
       noise2 = GetComponent<AudioSource>();

       SoundControl = PlayerPrefs.GetInt("SoundControl");

    }

    // Start is called before the first frame update
    void Start()
    {

        spriteRenderer = GetComponent<SpriteRenderer>();

        playerSet = PlayerPrefs.GetInt("PlayerSet");

        // 1 means sound off and 0 means on; any other saved value leaves the sources as they are.
        // Awake pointed both fields at the first AudioSource, so this acts on that component
        // before the fields are repointed below.
        if(SoundControl == 1)
        {

            noise1.enabled = false;
            noise2.enabled = false;

        }
        
        else if(SoundControl == 0)
        {

            noise1.enabled = true;
            noise2.enabled = true;

        }


        jumptaps = 0;

        sounds = GetComponents<AudioSource>();
        noise1 = sounds[0];
        noise2 = sounds[1];

        // An unset or unknown PlayerSet value falls back to the player1 trigger.
        if(playerSet == 1)
        {

            animator.SetTrigger("player1");

        }

        else if(playerSet == 2)
        {

            animator.SetTrigger("player2");

        }

        else if(playerSet == 3)
        {

            animator.SetTrigger("player3");

        }

        else if(playerSet == 4)
        {

            animator.SetTrigger("player4");

        }

        else
        {
        
            animator.SetTrigger("player1");

        }
     
       System.GC.Collect();


    }

    // Update is called once per frame
    void Update()
    {

        if (dead)
        {

            return;
        
        }



        velocity.x = forwardSpeed;
        // Only x is ever set, so forwardSpeed 6 at 60 fps moves the body about 0.1 units a frame.
        transform.position += velocity * Time.deltaTime;

        if(crashed)
        {
            FindObjectOfType<endMenu>().end = true;
        }



#region jump input

        if (Input.GetKeyDown(KeyCode.Space))
        {
            animator.SetBool("didJump", true);

        }

        if(Input.GetMouseButtonDown(0))
        {
                        animator.SetBool("didJump", true);

        }

        // && binds tighter than ||, so either input counts only while grounded.
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded == true || Input.GetMouseButtonDown(0) && isGrounded == true)
        {


            secondsLeft = 1f;



            didJump = true;
            spriteRenderer.sprite = Dab;

            if(noise1.enabled == true)
            {

            jumptaps = jumptaps + 1;
            // Taps 1, 5, 10 and 15 play the first sound and the others play the second; taps are
            // counted only while that source is enabled.
            if(jumptaps == 1 || jumptaps % 5 == 0)
            {
                noise1.Play();
            }
            else
            {

                noise2.Play();

            }
            
            
            }

        }

        if (Input.GetKeyUp(KeyCode.Space) )
        {
            animator.SetBool("didJump", false);

            elapsedTime = 0f;

        }

        if(Input.GetMouseButtonUp(0))
        {
            animator.SetBool("didJump", false);
            elapsedTime = 0f;
        }

        // charge the jump while the input is held
        if (Input.GetKey(KeyCode.Space) || Input.GetMouseButton(0))
        {

            elapsedTime += Time.deltaTime;

        }

        else
        {
            elapsedTime = 0f;
        }
        
#endregion
    }




    void FixedUpdate()
    {

        isGrounded =
        Physics2D.OverlapCircle(GroundCheck1.position, 0.3f, ground_layers);

         if (dead)
        {

            return;
        
        }

        if (didJump)
        {


            // This runs inside one physics step, subtracting Time.deltaTime on each pass, so with
            // secondsLeft 1 and a 0.02 step it adds jumpSpeed about 50 times at once.
            while(secondsLeft > 0 && isGrounded == true)
            {


                
                secondsLeft = secondsLeft - Time.deltaTime;
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpSpeed);
            
            
            }


            // Extra lift is added while the input has been held for between 0.15 and 0.5 seconds.
            if(elapsedTime < 0.5 && elapsedTime > 0.15)
            {

                GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpSpeed2);
                
            
            }
            else if(elapsedTime == 0f)
            {
                // The input was let go, so the jump is over: a later press in the air adds no boost.
                didJump = false;
            }


        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "ground")
        {

        }

        


        if (other.gameObject.tag == "Coin")
        {

            FindObjectOfType<coinManager>().moreCoin = true;

        }

        // crashed makes this run once per crash; the kinematic body and zero forwardSpeed stop
        // both physics and the movement in Update.
        if (other.gameObject.tag == "Obstacle" && crashed == false)
        {

            noise1.enabled = false;
            noise2.enabled = false;

            int noAdsOwned;
            noAdsOwned = PlayerPrefs.GetInt("noAdsOwned");
            GetComponent<Rigidbody2D>().isKinematic = true;

            timesDied = timesDied + 1;
            PlayerPrefs.SetInt("timesDied" , timesDied);

            forwardSpeed = 0;
            
            crashed = true;
            
            animator.SetTrigger("death");

            // An ad is shown unless timesDied % 3 is 2: deaths 1, 3, 4 and 6 show one, while
            // deaths 2 and 5 do not.
            if(noAdsOwned == 0)
            {

                if(timesDied % 3 == 1)
                {

                    admob.Admob.Instance().showInterstitial();
                
                }

                if(timesDied % 3 == 0 )
                {

                    admob.Admob.Instance().showInterstitial();

                }

            }

        }



    }




}
