/// <summary>
/// Runner lane. TriggerScript swaps only Left and Right.
/// </summary>
public enum Player_States
{
    Left = 0,
    Right = 1,
    Center = 2
}
