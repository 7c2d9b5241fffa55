namespace MileRa
{
	/// <summary>
	/// No member is 0, so an unassigned field matches none of these.
	/// </summary>
	public enum BattleLogColourTypes : int
	{
        Heading = -1039253980, //NO-TRANSLATE
        Friend = 1525257240, //NO-TRANSLATE
        Enemy = -214669338, //NO-TRANSLATE
        Standard = 691778612, //NO-TRANSLATE
        Error = 1433829694, //NO-TRANSLATE
        Highlight = 1923430692, //NO-TRANSLATE
        TeamDependant = -207045764 //NO-TRANSLATE
	}
}
