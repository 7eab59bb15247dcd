/*
 * Declares camera speed and rotation options, a controller mode, a path display mode, and a small
 * struct that pairs a transform with two grid squares.
 */
using UnityEngine;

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

public enum ControllerType
{
    DungeonCrawlerToggle = 0,
    RealTimeStratToggle = 1
}

public enum PathType
{
    /// <summary>
    /// Values start at 1, so default(PathType), which is 0, matches no member.
    /// </summary>
    None = 1,
    PathOnly = 2,
    PathAndFrustum = 3
}

internal struct PathStructQueue
{
    public Transform trans;
    public GridGenerator.GridSquare i;
    public GridGenerator.GridSquare f;
}
