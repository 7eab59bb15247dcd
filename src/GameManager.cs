/*
 * Builds the match scene: Awake instantiates the level prefab for the static levelno, turns on the
 * tutorial for level 1 and finds the field and goal. Start then resets the coin count, removes any
 * leftover MenuManager and starts looping background music when sound is on.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static int levelno = 0;
	private GameObject Playerfield;
	private GameObject Goal;
	private GameObject Level;
	private TutorialManager tutorialMenu;

	public GameObject goalPath;
	public GameObject initialPath;
	public static int coin ;
	public AudioClip[] backgroundSound;
	float rotationX;

	void Awake()
	{
		tutorialMenu = GameObject.FindGameObjectWithTag ("Tutorial").GetComponent<TutorialManager>();
		int randomNumberForBgSound = UnityEngine.Random.Range (1, 3);
		// loads the level
		Level =  Instantiate(Resources.Load("Levels/Level-" + levelno)) as GameObject;

		//play tutorials
		if (Level.name.Equals("Level-1(Clone)")) {
				// Instantiate appends (Clone) to the prefab name, so this matches only the Level-1
				// prefab.
				tutorialMenu.isPlayingTutorial = true;
		}

		Playerfield = GameObject.FindGameObjectWithTag ("Level");
		Goal = GameObject.FindGameObjectWithTag ("Goal"); 	
    }

	void Start () {
		coin = 0;
		if (GameObject.FindGameObjectWithTag ("MenuManager") != null) {
			Destroy(GameObject.FindGameObjectWithTag ("MenuManager"));
		}

		//background audio
		if (ControllerScript.isSoundOn()) {
			// Range with ints excludes the upper bound, giving 0 or 1, so backgroundSound needs at
			// least two clips.
			int randomNumberForBgSound = UnityEngine.Random.Range(0, 2);
			this.GetComponent<AudioSource>().loop = true;
			this.GetComponent<AudioSource>().clip = backgroundSound[randomNumberForBgSound];
			this.GetComponent<AudioSource>().Play();
        }

    }	
	
	void Update () {
	
	}

	public void RotateFieldRight ()
	{
	}
	
	public void RotateFieldLeft ()
	{
	}
	
	void OnGUIs () 
	{
		if(GUI.Button(new Rect(0 , Screen.height - 25 , Screen.width , 30), "swipe right" ))
        {  
			RotateFieldRight();
         } 
				
		if (GUI.Button(new Rect(5 , Screen.height - 80 , Screen.width , 20), "swipe Left")) 
		{
			RotateFieldLeft();
		}
	}
}
