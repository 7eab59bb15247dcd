// Stand-in for the Smart Levels Map asset's LevelsMap: records a level complete in PlayerPrefs.
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
	public class LevelsMap : MonoBehaviour
	{
		public static void CompleteLevel (int number)
		{
			PlayerPrefs.SetInt ("LevelComplete" + number, 1);
			PlayerPrefs.Save ();
		}
	}
}
