/// <summary>
/// Keys for localized texts, passed to Localization.Get as in Workshop's start or continue prompt.
/// Members take implicit values from Loading at 0 upward, so inserting one renumbers every key
/// after it.
/// </summary>
public enum ETranslate
{
	Loading,
	
	/// <summary>
	/// Options texts: graphics quality and its four levels, then the rotation, zoom, music, sound
	/// and credits entries.
	/// </summary>
	GraphicsQuality,
	GraphicsQualityFastest,
	GraphicsQualityFast,
	GraphicsQualityGood,
	GraphicsQualityBeautiful,
	RotationFaster,
	ZoomFaster,
	AutomaticZoom,
	DoubleTapResetPosition,
	Music,
	Sound,
	Credits,
	
	Shop,
	
	Service,
	Orders,
	
	/// <summary>
	/// Congratulations texts: a general one, then one each for task, player and workshop.
	/// </summary>
	Congratulations,
	CongratulationsTask,
	CongratulationsPlayer,
	CongratulationsWorkshop,
	
	AvailableNewParts,
	AvailableNewItems,
	
	TaskServices,
	/// <summary>
	/// Workshop shows ServiceStart when the tractor's mContinuation is false and ServiceContinue
	/// when it is true.
	/// </summary>
	ServiceStart,
	ServiceContinue,
	ServiceCash,
	ServiceParts,
	ServiceBonus,
	ServiceBonusTime,
	ServiceBonusWorkshop,
	ServiceSummary,
	
	CarDiagnosticFull,
	CarDiagnosticGroup,
	CarDiagnosed,
	CarUnitRepaired,
	CarUnitAttachedFirst,
	CarUnitDetachedFirst,
	
	CoinsBuy,
	CoinsNotEnought,
	CoinsDelivery,
	CoinsTraining,
	CoinsAdvertisement,
	CoinsAttachAll,
	CoinsVulcanization,
	CoinsRepair,
	CoinsProlongation,
	
	PartClientBuy,
	PartDiscount,
	
	Resignation,
	AdvertisementOffInfo,
	AdvertisementOff,
	AdvertisementRestore,
	BuyQuestion,
	
	WrenchNotCorrect,
	Continue,
	
	/// <summary>
	/// Name and Info pairs follow ECareer's order; each Change key comes after the last tier of its
	/// upgrade, and Licence, Training and Advertisement have none.
	/// </summary>
	CareerLicence1Name,
	CareerLicence1Info,
	CareerLicence2Name,
	CareerLicence2Info,
	CareerBuilding1Name,
	CareerBuilding1Info,
	CareerBuilding2Name,
	CareerBuilding2Info,
	CareerBuildingChange,
	CareerToolbox1Name,
	CareerToolbox1Info,
	CareerToolbox2Name,
	CareerToolbox2Info,
	CareerToolbox3Name,
	CareerToolbox3Info,
	CareerToolboxChange,
	CareerVulcanization1Name,
	CareerVulcanization1Info,
	CareerVulcanization2Name,
	CareerVulcanization2Info,
	CareerVulcanization3Name,
	CareerVulcanization3Info,
	CareerVulcanizationChange,
	CareerTraining1Name,
	CareerTraining1Info,
	CareerTraining2Name,
	CareerTraining2Info,
	CareerTraining3Name,
	CareerTraining3Info,
	CareerAdvertisement1Name,
	CareerAdvertisement1Info,
	CareerAdvertisement2Name,
	CareerAdvertisement2Info,
	CareerAdvertisement3Name,
	CareerAdvertisement3Info,
	
	/// <summary>
	/// StatsHighscore comes first, then one key per EAchievement member in that enum's order.
	/// </summary>
	StatsHighscore,
	StatsTasks,
	StatsServices,
	StatsServicesFast,
	StatsServicesTractorWT25,
	StatsServicesTractorBisonDynamic,
	StatsCash,
	StatsCoins,
	StatsPlayerPoints,
	StatsWorkshopPoints,
	StatsRepaired,
	StatsReplaced,
	StatsVulcanized,
	StatsDiagnosed,
	StatsPlayingTime,

