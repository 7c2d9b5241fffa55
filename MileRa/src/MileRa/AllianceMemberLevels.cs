namespace MileRa
{
	/// <summary>
	/// Values are not in rank order, so compare members by identity; for example, Leader is
	/// numerically lower than Member.
	/// </summary>
	public enum AllianceMemberLevels
	{
		Leader			= -85667154,  //NO-TRANSLATE
		Officer1		= -402987831, //NO-TRANSLATE
		Officer2		= 2129900915, //NO-TRANSLATE
		Officer3		= 167020005,  //NO-TRANSLATE
		Officer4		= -1752166330, //NO-TRANSLATE
		Trademaster		= -4132162,  //NO-TRANSLATE
		HarvestMaster	= -602003212, //NO-TRANSLATE
		AlchemyMaster	= -1679963269, //NO-TRANSLATE
		Aide			= 284923626,  //NO-TRANSLATE
		Member			= 2145632769, //NO-TRANSLATE
		Request			= -80900486,  //NO-TRANSLATE
		Viewer          = 207328300, //NO-TRANSLATE
		MemberLevelNone = 1422764912 //NO-TRANSLATE
	}
}
