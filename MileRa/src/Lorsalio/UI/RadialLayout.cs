using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
  /// <summary>
  /// Places active children on a circle of radius DistanceFromCenter. Angles are in degrees,
  /// measured clockwise from straight up.
  /// </summary>
  public class RadialLayout : LayoutGroup
  {
    public float DistanceFromCenter;
    [Range(-360f, 360f)]
    public float MinAngle;
    [Range(-360f, 360f)]
    public float MaxAngle;
    [Range(-360f, 360f)]
    public float StartAngle;
    public int SpacerValue = 1;
    public bool CalculatePositionFromCenter;
    public bool UseConstantSpacing;
    public bool RotateObjectsAroundCenter;

    //// Overrides ////

    protected override void OnEnable()
    {
      base.OnEnable();
      CalculateRadial();
    }

    //// Abstract implementation ////

    public override void SetLayoutHorizontal() { }

    public override void SetLayoutVertical() { }

    public override void CalculateLayoutInputVertical() => CalculateRadial();

    public override void CalculateLayoutInputHorizontal() => CalculateRadial();

    //// Calculation //// 

    private void CalculateRadial()
    {
      // Clamped to at least 1 so the constant-spacing division never divides by zero.
      SpacerValue = SpacerValue < 1 ? 1 : SpacerValue;
      // Clearing the tracker releases every driven child, so children deactivated since the last
      // pass go back to normal editing.
      m_Tracker.Clear(); // This makes it so the state of the transforms are reset every frame. 
                         // This means that outside calculations don't matter since the script has complete control of the positions
      if (transform.childCount == 0)
        return;

      // Angle between the first and last child
      float angleLength = MaxAngle - MinAngle;

      int ChildrenToFormat = 0;
      // Find out how many children are active
      for (int i = 0; i < transform.childCount; i++)
      {
        if (transform.GetChild(i).gameObject.activeSelf)
          ChildrenToFormat += 1;
      }
      // How many angles there are between the active children
      float divider = ChildrenToFormat <= 1 ? 1 : ChildrenToFormat - 1;

      bool isEven = (ChildrenToFormat % 2 == 0) ? true : false;

      // How large the angle between two children should be
      float angleSize = UseConstantSpacing ? angleLength / SpacerValue : angleLength / divider;

      // Centred layouts put the middle child at StartAngle plus the midpoint of the range; e.g. 3
      // children, range 0 to 90, start 0: middle 45, step 45, first angle 0.
      float middle = StartAngle + (MinAngle + MaxAngle) / 2;

      float currentAngle = 0f;

      if (isEven)
        currentAngle = CalculatePositionFromCenter ? middle - (angleSize * (divider / 2)) : StartAngle;
      else
        currentAngle = CalculatePositionFromCenter ? middle - (angleSize * (int)(divider / 2)) : StartAngle;

      for (int i = 0; i < transform.childCount; i++)
      {

        RectTransform child = (RectTransform)transform.GetChild(i);

        if (child.gameObject.activeSelf)
        {
          // Add the rect transforms we are controlling to the tracker
          DrivenTransformProperties properties = DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.Pivot;
          m_Tracker.Add(this, child, properties);

          // Perform the trigonometry
          Vector3 position = new Vector3(Mathf.Sin(currentAngle * Mathf.Deg2Rad), Mathf.Cos(currentAngle * Mathf.Deg2Rad), 0);
          child.localPosition = position * DistanceFromCenter;

          if (RotateObjectsAroundCenter)
          {
            // The Z rotation is negated to match the clockwise placement, so each child faces
            // outward from the centre.
            child.localRotation = Quaternion.Euler(new Vector3(0, 0, -currentAngle));
          }

          // Adjust the pivot and the axes of the child transform, and increment the angle
          child.pivot = child.anchorMax = child.anchorMin = new Vector2(0.5f, 0.5f);
          currentAngle += angleSize;
        }
      }
    }
  }
}
