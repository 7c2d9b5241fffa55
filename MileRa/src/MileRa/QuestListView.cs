/*
 * Lists Quest items with QuestView entries, inheriting all behaviour from DynamicListView.
 */
using Lorsalio.UI.Binding;
using Lorsalio;
using UnityEngine;

namespace MileRa {
	public class QuestListView : DynamicListView<QuestView, Quest> {
    
	}
}
