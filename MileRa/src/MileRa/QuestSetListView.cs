/*
 * Lists quest set definitions with QuestSetView entries, using only inherited DynamicListView
 * behaviour.
 */
using Lorsalio;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa {
	public class QuestSetListView : DynamicListView<QuestSetView, QuestSetDefinition> { }
}
