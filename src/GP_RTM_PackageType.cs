/// <summary>
/// Package types whose explicit values match GP_RTM_MessageType's implicit 0 and 1.
/// </summary>
public enum GP_RTM_PackageType {
    RELIABLE = 0,
    UNRELIABLE = 1
};
