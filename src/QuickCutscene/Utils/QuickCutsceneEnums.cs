/*
 * Declares the cutscene's camera speed and rotation choices, a legacy animation mode, nav agent
 * commands and a path display mode. The members and values match the global enums of the same
 * names, but because they live in this namespace they are separate types.
 */
namespace QuickCutscene.Utils
{
    public enum CameraRotationSpeedOptions
    {
        SuperSlow = 0,
        Slow = 1,
        Medium = 2,
        Fast = 3,
        Faster = 4,
        SuperFast = 5,
        Custom = 6,
        Instant = 7,
        FollowTarget = 8,
        Lerp = 9
    }

    public enum CameraSpeedOptions
    {
        Slow = 0,
        Medium = 1,
        Fast = 2,
        Faster = 3,
        Custom = 4,
        Curve = 5,
        MobileCurve = 6,
        Instant = 7,
        Lerp = 8
    }

    public enum LegacyAnimationOptions
    {
        Play = 0,
        Crossfade = 1
    }

    public enum NavAgentActions
    {
        SetDestination = 0,
        Stop = 1,
        Warp = 2
    }

    public enum PathType
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialised PathType holds no named value.
        /// </summary>
        None = 1,
        PathOnly = 2,
        PathAndFrustum = 3
    }
}