	/// <summary>
	/// AchComplete, then a name and Info pair for each EAchievement member, in its order.
	/// </summary>
	AchComplete,
	AchTasks,
	AchTasksInfo,
	AchServices,
	AchServicesInfo,
	AchServicesFast,
	AchServicesFastInfo,
	AchServicesTractorWT25,
	AchServicesTractorWT25Info,
	AchServicesTractorBisonDynamic,
	AchServicesTractorBisonDynamicInfo,
	AchCash,
	AchCashInfo,
	AchCoins,
	AchCoinsInfo,
	AchPlayerPoints,
	AchPlayerPointsInfo,
	AchWorkshopPoints,
	AchWorkshopPointsInfo,
	AchRepaired,
	AchRepairedInfo,
	AchReplaced,
	AchReplacedInfo,
	AchVulcanized,
	AchVulcanizedInfo,
	AchDiagnosed,
	AchDiagnosedInfo,
	AchPlayingTime,
	AchPlayingTimeInfo,

	/// <summary>
	/// ServiceInfo1 to 6 are single texts; the group keys below come in A and B pairs: engine 9,
	/// wheel 5, chassis 14.
	/// </summary>
	ServiceInfo1,
	ServiceInfo2,
	ServiceInfo3,
	ServiceInfo4,
	ServiceInfo5,
	ServiceInfo6,
		
	ServiceInfoEngine1A,
	ServiceInfoEngine1B,
	ServiceInfoEngine2A,
	ServiceInfoEngine2B,
	ServiceInfoEngine3A,
	ServiceInfoEngine3B,
	ServiceInfoEngine4A,
	ServiceInfoEngine4B,
	ServiceInfoEngine5A,
	ServiceInfoEngine5B,
	ServiceInfoEngine6A,
	ServiceInfoEngine6B,
	ServiceInfoEngine7A,
	ServiceInfoEngine7B,
	ServiceInfoEngine8A,
	ServiceInfoEngine8B,
	ServiceInfoEngine9A,
	ServiceInfoEngine9B,
		
	ServiceInfoWheel1A,
	ServiceInfoWheel1B,
	ServiceInfoWheel2A,
	ServiceInfoWheel2B,
	ServiceInfoWheel3A,
	ServiceInfoWheel3B,
	ServiceInfoWheel4A,
	ServiceInfoWheel4B,
	ServiceInfoWheel5A,
	ServiceInfoWheel5B,
		
	ServiceInfoChassis1A,
	ServiceInfoChassis1B,
	ServiceInfoChassis2A,
	ServiceInfoChassis2B,
	ServiceInfoChassis3A,
	ServiceInfoChassis3B,
	ServiceInfoChassis4A,
	ServiceInfoChassis4B,
	ServiceInfoChassis5A,
	ServiceInfoChassis5B,
	ServiceInfoChassis6A,
	ServiceInfoChassis6B,
	ServiceInfoChassis7A,
	ServiceInfoChassis7B,
	ServiceInfoChassis8A,
	ServiceInfoChassis8B,
	ServiceInfoChassis9A,
	ServiceInfoChassis9B,
	ServiceInfoChassis10A,
	ServiceInfoChassis10B,
	ServiceInfoChassis11A,
	ServiceInfoChassis11B,
	ServiceInfoChassis12A,
	ServiceInfoChassis12B,
	ServiceInfoChassis13A,
	ServiceInfoChassis13B,
	ServiceInfoChassis14A,
	ServiceInfoChassis14B,

	/// <summary>
	/// One key per ETaskCyclic member before Count, sixteen in all.
	/// </summary>
	TaskCyclic1,
	TaskCyclic2,
	TaskCyclic3,
	TaskCyclic4,
	TaskCyclic5,
	TaskCyclic6,
	TaskCyclic7,
	TaskCyclic8,
	TaskCyclic9,
	TaskCyclic10,
	TaskCyclic11,
	TaskCyclic12,
	TaskCyclic13,
	TaskCyclic14,
	TaskCyclic15,
	TaskCyclic16,
	/// <summary>
	/// Named after ETaskMaster's members, in the same order.
	/// </summary>
	TaskMasterPlayer,
	TaskMasterWorkshop,
	/// <summary>
	/// Named after ETaskCareer members but listed in another order, so pair them by name, not by
	/// offset.
	/// </summary>
	TaskCareerToolbox2,
	TaskCareerToolbox3,
	TaskCareerVulcanization2,
	TaskCareerVulcanization3,
	TaskCareerLicence2,
	TaskCareerBuilding2,

