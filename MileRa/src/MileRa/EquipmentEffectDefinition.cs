/*
 * Pairs an effect definition with an integer modifier, which defaults to 1; neither changes after
 * construction.
 */
namespace MileRa
{
    public class EquipmentEffectDefinition
    {
        public EquipmentEffectDefinition(EffectDefinition effect, int modifier = 1)
        {
            Effect = effect;
            Modifier = modifier;
        }

        public EffectDefinition Effect {get; private set;}
        public int Modifier {get; private set;}
    }
}
