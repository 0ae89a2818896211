/// <summary>
/// The ShipCamera under the name GameController looks up.
/// </summary>
public class Camerahdc : ShipCamera { }
