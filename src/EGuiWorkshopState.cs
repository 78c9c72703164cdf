/// <summary>
/// Workshop GUI states; Main comes first and so is the default.
/// </summary>
public enum EGuiWorkshopState
{
	Main,
	Coins,
	Building,
	Equipment,
	Licences,
    Office,
    Warehouse
}
