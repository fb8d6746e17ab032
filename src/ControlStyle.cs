/// <summary>
/// The playing hand, which picks the sides of the hit and undo buttons.
/// </summary>
public enum ControlStyle { LeftHand, RightHand }
