/// <summary>
/// Warehouse states: Main, then one per part group in EPartGroup's order.
/// </summary>
public enum EGuiWarehouse
{
    Main,
    Chassis,
    Engine,
    Wheel
}
