// Stand-in for the Unity engine: UnityEngine.UI layout (layout groups, LayoutElement, fitters) and
// canvas components. Layout runs when the code asks for it (Canvas.ForceUpdateCanvases,
// LayoutRebuilder.ForceRebuildLayoutImmediate); sizes come from LayoutElement or the rect sizes.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
		float minWidth { get; }
		float preferredWidth { get; }
		float flexibleWidth { get; }
		float minHeight { get; }
		float preferredHeight { get; }
		float flexibleHeight { get; }
		int layoutPriority { get; }
	}

	public interface ILayoutController
	{
		void SetLayoutHorizontal();
		void SetLayoutVertical();
	}

	public interface ILayoutGroup : ILayoutController { }

	public interface ILayoutIgnorer
	{
		bool ignoreLayout { get; }
	}

	public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
	{
		[SerializeField] bool m_IgnoreLayout;
		[SerializeField] float m_MinWidth = -1f;
		[SerializeField] float m_MinHeight = -1f;
		[SerializeField] float m_PreferredWidth = -1f;
		[SerializeField] float m_PreferredHeight = -1f;
		[SerializeField] float m_FlexibleWidth = -1f;
		[SerializeField] float m_FlexibleHeight = -1f;

		public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
		public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
		public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
		public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
		public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
		public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
		public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
		/// <summary>
		/// Fixed at 1 in this stub, while Unity's LayoutElement exposes layoutPriority as a
		/// settable serialized value that defaults to 1.
		/// </summary>
		public virtual int layoutPriority { get { return 1; } }

		public virtual void CalculateLayoutInputHorizontal() { }

		public virtual void CalculateLayoutInputVertical() { }
	}

	[RequireComponent(typeof(RectTransform))]
	public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
	{
		[SerializeField] protected RectOffset m_Padding = new RectOffset();
		[SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
		protected DrivenRectTransformTracker m_Tracker;
		List<RectTransform> m_RectChildren = new List<RectTransform>();
		Vector2 m_TotalMinSize, m_TotalPreferredSize, m_TotalFlexibleSize;

		public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }

		public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }

		protected RectTransform rectTransform { get { return transform as RectTransform; } }

		protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

		/// <summary>Collects the active children that take part in layout.</summary>
		public virtual void CalculateLayoutInputHorizontal()
		{
			m_RectChildren.Clear();
			for (int i = 0; i < transform.childCount; i++)
			{
				RectTransform child = transform.GetChild(i) as RectTransform;
				if (child == null || !child.gameObject.activeInHierarchy)
					continue;
				ILayoutIgnorer ignorer = child.GetComponent<ILayoutIgnorer>();
				if (ignorer != null && ignorer.ignoreLayout)
					continue;
				m_RectChildren.Add(child);
			}
		}

		public abstract void CalculateLayoutInputVertical();

		public abstract void SetLayoutHorizontal();

		public abstract void SetLayoutVertical();

		public virtual float minWidth { get { return m_TotalMinSize.x; } }
		public virtual float preferredWidth { get { return m_TotalPreferredSize.x; } }
		public virtual float flexibleWidth { get { return m_TotalFlexibleSize.x; } }
		public virtual float minHeight { get { return m_TotalMinSize.y; } }
		public virtual float preferredHeight { get { return m_TotalPreferredSize.y; } }
		public virtual float flexibleHeight { get { return m_TotalFlexibleSize.y; } }
		public virtual int layoutPriority { get { return 0; } }

		protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
		{
			m_TotalMinSize[axis] = totalMin;
			m_TotalPreferredSize[axis] = totalPreferred;
			m_TotalFlexibleSize[axis] = totalFlexible;
		}

		protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
		{
			float required = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
			float available = rectTransform.rect.size[axis];
			float surplus = available - required;
			float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
			return (axis == 0 ? padding.left : padding.top) + surplus * alignment;
		}

		/// <summary>Places a child along an axis, measured from the top-left corner of this rect.</summary>
		protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
		{
			if (rect == null)
				return;
			m_Tracker.Add(this, rect, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);
			Vector2 min = rect.anchorMin, max = rect.anchorMax, sd = rect.sizeDelta, ap = rect.anchoredPosition;
			min[axis] = max[axis] = axis == 0 ? 0f : 1f;
			rect.anchorMin = min;
			rect.anchorMax = max;
			sd[axis] = size;
			rect.sizeDelta = sd;
			ap[axis] = axis == 0 ? pos + size * rect.pivot[axis] : -pos - size * (1f - rect.pivot[axis]);
			rect.anchoredPosition = ap;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			m_Tracker.Clear();
			base.OnDisable();
		}

		/// <summary>
		/// Empty in this stub, so enabling a group queues no rebuild, whereas Unity's SetDirty
		/// marks the layout for rebuild.
		/// </summary>
		protected void SetDirty() { }

		/// <summary>One layout pass over this group (horizontal, then vertical).</summary>
		internal void RunLayout()
		{
			CalculateLayoutInputHorizontal();
			SetLayoutHorizontal();
			CalculateLayoutInputVertical();
			SetLayoutVertical();
		}
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		[SerializeField] protected float m_Spacing;

		public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }

		/// <summary>
		/// Unity's version also honours childControl, childForceExpand and the children's min and
		/// flexible sizes. This stub only sums the children's preferred sizes, or takes their
		/// maximum on the cross axis, so min equals preferred and flexible is 0.
		/// </summary>
		protected void CalcAlongAxis(int axis, bool isVertical)
		{
			float combinedPadding = axis == 0 ? padding.horizontal : padding.vertical;
			bool alongOtherAxis = isVertical ^ (axis == 1);
			float total = combinedPadding;
			foreach (RectTransform child in rectChildren)
			{
				float size = LayoutUtility.GetPreferredSize(child, axis);
				if (alongOtherAxis)
					total = Mathf.Max(size + combinedPadding, total);
				else
					total += size + spacing;
			}
			if (!alongOtherAxis && rectChildren.Count > 0)
				total -= spacing;
			SetLayoutInputForAxis(total, total, 0f, axis);
		}

		/// <summary>
		/// Unlike Unity, every child is given its preferred size and stacked from the padding edge,
		/// with no flexible stretching and no childAlignment on the main axis.
		/// </summary>
		protected void SetChildrenAlongAxis(int axis, bool isVertical)
		{
			bool alongOtherAxis = isVertical ^ (axis == 1);
			float pos = axis == 0 ? padding.left : padding.top;
			foreach (RectTransform child in rectChildren)
			{
				float size = LayoutUtility.GetPreferredSize(child, axis);
				if (alongOtherAxis)
				{
					SetChildAlongAxis(child, axis, GetStartOffset(axis, size), size);
				}
				else
				{
					SetChildAlongAxis(child, axis, pos, size);
					pos += size + spacing;
				}
			}
		}
	}

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			CalcAlongAxis(0, true);
		}

		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }

		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }

		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
	}

	public class GridLayoutGroup : LayoutGroup
	{
		public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }

		[SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f);
		[SerializeField] Vector2 m_Spacing = Vector2.zero;
		[SerializeField] Constraint m_Constraint;
		[SerializeField] int m_ConstraintCount = 2;
		public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
		public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
		public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
		public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

		int Columns
		{
			get
			{
				int count = rectChildren.Count;
				if (m_Constraint == Constraint.FixedColumnCount)
					return m_ConstraintCount;
				if (m_Constraint == Constraint.FixedRowCount)
					return Mathf.Max(1, Mathf.CeilToInt(count / (float)m_ConstraintCount));
				float width = rectTransform.rect.width - padding.horizontal + m_Spacing.x;
				return Mathf.Max(1, Mathf.FloorToInt(width / (m_CellSize.x + m_Spacing.x)));
			}
		}

		/// <summary>
		/// For a flexible constraint, Unity reports one column as the minimum and the square root
		/// of the child count, rounded up, as the preferred count. This stub reports the columns
		/// that currently fit, capped at the child count, as both.
		/// </summary>
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			int columns = Mathf.Min(Columns, Mathf.Max(1, rectChildren.Count));
			float width = padding.horizontal + (m_CellSize.x + m_Spacing.x) * columns - m_Spacing.x;
			SetLayoutInputForAxis(width, width, 0f, 0);
		}

		public override void CalculateLayoutInputVertical()
		{
			int rows = Mathf.CeilToInt(rectChildren.Count / (float)Columns);
			float height = padding.vertical + (m_CellSize.y + m_Spacing.y) * rows - m_Spacing.y;
			SetLayoutInputForAxis(height, height, 0f, 1);
		}

		public override void SetLayoutHorizontal() { SetCells(0); }

		public override void SetLayoutVertical() { SetCells(1); }

		void SetCells(int axis)
		{
			int columns = Columns;
			for (int i = 0; i < rectChildren.Count; i++)
			{
				int index = axis == 0 ? i % columns : i / columns;
				float start = axis == 0 ? padding.left : padding.top;
				SetChildAlongAxis(rectChildren[i], axis, start + (m_CellSize[axis] + m_Spacing[axis]) * index, m_CellSize[axis]);
			}
		}
	}

	public class ContentSizeFitter : UIBehaviour, ILayoutController
	{
		public enum FitMode { Unconstrained, MinSize, PreferredSize }

		public FitMode horizontalFit { get; set; }

		public FitMode verticalFit { get; set; }

		public void SetLayoutHorizontal() { Fit(0, horizontalFit); }

		public void SetLayoutVertical() { Fit(1, verticalFit); }

		void Fit(int axis, FitMode mode)
		{
			RectTransform rt = transform as RectTransform;
			if (mode == FitMode.Unconstrained || rt == null)
				return;
			float size = mode == FitMode.MinSize ? LayoutUtility.GetMinSize(rt, axis) : LayoutUtility.GetPreferredSize(rt, axis);
			rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
		}
	}

	public static class LayoutUtility
	{
		/// <summary>
		/// Unity reads only the highest-priority elements, skips negative values, returns at least
		/// the min size and falls back to 0. This stub takes the largest preferred value of any
		/// enabled element, or the rect's current size if there is none.
		/// </summary>
		public static float GetPreferredSize(RectTransform rect, int axis)
		{
			float best = -1f;
			foreach (ILayoutElement e in rect.GetComponents<ILayoutElement>())
			{
				Behaviour b = e as Behaviour;
				if (b != null && !b.isActiveAndEnabled)
					continue;
				float v = axis == 0 ? e.preferredWidth : e.preferredHeight;
				if (v > best)
					best = v;
			}
			return best >= 0f ? best : rect.rect.size[axis];
		}

		public static float GetMinSize(RectTransform rect, int axis)
		{
			float best = 0f;
			foreach (ILayoutElement e in rect.GetComponents<ILayoutElement>())
				best = Mathf.Max(best, axis == 0 ? e.minWidth : e.minHeight);
			return best;
		}

		public static float GetPreferredWidth(RectTransform rect) { return GetPreferredSize(rect, 0); }

		public static float GetPreferredHeight(RectTransform rect) { return GetPreferredSize(rect, 1); }
	}

	public static class LayoutRebuilder
	{
		/// <summary>Runs the layout groups and fitters at and below the rect.</summary>
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
		{
			// Unity computes inputs from the leaves up and applies them from the root down, one
			// axis at a time, with fitters in the same pass. Here each group runs both axes in
			// turn, and fitters run only after all groups.
			if (layoutRoot == null)
				return;
			foreach (LayoutGroup group in layoutRoot.GetComponentsInChildren<LayoutGroup>())
				group.RunLayout();
			foreach (ContentSizeFitter fitter in layoutRoot.GetComponentsInChildren<ContentSizeFitter>())
			{
				fitter.SetLayoutHorizontal();
				fitter.SetLayoutVertical();
			}
		}
	}

	public class CanvasScaler : UIBehaviour
	{
		public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
	}

	public class GraphicRaycaster : UIBehaviour
	{
	}
}
