using UnityEngine;

namespace Lorsalio.Utils
{
    public static class TransformUtils
    {
        /// <summary>
        /// The screen rectangle the transform covers: a RectTransform's corners seen through the
        /// camera, or a point for any other transform. A null camera (an overlay canvas) takes
        /// world positions as screen positions.
        /// </summary>
        public static Rect CalculateScreenRect(this Transform transform, Camera camera)
        {
            RectTransform rectTransform = transform as RectTransform;
            if (rectTransform == null)
            {
                Vector3 point = ToScreen(transform.position, camera);
                return new Rect(point.x, point.y, 0, 0);
            }

            Vector3[] corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            Vector3 first = ToScreen(corners[0], camera);
            float xMin = first.x, yMin = first.y, xMax = first.x, yMax = first.y;
            for (int i = 1; i < corners.Length; i++)
            {
                Vector3 corner = ToScreen(corners[i], camera);
                xMin = Mathf.Min(xMin, corner.x);
                yMin = Mathf.Min(yMin, corner.y);
                xMax = Mathf.Max(xMax, corner.x);
                yMax = Mathf.Max(yMax, corner.y);
            }
            return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        /// <summary>
        /// Moves the transform under parent and keeps its local position, rotation and scale.
        /// </summary>
        public static void ParentAndRetainLocalTransform(this Transform transform, Transform parent)
        {
            Vector3 localPosition = transform.localPosition;
            Quaternion localRotation = transform.localRotation;
            Vector3 localScale = transform.localScale;
            transform.SetParent(parent);
            transform.localPosition = localPosition;
            transform.localRotation = localRotation;
            transform.localScale = localScale;
        }

        /// <summary>
        /// True when child is parent itself or lies anywhere below it.
        /// </summary>
        public static bool IsParentOf(Transform child, Transform parent)
        {
            for (Transform current = child; current != null; current = current.parent)
            {
                if (current == parent) return true;
            }
            return false;
        }

        public static void ResetTransformToIdentity(this Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }

        static Vector3 ToScreen(Vector3 world, Camera camera)
        {
            return camera != null ? camera.WorldToScreenPoint(world) : world;
        }
    }
}
