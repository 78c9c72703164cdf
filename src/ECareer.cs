/// <summary>
/// Career upgrades in tiers; ETranslate's Career Name and Info pairs follow this order.
/// </summary>
public enum ECareer
{
	Licence1,
	Licence2,
	Building1,
	Building2,
	Toolbox1,
	Toolbox2,
	Toolbox3,
	Vulcanization1,
	Vulcanization2,
	Vulcanization3,
	Training1,
	Training2,
	Training3,
	Advertisement1,
	Advertisement2,
	Advertisement3,
}
