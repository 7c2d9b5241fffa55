/*
 * Lists every commander, each bound to an explicit, non-sequential integer, so a stored value
 * keeps naming the same commander whatever the member order. Values span negative and positive
 * ints with no pattern, so no member's value can be computed from another's, and an arbitrary
 * integer cast here may match no name. Blank lines only group members.
 */
using MileRa;
namespace MileRa
{
	public enum Commanders
	{
		Linus = 224961416,
		Podromus = 624557494,
		Smaroula = 375935063,
		Gaius = -1169969933,
		Isadora = -1167109940,
		Joan = 701644948,
		Issavela = -1801752704,
		Iris = -2075772536,
		Levan = 404968820,
		Polyvios = 613352664,

		Adonis = 1306551743,
		Gert = 1252173175,
		Benedict = -1636240397,
		MageZell = -1187984939,
		Wyatt = -966610597,
		SwordsmanZell = 1542638132,
		Geist = -48297599,
		Grom = -926100386,
		Pandora = -2073576048,
		Scarlet = 1702709168,

		Argos = -853772557,
		Sandra = 616173886,
		Dhimitrios = -2090316674,
		Grigorios = 916952608,
		Solon = 438091371,
		Claudia = -1587958963,
		Ian = 133399153,
		Slater = 424846305,
		Hogan = -1610949993,
		Dinn = 1243109338,

		Costas = -1268797140,
		Arin = 586448318,
		Lidia = 355535435,
		Christopher = -559421298,
		Menas = 1416684245,
		Leon = -1616005360,
		SneakingZell = 1898574894,
		Natasha = 186222045,
		Keith = 1672424968,
		Rosa = 1412715174,

		Raff = -142930917,
		David = -1891767564,
		William = 2117274615,
		Barb = -1902032696,
		/// <summary>
		/// These three members sit in their own group, yet their values are ordinary explicit
		/// integers like the others.
		/// </summary>
		DragonKnightNPC = -277544721,
		LandTileCommander = 568720095,
		TestCommander = 549694358,

		/// <summary>
		/// This last group follows the same rule: every member has its own explicit value,
		/// unrelated to its position.
		/// </summary>
		DragonKnight = -39006886,
		DragonMaster = -726874052,
		HeavyKnight = 700382121,
		MagicWarrior = 403416325,
		Druid = -807949092,
		GreatChieftain = -1390051823,
		UndeadMaster = -1629974243,
		HL_Commander1 = -1300554860,
		Steal = -497542696
	}
}
