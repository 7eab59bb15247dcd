/*
 * Runs the in-game HUD: it turns swipes and arrow keys into jump, slide and lane-change commands
 * and updates the level progress bar. OnPress stores the touch start and OnRelease compares it
 * with the release point; neither does anything until OnPlayClick sets isGameStart and the
 * progress distances. Lane changes are raised through the static playerslideright and
 * playerslideleft flags, while jumps and slides call PlayerRunScript directly.
 */
using UnityEngine;

public class HudManager : MonoBehaviour {
	
	public UISlider progressbar;
	
	private GameManager gmInstance;
	
	public static bool isGameStart = false;
	
	private float TotalDistance;
	private float Finalposition;
	private float PlayerPosition;
	private float Xclickmargin;
	private float Yclickmargin;
	private float initialposition;
	PlayerRunScript playerInstance;
	public GameObject HudPlayButton;
	private Vector3 Initial_position;
	private Vector3 Final_position;
    public static float current_position;
    public static bool playerslideright=false;
	public static bool playerslideleft=false;
	private TutorialManager tutorialMenu;
	public UILabel levelNumber;
    public UILabel coins;
    public GameObject manIcon;

    public static bool IsSprint;

	void Start () 
	{
        // Coins come from ControllerScript's CurrentCoins key, not from the GameConstants count.
        coins.text = ""+ControllerScript.getcoins();
		playerslideright=false;
		playerslideleft=false;
		levelNumber.text = "Level: " + GameManager.levelno;
		isGameStart = false;
		tutorialMenu = GameObject.FindGameObjectWithTag ("Tutorial").GetComponent<TutorialManager>();
	
		playerInstance =  GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>();
		gmInstance = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
	}
	
	public void OnPress()
	{
		
		if (isGameStart) {
			
			Initial_position = Input.mousePosition;
            // Records the player's x at touch start in a static field; FootColliderManager resets
            // it to 0 on death.
            HudManager.current_position = (GameObject.FindGameObjectWithTag("Player").transform.position.x);
			
			
		}
		
	}
	
	public void OnRelease()
	{
        
		// In tutorial mode a release only performs a move the tutorial currently asks for, then
		// clears that request, and no 10-pixel threshold applies.
		if (tutorialMenu.isPlayingTutorial)
        {     
			
			if (isGameStart) 
			{
				
				Final_position = Input.mousePosition;
				
				if (Final_position.x > Initial_position.x && tutorialMenu.hasmoveRight )
				{
					
					playerslideright=true;
					tutorialMenu.OkMoveRightButton();
					tutorialMenu.hasmoveRight = false;	
				
				}
				else if( Final_position.x < Initial_position.x && tutorialMenu.hasmoveLeft )
				{
					
					playerslideleft=true;
					tutorialMenu.OkMoveLeftButton();
					tutorialMenu.hasmoveLeft = false;
					
					
				}
				else if(Final_position.y > Initial_position.y && tutorialMenu.hasJumped )
				{
					
					playerInstance.JumpPlayer();
					tutorialMenu.OkJumpButton();
					tutorialMenu.hasJumped =false;
					

				}
				
				else if(Final_position.y < Initial_position.y && tutorialMenu.hasSlidedown )
				{
					playerInstance.Slideplayer();
					tutorialMenu.OkSLideDownButton();
					tutorialMenu.hasSlidedown = false;	
					
				}
			}
		} 
		else if (isGameStart) {
			
			Final_position = Input.mousePosition;
			
			 // The larger axis of movement picks the gesture, which must also pass 10 pixels from
			 // the start; equal deltas do nothing. Example: start (100, 100) and release (130,
			 // 105) give X 30 over Y 5, and 130 > 110, so the player moves right.
			 Xclickmargin = Mathf.Abs(Final_position.x -Initial_position.x);
		     Yclickmargin = Mathf.Abs(Final_position.y -Initial_position.y);
			
			if(Yclickmargin>Xclickmargin)
			{
				
				if (Final_position.y>Initial_position.y+10)
				{
						
					playerInstance.jumpcheck=true;
					playerInstance.JumpPlayer();
					
				}
				else if(Final_position.y<Initial_position.y-10)
				{
					playerInstance.slidecheck=true;
					playerInstance.Slideplayer();
					
				}
				
			}
			
			else if( Xclickmargin>Yclickmargin)
			{
				
				if(Final_position.x > Initial_position.x+10)
				{
					
					playerslideright=true;
					
				}
				else if(Final_position.x < Initial_position.x-10)
				{
					
					playerslideleft=true;
					
				}
				
			}
			
			// Clears both points so a release without a new press compares against the origin.
			Final_position =Initial_position= new Vector3(0,0,0);
		}
    }

    public void OnSprintButtonPressed()
    {
        IsSprint = true;
    }

    public void OnSprintButtonReleased()
    {
        IsSprint = false;
    }

    public void UpdateCoinsLabel()
    {
        coins.text = "" + ControllerScript.getcoins();
    }
	public void OnPauseClick()
	{
        
		// With timeScale 0 the progress update in Update stops, since it only runs at timeScale 1.
		Time.timeScale=0;
		Instantiate(Resources.Load("Menus/PausedMenu"));
		
	}
	
	public void OnPlayClick()
	{
		 playerInstance =  GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>();
		 initialposition =playerInstance.gameObject.transform.position.z;
		 // Adds 7 to the level length for the progress total; with a length of 93, a player 50
		 // units past the start shows 0.5.
		 TotalDistance = playerInstance.totalLevelLength + 7;
		 gmInstance = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
		 Time.timeScale = 1;
		
		 isGameStart = true;	
		 HudPlayButton.SetActive(false);
		
	}
	
	void Update () 
	{

		// Arrow keys act whether or not the game has started, and GetKey repeats the command every
		// frame the key is held.
		if(Input.GetKey(KeyCode.UpArrow))
			playerInstance.JumpPlayer();
		else if(Input.GetKey(KeyCode.DownArrow))
			playerInstance.Slideplayer();
		else if(Input.GetKey(KeyCode.RightArrow))
			playerslideright=true;
	    else if(Input.GetKey(KeyCode.LeftArrow))
			playerslideleft=true;

		if (playerInstance != null) {

			// TotalDistance stays 0 until OnPlayClick runs, which keeps the bar still and avoids
			// dividing by zero before play.
			if (Time.timeScale == 1 && playerInstance.isdead == false && TotalDistance > 0) {
				
				PlayerPosition = playerInstance.gameObject.transform.position.z;
				progressbar.value = (PlayerPosition - initialposition) / TotalDistance;
				
				manIcon.transform.position = new Vector3(manIcon.transform.position.x,manIcon.transform.position.y,manIcon.transform.position.z);
				
			}
		}
	}
}
