/// <summary>
/// Adds no members to xyScaleAnim, so it differs from the base only by its type.
/// </summary>
public class MoveScale : xyScaleAnim {
}
