/*
 * Casts a ray forward from this object every physics step. It destroys the object of any collider
 * hit more than 5 and at most 500 units away, unless its root is the main camera or is tagged
 * Player.
 */
using UnityEngine;

public class RayDestroy : MonoBehaviour
{
   

    RaycastHit hit;
    TutorialManager tutorialMenu;

    // Use this for initialization
    void Start()
    {
       
    }


    void checkForTurorial()
    {
        if (!tutorialMenu.isPlayingTutorial)
        {
            gameObject.SetActive(false);
        }
    }


    // Update is called once per frame
    void FixedUpdate()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 500))
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            if (hit.distance > 5)
            {
                // Only the hit collider's own object is destroyed, not its root, so other parts
                // under the same root remain.
                if ((hit.collider.transform.root.gameObject != Camera.main.gameObject) && hit.collider.transform.root.gameObject.tag != "Player")
                {
                    Debug.Log("destroying: " + hit.collider.name);
                    Destroy(hit.collider.gameObject);
                }
            }
        }

    }
}
