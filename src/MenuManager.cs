/*
 * Keeps a single menu manager alive across scene loads and plays looping background music when
 * sound is on, first opening team selection if no team is saved.
 */
using UnityEngine;


public class MenuManager : MonoBehaviour {

	public AudioClip  backgroundSound;
	private static MenuManager mInstance = null;
	
	
	public static MenuManager instance {
		get {
			return mInstance;
		}
	}
	public void Awake(){
		// The first instance is kept and survives loads; any later copy destroys itself.
		if(mInstance == null){
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else{
			Debug.Log("DESTROY");
			Destroy(gameObject);
		}	
	}
	void Start() {
		GameConstants.loadMySelectedTeam();
		if (GameConstants.mySelectedTeam == string.Empty) {
			Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		}
		playSound();

		
	}
	
	public void playSound()
	{
		if(ControllerScript.isSoundOn()) {
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = backgroundSound; 
			GetComponent<AudioSource>().Play();
		}

	}
	
	public void stopSound()
	{
		GetComponent<AudioSource>().Stop();
	}

}
