namespace MileRa
{
	public class EffectListView : DynamicListView<EffectView, EffectDefinition>
	{
		public override bool IncludeItem (EffectDefinition item)
		{
			// Include non-negative statistics.  We only want positive stat increases in the UI because otherwise it would be confusing
			var isInternalMonsterBonus = item.Type == EffectTypes.MonsterStatModifier && item.Labels.Count == 0;
			return item.Delta >= 0 && !isInternalMonsterBonus;
		}
	}
}
