/*
 * Synthesis stages numbered from 0, so None is the default value.
 */
namespace MileRa
{
	public enum SynthesisStage
	{
		None,
		SelectMonster,
		ConfirmMonster,
		SelectSacrifice,
		SelectSkill,
		Sacrifice
	}
}
