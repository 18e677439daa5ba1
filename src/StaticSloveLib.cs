/// <summary>
/// Declares an empty public class that defines no members of its own.
/// </summary>
public class StaticSloveLib {
}
