/*
 * Kills the player when a foot collider touches anything not on its ignore list. A hit plays the
 * death animation, marks PlayerRunScript dead, spawns a hit effect, stops the game and schedules
 * the level-failed menu 2.5 s later. The static check flag is shared by every instance, so one hit
 * blocks further deaths from any instance until enableColliders clears it four seconds later.
 */
using UnityEngine;

public class FootColliderManager : MonoBehaviour {
	
	Animator playerAnimator;
	PlayerAnimation playerAnimation;
	GameObject [] footCollider;
	
	public static bool check;
	public GameObject SprintButton;
	float elapseTime = 4f;
	
	
	void Start () {
		playerAnimator = gameObject.transform.root.GetComponent<Animator>();
		playerAnimation = this.transform.root.gameObject.GetComponent<PlayerAnimation>();
		footCollider = GameObject.FindGameObjectsWithTag ("Foot");		
	}
	
	void disableColliders()
	{
		SprintButton.SetActive(false);
		HudManager.IsSprint=false;
		check = true;
		// Invoke runs on scaled time, so once instantiate sets timeScale to 0 this re-enable waits
		// until time resumes.
		Invoke ("enableColliders",4);
	}
	
	public void enableColliders()
	{
		print ("in enable collider");
		check = false;
		SprintButton.SetActive(true);
	}

	void OnTriggerEnter(Collider collision)
	{
		// Ground, goal, ball, coins, other feet, the player's own parts and anything under the Hud
		// root are ignored; any other collider counts as a fatal hit.
		if (collision.gameObject.tag == "Level" || collision.gameObject.tag == "Goal" || collision.gameObject.tag == "Ball" 
		    || collision.gameObject.tag == "coin" || collision.gameObject.tag == "Foot" || collision.gameObject.name == "Trigger" 
		    || collision.gameObject.name == "Player"  || collision.gameObject.name == "HurdleS" || collision.gameObject.name == "joint"
		    ||collision.gameObject.transform.root.gameObject.name == "Hud" || collision.gameObject.name =="Feet" || collision.gameObject.name =="Upperpart")
		{
			
		}
		else
		{
			if (check)
			{
				Debug.Log("colliders disabled check true");
			}
			else if (!check)
			{	
				// Runs before the rest of the sequence so check is already true if another foot
				// triggers during it.
				disableColliders ();
			
				if (playerAnimator.GetBool("Slide") || playerAnimator.GetBool("Newslide"))
				{
					playerAnimation.TurnOnAnimation("SlidingDeath");
				}
				else
				{
					playerAnimation.TurnOffAnimation("Jump");
				}
			
				playerAnimation.TurnOnAnimation("Death");
				
				print ("collision with :" + collision.gameObject.name);
				elapseTime = 4f;
				
				// Needs an object tagged Tutorial with a TutorialManager in the scene, or this
				// lookup throws.
				GameObject.FindGameObjectWithTag("Tutorial").GetComponent<TutorialManager>().hideAllTutorialMenus();
				
				this.transform.root.gameObject.GetComponent<PlayerRunScript>().isdead = true;
				this.transform.root.gameObject.GetComponent<PlayerRunScript>().playSound (this.transform.root.gameObject.GetComponent<PlayerRunScript>().deathSound);
				
				GameObject effects = Instantiate(Resources.Load("Effects/HurdleHit2")) as GameObject;
				effects.transform.position = new Vector3(
					collision.gameObject.transform.position.x,
					collision.gameObject.transform.position.y + 1,
					collision.gameObject.transform.position.z
					);

				HudManager.isGameStart = false;
				HudManager.current_position = 0;
				Invoke ("instantiate", 2.5f);
			}
		}	
	}
	void instantiate()
	{
		// Skips the menu if one tagged lossMenu already exists, so repeat calls do not stack
		// menus.
		if(GameObject.FindGameObjectWithTag ("lossMenu") == null)
		{
			Instantiate (Resources.Load("Menus/LevelFailedMenu"));
			Time.timeScale = 0;
		}
	}
	void Update (){
		if(LevelFailed.isGameOver)
		{
			// Time.deltaTime is zero while paused, so this four-second countdown only advances
			// while the game runs.
			elapseTime -= Time.deltaTime;
			if (elapseTime <= 0)
			{
				LevelFailed.isGameOver = false;
				elapseTime = 4f;
			}
		}
	}
}
