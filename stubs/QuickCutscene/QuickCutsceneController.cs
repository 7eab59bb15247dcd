// Stand-in for the Quick Cutscene plug-in's controller: plain, it prints and keeps a flag.
using System;
using UnityEngine;

public class QuickCutsceneController : MonoBehaviour
{
	public bool playingCutscene;

	public void ActivateCutscene ()
	{
		playingCutscene = true;
		Console.WriteLine ("Cutscene: plays");
	}

	public void EndCutscene ()
	{
		playingCutscene = false;
		Console.WriteLine ("Cutscene: ends");
	}
}
