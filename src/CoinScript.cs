using System;
using UnityEngine;

	//Coins grabbing scripting
public class CoinScript : MonoBehaviour
{
	string coins;
    // Use this for initialization
    void Start()
    {

    }
    //Void used to destroy coins when the player collect one

    void destroy()
    {
        Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider collision)
    {
				//Avoid the ennemies and other coins to grab the coins
        if( collision.gameObject.tag =="Opponent player" || collision.gameObject.tag == "coin"){
			} else if(collision.gameObject.name == "Hips")
			{
				//Animation (moving) of the coin when the player is touching it
            iTween.MoveTo(gameObject, iTween.Hash("x", -10f, "y", 4f, "z", gameObject.transform.position.z,
                "Time", .5f, "isLocal", true,
                        "LoopType", "none", "EaseType", "linear", "onComplete", "destroy"));
							//increment the number of coins collected in the player
				GameManager.coin++;
						//this coin adds to previously collecteed coins (per level)
				coins = "" + (ControllerScript.getcoins() + GameManager.coin);
				GameObject.Find("HudManager").GetComponent<HudManager>().coins.text = coins;
			}
	}
}
