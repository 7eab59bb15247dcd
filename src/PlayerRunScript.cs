/*
 * Moves the player along z in a three-lane run, driven by HudManager's static flags and by
 * animator booleans set through PlayerAnimation. FixedUpdate is the hub: it applies sprint and
 * eases the player 1.2 units sideways while a lane change is pending, then commits the new lane.
 * It also starts the kick sequence at z 26.7, hides the controls from z 23, and runs the player
 * forward while alive and started. Lane state is static so LevelFailed can read and roll it back
 * on revive. Start must run first, since it reads the level's markers and places the player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Left, Right and Center are the lanes stored in P_states and Current.
/// </summary>
public enum Player_States
{
	Right = 1,
	Center = 2,
	Left = 0,
	Kick = 4,
	Sprint = 5
}

public class PlayerRunScript : MonoBehaviour
{
	public Material playerUniform;
	private string Countryname;
	/// <summary>
	/// P_states is the lane the player is in; Current is set to match whenever a lane change
	/// finishes.
	/// </summary>
	public static Player_States P_states;
    public static Player_States Current;
    public static Player_States Previous;
	public int speed;
	public bool slidecheck;
	public bool jumpcheck;
	private Animator playerAnimator;
	/// <summary>
	/// Half of totalLevelLength; sprint is applied only while the player's z plus 8 is below this.
	/// </summary>
	public float levelLength;
	public float totalLevelLength;
    public float time;
    public float initialpath, finalpath;
    public float initialposition;
    GameObject hudBody;
    GameObject Level;


    public AudioClip jumpSound;
    public AudioClip deathSound;


    public AudioClip goalSound;
    
    private int jumpHash;
   
    private PlayerAnimation playerAnimation;

    public bool isdead;
    public GameObject Sprintbutton;

    /// <summary>
    /// Lets the kick start only once; kick clears it as soon as it runs.
    /// </summary>
    public bool check=true;
    void Start()
	{

        FootColliderManager.check = false;
		Countryname = GameConstants.mySelectedTeam;
		// The texture path is built from the team name, e.g. PlayerUniforms/player_X for team X; a
		// missing file makes the cast yield null.
		playerUniform.mainTexture = Resources.Load("PlayerUniforms/player_" + Countryname) as Texture2D;

        Previous = Player_States.Center;

        Current = Player_States.Center;
        P_states = Player_States.Center;
        isdead = false;

		SprintFactor = 1.5f;



		speed = 4;
		
		playerAnimation = gameObject.GetComponent<PlayerAnimation>();
		playerAnimator = GetComponent<Animator>();
		jumpHash = Animator.StringToHash("Base Layer.Jump");
        Level = GameObject.FindGameObjectWithTag("Level");
        // Both the initialPath and FinalPath markers must exist, or Start throws.
        initialpath = GameObject.FindGameObjectWithTag("initialPath").transform.position.z;
        finalpath = GameObject.FindGameObjectWithTag("FinalPath").transform.position.z;
        totalLevelLength = finalpath - initialpath;
        levelLength = totalLevelLength / 2;
        // Spawns at x 0, seven units before the start marker; initialposition keeps that z for the
        // progress ratio in RunPlayer.
        transform.position = new Vector3(0, transform.position.y, initialpath - 7);
        initialposition = initialpath - 7;
        transform.position = new Vector3(0, transform.position.y, transform.position.z);
        hudBody = GameObject.FindGameObjectWithTag("UserControls");
		
	}
	
	void instantiate()
	{
		// you died..
		Time.timeScale = 0;
		Instantiate(Resources.Load("Menus/LevelFailedMenu"));
	}
	
	
	
	private void RunPlayer()
	{
        

        // There are three speed bands. Up to 3 units past the start marker the player moves at
        // speed/1.5. Until progress from spawn reaches 66% of the level length it moves at speed.
        // After that it moves at 1.35 times speed until z 26.7, where forward motion stops.
        // Example with speed 4 and markers at 0 and 30: 2.67 per second below z 3, 4 up to z 12.8,
        // then 5.4.
        if (transform.position.z <= initialpath + 3)
        {
			// CurrentSpeed records the band's speed so Sprint can scale it by SprintFactor.
			CurrentSpeed = speed / 1.5f;
            playerAnimation.TurnOnAnimation("Run");
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + Time.deltaTime * (speed / 1.5f));
        }
        else if ((transform.position.z - initialposition) / totalLevelLength <= 0.66f)
		{
			CurrentSpeed = speed;
            playerAnimation.TurnOffAnimation("Run");
            playerAnimation.TurnOnAnimation("NormalRun");
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z  + Time.deltaTime * (speed));
        }
        else if (transform.position.z < 26.7f)
		{
			CurrentSpeed = speed * 1.35f;
            playerAnimation.TurnOffAnimation("NormalRun");
            playerAnimation.TurnOnAnimation("FastRun");
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z  + Time.deltaTime * (speed) * 1.35f);
		}
	}
	
	
	public void JumpPlayer()
	{
        playerAnimation.TurnOffAnimation("Slideright");
        playerAnimation.TurnOffAnimation("Slideleft");
        playerAnimation.TurnOnAnimation("Jump");
        playSound(jumpSound);
		// Invoke runs on scaled time, so a pause delays clearing the jump flag.
		Invoke ("stopJump", 0.7f);

    }

	public void stopJump()
	{
		playerAnimation.TurnOffAnimation("Jump");

	}
	
	
	public void Slideplayer()
	{
        playerAnimation.TurnOffAnimation("Jump");
        // The animator plays 20% faster while sliding; Stopslide sets it back to 1 after 0.8
        // seconds.
        playerAnimator.speed = 1.2f;
        playerAnimation.TurnOnAnimation("Slide");
        Invoke("Stopslide", 0.8f);
    }

	public void Stopslide()
	{
		playerAnimation.TurnOffAnimation("Slide");
		playerAnimator.speed =1f;
	}

    public void playSound(AudioClip clipName)
    {

        if (ControllerScript.isSoundOn())
        {
            GetComponent<AudioSource>().PlayOneShot(clipName);
        }


    }



    IEnumerator kick()
    {
        print("i'm in kick()");
        check = false;
        // Integer Range excludes its upper bound, giving 1 to 4: 1 picks Victory, 2 Victory1, and
        // 3 or 4 Victory2.
        int randomVictoryAnimation = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(0.45f);

        // The Ball-tagged rigidbody gets a force for one step plus an impulse, both mostly along
        // +z with a little lift.
        GameObject.FindGameObjectWithTag("Ball").GetComponent<Rigidbody>().AddForce(0f, 15f, 30f, ForceMode.Force);
        GameObject.FindGameObjectWithTag("Ball").GetComponent<Rigidbody>().AddForce(0f, 1.2f, 15f, ForceMode.Impulse);
        string victoryAnimation = string.Empty;
        yield return new WaitForSeconds(0.6f);

        if (randomVictoryAnimation == 1)
        { 
      
        victoryAnimation = "Victory";

        }

        else if (randomVictoryAnimation == 2)
        {

            victoryAnimation = "Victory1";
        }

        else
        {
            victoryAnimation = "Victory2";

        }

        playSound(goalSound);
        
        playerAnimation.TurnOnAnimation(victoryAnimation);


        // After one second the victory animation gives way to Idle.
        yield return new WaitForSeconds(1);

        playerAnimation.TurnOffAnimation(victoryAnimation);

        playerAnimation.TurnOnAnimation("Idle");

    }


    float CurrentSpeed;
	float SprintFactor;

	public void Sprint(){

            playerAnimation.TurnOffAnimation("Slide");

        playerAnimation.TurnOnAnimation("FastRun");
        // The animator speeds up to 4 only once the base layer is actually in FastRun; it drops
        // back to 1 when IsSprint is false.
        if (playerAnimator.GetCurrentAnimatorStateInfo(0).IsName("FastRun"))
        {
            playerAnimator.speed = 4f;
        }
			// This step adds on top of RunPlayer's, since FixedUpdate calls both in the same step;
			// with CurrentSpeed 4 the sprint adds 6 units per second.
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z  + Time.deltaTime * (CurrentSpeed*SprintFactor));
	}
	
	
	void FixedUpdate()
	{
		
		if(HudManager.IsSprint)
		{
            // Sprint stops once z + 8 reaches half the level length; with a length of 30 that is z
            // 7.
            if (levelLength <= transform.position.z+8)
            {
            }
            else
             {
				
                if (isdead == true)
                {
                }
                else
                {
                    if (HudManager.isGameStart == false)
                    {
                    }
                    else
                    {
                        Sprint();
                    }
                }
            }
		}
		else if (!HudManager.IsSprint)
		{
		    playerAnimation.TurnOffAnimation("FastRun");
			playerAnimator.speed = 1f;
        }

        // Blocks a left request from acting in the same step as a right slide that is in progress.
        bool slidingRight = false;
        if (HudManager.playerslideright)
		{			
			if(P_states == Player_States.Center || P_states == Player_States.Left){

				slidingRight = true;
				time = time + Time.deltaTime;

				playerAnimation.TurnOnAnimation("Slideright");
				// For the first 0.1 s of accumulated time the player eases toward x + 1.2,
				// recomputed from the current x each step; after that the lane is committed and
				// the timer resets.
				if(time < 0.1f){
					transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x + 1.2f,
					                                                                 transform.position.y,transform.position.z)
					                                  ,Time.deltaTime * 12);
				}
				
				else {

                    playerAnimation.TurnOffAnimation("Slideright");
                    HudManager.playerslideleft = false;
                    // Center moves to Right and Left to Center; a request made from Right is
                    // ignored by the outer check.
                    if (P_states == Player_States.Center)
                    {
                        P_states = Player_States.Right;
                    }
                    
                    else if (P_states == Player_States.Left)
                    {
                        P_states = Player_States.Center;
                    }

                    print(P_states);
					HudManager.playerslideright = false;
                    time = 0;
                    Current = P_states;
                }
				


				
				
			}

		}
		
		
		if(!slidingRight && HudManager.playerslideleft){
			if(P_states == Player_States.Center || P_states == Player_States.Right){
				time = time + Time.deltaTime;
				playerAnimation.TurnOnAnimation("Slideleft");
                if (time < 0.1f){
					transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x - 1.2f,
					                                                                 transform.position.y,transform.position.z)
					                                  ,Time.deltaTime * 12);
				}
				else {

				    playerAnimation.TurnOffAnimation("Slideleft");
				    HudManager.playerslideright = false;

                    if (P_states == Player_States.Center)
                    {
                        P_states = Player_States.Left;
                    }

                    else if (P_states == Player_States.Right)
                    {
                        P_states = Player_States.Center;
                    }

                    print(P_states);
                    HudManager.playerslideleft = false;
                    time = 0;

                    Current = P_states;

                }
	           
			}
			
		}
		
		// z 26.7 is also where RunPlayer stops moving the player. Clearing isGameStart halts
		// running, and check lets the kick start only once.
		if(transform.position.z >= 26.7 && check){
			HudManager.isGameStart=false;
		    playerAnimation.TurnOnAnimation("Kick");
            print("kick animation");
            StartCoroutine(kick());
		}
		
		if (transform.position.z >= 23) {
			hudBody.SetActive(false);
		}
		
		
		if (!isdead && HudManager.isGameStart)
		{
			RunPlayer();
		}

	}
}
