/// <summary>
/// Cyclic task kinds; Count equals 16, matching ETranslate's TaskCyclic1 to TaskCyclic16 keys, and
/// None follows.
/// </summary>
public enum ETaskCyclic
{
	Services,
	ServicesInTime,
	ReplaceUnits,
	RepaireUnits,
	ReplaceEngineUnits,
	ReplaceChassisUnits,
	ReplaceWheelUnits,
	RepaireEngineUnits,
	RepaireChassisUnits,
	RepaireWheelUnits,
	Cash,
	BuyParts,
	Diagnostics,
	PlayerPoints,
	WorkshopPoints,
	Vulcanization,
	Count,
	None
}
