/*
 * List view of alliance member levels that flags the entry matching CurrentMemberLevel. Each item
 * view looks up a display name for its level in GameDefinitions.
 */
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class AllianceMemberLevelListView : DynamicListView<AllianceMemberLevelView, AllianceMemberLevels>
	{
		public AllianceMemberLevels CurrentMemberLevel { private get; set; }

		protected override void ProcessView(AllianceMemberLevelView view)
		{
			// Evaluated per view, so changing CurrentMemberLevel affects only views processed
			// after that.
			view.IsCurrent.Value = view.Item == CurrentMemberLevel;
		}
	}

	public class AllianceMemberLevelView : ItemView<AllianceMemberLevels>
	{
		public readonly Bindable<string> Label = new Bindable<string>();
		public readonly Bindable<bool> IsCurrent = new Bindable<bool>();

		public AllianceMemberLevels MemberLevel
		{
			get
			{
				return this.Item;
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			// MemberLevelNone has no definition lookup, so its Label keeps whatever value it had.
			if (this.Item != AllianceMemberLevels.MemberLevelNone)
			{
				AllianceMemberLevelDefinition definition = GameDefinitions.AllianceMemberLevels[this.Item];
				this.Label.Value = DefinitionExtensions.GetString(definition.Label, LabelTypes.Name);
			}
		}
	}
}
