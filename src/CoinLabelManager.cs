using UnityEngine;
using UnityEngine.UI;

public class CoinLabelManager : MonoBehaviour
{
	int i = 0;
	// Use this for initialization
	void Start()
	{
		i = ControllerScript.getcoins ();
	}

	// Update is called once per frame
	void Update()
	{
		if (i <= ControllerScript.getcoins())
		{
			gameObject.GetComponent<UILabel> ().text = i.ToString ();
			i++;
		}
		else
		{
			gameObject.GetComponent<UILabel> ().text = ControllerScript.getcoins ().ToString();
		}
	}
}
