/// <summary>
/// An empty plain class with no fields or methods.
/// </summary>
public class GeneralSharingiOSBridge {

}
