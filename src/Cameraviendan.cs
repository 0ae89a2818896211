/// <summary>
/// The ShipCamera under the name dieu_khien_vien_dan looks up.
/// </summary>
public class Cameraviendan : ShipCamera { }
