using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
	private Animator playerAnimator;
	// Use this for initialization
	void Awake()
	{
		playerAnimator = gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}
	
	public void IdleAnimation()
	{
		
	}

	public void TurnOnAnimation(string AnimationName)
	{	
		playerAnimator.SetBool(AnimationName,true);
	}

	public void TurnOffAnimation(string AnimationName)
	{

		playerAnimator.SetBool(AnimationName,false);
	}
}
