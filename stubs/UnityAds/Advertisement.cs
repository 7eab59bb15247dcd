// Stands in for the Unity Ads service (UnityEngine.Advertisements): a video plays at once, is printed
// and reports Finished; an empty zone id fails to load (error on stderr) and reports Failed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static void Show(string zoneId, ShowOptions options)
        {
            ShowResult result = ShowResult.Finished;
            if (string.IsNullOrEmpty(zoneId))
            {
                Console.Error.WriteLine("Unity Ads: no video loaded: no zone id");
                result = ShowResult.Failed;
            }
            else
            {
                Console.WriteLine("Unity Ads: video shown (zone " + zoneId + ")");
            }
            if (options != null && options.resultCallback != null)
                options.resultCallback(result);
        }
    }
}
