/*
 * Keeps the camera 8 units behind the player on z, tracking the player's x whenever it is nonzero;
 * camera height never changes.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    // Start is called before the first frame update
	PlayerRunScript player;
    void Start()
    {
		
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>();
		print("got player:" + player);
		transform.position = new Vector3(transform.position.x, transform.position.y, player.gameObject.transform.position.z -8);
			print("got player too");
    }
	// Update is called once per frame
	void Update()
	{
		// True for any nonzero x; at exactly zero the camera keeps its own x.
		if(player.gameObject.transform.position.x <0 || player.gameObject.transform.position.x >0)
		{
		   // Lerp with factor 1 yields the target itself, so the camera snaps instead of easing.
		   transform.position = Vector3.Lerp (transform.position, new Vector3( player.gameObject.transform.position.x, transform.position.y, player.gameObject.transform.position.z -8), 1f);
		}
		transform.position = Vector3.Lerp (transform.position, new Vector3( transform.position.x, transform.position.y, player.gameObject.transform.position.z -8), 1f);
	}
}
