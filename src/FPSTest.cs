/*
 * Measures frame rate over half-second windows and shows it on a UILabel on the same object, after
 * capping the target frame rate at 60. It tracks how long the rate stays under 30 and calls its
 * low-frame-rate check whenever that run exceeds two seconds.
 */
using UnityEngine;

public class FPSTest : MonoBehaviour
{
    private float accum;
    private int frames;
    private float fpsRate;
    private float updateInterval = 0.5f;
    private float totalTime = 0.0f;
    private float timeleft;

    public FPSTest()
    {
      
    }

    // Use this for initialization
    private void Start()
    {
        Application.targetFrameRate = 60;

        timeleft = this.updateInterval;
    }

    // Update is called once per frame
    private void Update()
    {
        timeleft -= Time.deltaTime;

        // Adds this frame's rate; at 60 fps a 0.5 s window gathers about 30 samples of 60 each, so
        // accum / frames gives 60. While timeScale is 0 the samples add nothing.
        accum += Time.timeScale/Time.deltaTime;

        frames++;

        if (timeleft <= 0.0)
        {
            fpsRate = accum/frames;

            this.GetComponent<UILabel>().text = "FPS = "+fpsRate.ToString("f2");
            if (fpsRate < 30)
            {
                // Each low window adds at least 0.5 s because timeleft is zero or negative here,
                // so four consecutive low windows with any overshoot pass the 2 s threshold.
                totalTime += this.updateInterval - timeleft;

                if (totalTime > 2)
                {
                    this.checkFPSforEveryPlay();
                }
            }
            else
            {
                totalTime = 0;
            }


            timeleft = this.updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }

    private void checkFPSforEveryPlay()
    {
    }
}
