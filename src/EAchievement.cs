/// <summary>
/// Counted achievement categories; ETranslate's Stats and Ach keys follow this order.
/// </summary>
public enum EAchievement
{
	Tasks,
	Services,
	ServicesFast,
	ServicesTractorWT25,
	ServicesTractorBisonDynamic,
	Cash,
	Coins,
	PlayerPoints,
	WorkshopPoints,
	Repaired,
	Replaced,
	Vulcanized,
	Diagnosed,
	PlayingTime,
}
