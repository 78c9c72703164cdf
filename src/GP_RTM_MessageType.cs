/// <summary>
/// Message delivery kinds; Reliable is 0 and Unreliable 1 by implicit numbering.
/// </summary>
public enum GP_RTM_MessageType {
    Reliable,
    Unreliable
};
