using UnityEngine;

public class CameraMove : MonoBehaviour
{
    // Start is called before the first frame update
	PlayerRunScript speed;
    void Start()
    {
		
        speed = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>();
		print("got player:" + speed);
		transform.position = new Vector3(transform.position.x, transform.position.y, speed.gameObject.transform.position.z -8);
			print("got player too");
    }
	// Update is called once per frame
	void Update()
	{
		if(speed.gameObject.transform.position.x <0 || speed.gameObject.transform.position.x >0)
		{
		   transform.position = Vector3.Lerp (transform.position, new Vector3( speed.gameObject.transform.position.x, transform.position.y, speed.gameObject.transform.position.z -8), 1f);
		}
		transform.position = Vector3.Lerp (transform.position, new Vector3( transform.position.x, transform.position.y, speed.gameObject.transform.position.z -8), 1f);
	}
}
