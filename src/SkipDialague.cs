using UnityEngine;

public class SkipDialague : MonoBehaviour
{
	public GameObject Alertbox;
    
    // This function will decrease the coin count by 80 as the player chooses to unlock the level and moves forward... 
    public void OnYesClick(){
		ControllerScript.updateCoins(ControllerScript.getcoins() - 80);
        print("i'm here" + ControllerScript.getcoins());
		if (GameManager.levelno == 30){
			Instantiate(Resources.Load("Menus/LoadingMenu"));
			ControllerScript.LoadMenuScene();
			Time.timeScale = 1;
		}
		else{
			GameManager.levelno++;
			ControllerScript.LoadGamePlayScene();
			Time.timeScale = 1;
		}
	}
    
	public void OnNoClick(){
		Destroy(Alertbox);
	}
}
