// Stand-in for the grid asset's GridGenerator: only its GridSquare type, so that CameraOptions.cs
// compiles.
public class GridGenerator
{
	public class GridSquare
	{
	}
}
