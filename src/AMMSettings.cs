/// <summary>
/// Holds the version string as one compile-time constant.
/// </summary>
public class AMMSettings
{

    public const string VERSION_NUMBER = "1.6";
 

}
