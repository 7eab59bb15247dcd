/*
 * Moves a runner relative to the player-tagged object: above a height of 1.04 it drops while
 * moving forward in z, and otherwise it runs toward negative z only while alive, after the game
 * starts and within 10 units of the player. Contact from an object named LeftFoot or RightFoot
 * plays its death animation and stops it for good.
 */
using UnityEngine;

public class HurdlePlayerRunScript : MonoBehaviour {
	public int speed = 4;
	
	Animator playerAnimator;
	Transform player;
	PlayerAnimation playerAnimation;
	bool isdead;
	
	GameObject lossMenu;
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		isdead = false;
		playerAnimation =  gameObject.GetComponent<PlayerAnimation>();
		playerAnimator = this.GetComponent<Animator>();
	}

	void instantiate()
	{
		Time.timeScale = 0;
	}
	void OnTriggerEnter(Collider collision) 
	{
		if(collision.gameObject.name=="LeftFoot" || collision.gameObject.name=="RightFoot")
		{		
			playerAnimation.TurnOnAnimation("Death");
			isdead = true;
		}
	}
	
	void RunPlayer()
	{
		playerAnimation.TurnOnAnimation("Run");
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - Time.deltaTime * speed);
	}
	// Update is called once per frame
	void Update () 
	{
		float distance = Vector3.Distance(gameObject.transform.position, player.position );
		if (transform.position.y >= 1.04f)
		{
			
			// The descent moves at 2.25 times speed on both axes, which is 9 units per second at
			// the default speed of 4.
			transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * speed  * 2.25f, transform.position.z + Time.deltaTime * speed  * 2.25f);
			
		}
		else if(!isdead && HudManager.isGameStart && distance < 10)
		{	
			
			RunPlayer();	
		}
		else
		{
			playerAnimation.TurnOffAnimation("Run");
			playerAnimation.TurnOnAnimation("Idle");
			
		}
	}
}
