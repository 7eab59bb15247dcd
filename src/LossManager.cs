/*
 * Watches this object's trigger collider for contact with anything outside a list of ignored tags
 * and names. On such a hit it disables the collider for two seconds and, after the same delay,
 * opens the level-failed menu and freezes time unless a lossMenu-tagged object already exists.
 */
using UnityEngine;

public class LossManager : MonoBehaviour
{


    void Start()
    {

    }

    void instantiate()
    {

        // The tag check stops repeated hits from stacking a second failed menu.
        if (GameObject.FindGameObjectWithTag("lossMenu") == null)
        {
            Instantiate(Resources.Load("Menus/LevelFailedMenu"));
            Time.timeScale = 0;
        }
    }

    void OnTriggerEnter(Collider collision)
    {


        if (collision.gameObject.tag == "Level"
            || collision.gameObject.tag == "Goal"
            || collision.gameObject.tag == "Ball"
            || collision.gameObject.tag == "coin"
            || collision.gameObject.tag == "Foot"
            || collision.gameObject.name == "Trigger"
            || collision.gameObject.name == "Player"
            || collision.gameObject.name == "HurdleS"
            || collision.gameObject.name == "joint"
            || collision.gameObject.transform.root.gameObject.name == "Hud"
            || collision.gameObject.name == "Feet"
            )
        {
            return;
        }
        // Disabling the collider first stops further triggers during the two-second wait.
        DisableTrigger();
        Debug.Log("Upperpart or feetcolliders collided with: " + collision.gameObject.name);
        Invoke("instantiate", 2f);
    }
    void DisableTrigger()
    {
        gameObject.GetComponent<Collider>().enabled = false;
        Invoke("EnableTrigger", 2f);
    }

    void EnableTrigger()
    {
        print("enabling triggers");
        gameObject.GetComponent<Collider>().enabled = true;
    }
}