	/// <summary>
	/// Part texts in three series: P1 to P44, S1 to S33 and K1 to K11.
	/// </summary>
	PartP1,
	PartP2,
	PartP3,
	PartP4,
	PartP5,
	PartP6,
	PartP7,
	PartP8,
	PartP9,
	PartP10,
			
	PartP11,
	PartP12,
	PartP13,
	PartP14,
	PartP15,
	PartP16,
	PartP17,
	PartP18,
	PartP19,
	PartP20,
			
	PartP21,
	PartP22,
	PartP23,
	PartP24,
	PartP25,
	PartP26,
	PartP27,
	PartP28,
	PartP29,
	PartP30,
			
	PartP31,
	PartP32,
	PartP33,
	PartP34,
	PartP35,
	PartP36,
	PartP37,
	PartP38,
	PartP39,
	PartP40,
			
	PartP41,
	PartP42,
	PartP43,
	PartP44,
			
	PartS1,
	PartS2,
	PartS3,
	PartS4,
	PartS5,
	PartS6,
	PartS7,
	PartS8,
	PartS9,
	PartS10,
			
	PartS11,
	PartS12,
	PartS13,
	PartS14,
	PartS15,
	PartS16,
	PartS17,
	PartS18,
	PartS19,
	PartS20,
			
	PartS21,
	PartS22,
	PartS23,
	PartS24,
	PartS25,
	PartS26,
	PartS27,
	PartS28,
	PartS29,
	PartS30,
			
	PartS31,
	PartS32,
	PartS33,
			
	PartK1,
	PartK2,
	PartK3,
	PartK4,
	PartK5,
	PartK6,
	PartK7,
	PartK8,
	PartK9,
	PartK10,
			
	PartK11,

	/// <summary>
	/// Tutorial texts start here: the Continue keys first, then the step texts.
	/// </summary>
	TutorialContinueOrders,
	TutorialContinueOrder,
	TutorialContinueBack,
	TutorialContinueService,
	TutorialContinueDiagnostics,
	TutorialContinueDetach,
	TutorialContinueDetached,
	TutorialContinueTasks,
	TutorialContinueWorkshop,
	TutorialContinueStatistics,

	TutorialWelcome,

	TutorialMainInfo,
	TutorialOrders,
	TutorialOrder,

	TutorialServiceStart,
	TutorialServiceDescription,
	TutorialServiceInfo,
	TutorialServiceWheel,
	TutorialServiceDiagnostics,
	TutorialWheelSelected,
	TutorialWheelDiagnostics,
	TutorialGroupDiagnostics,
	TutorialWheelDetach,
	TutorialWheelDetached,
	TutorialWheelDetachedInfo,
	TutorialWheelReplace,
	TutorialServiceComplete,
	TutorialServiceNext,
	TutorialServiceImportant,
	
	TutorialTasks,
	TutorialTasksCoins,

	TutorialShopParts,
	TutorialShopPartsBuy,
	TutorialShopWheelBuy,
	TutorialShopWheelBought,

	TutorialStatistics,

	TutorialComplete,

	TutorialVulcanizationTireOut,
	TutorialVulcanizationTireIn,
	TutorialVulcanizationAir,
	TutorialVulcanizationBalancing,

	TutorialToolBoxInfo,
	TutorialToolBoxKey,
	TutorialToolBoxChoose,
	TutorialToolScrew,

	TutorialRepairInfo,
	TutorialRepair,

	/// <summary>
	/// Lowercase count equals the number of keys above it, and none comes after it.
	/// </summary>
	count,
	none
}
