/*
 * Moves this object back and forth along a curve between two points in an endless coroutine loop.
 * Each public entry stops any running loop first, so only one loop ever drives the transform.
 * Fixed Vector3 endpoints drive localPosition and are captured at call time. The referenced drag
 * transforms drive world position and are re-read every frame, so SetDragPositions can reshape an
 * animation that is already running.
 */
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;

public class AnimateBetweenPoints : MonoBehaviour 
{
	[SerializeField]
	AnimationCurve animationCurve;

	[SerializeField]
	GameObject dragFrom;

	[SerializeField]
	GameObject dragTo;

	[SerializeField]
	float animationSpeed = 1.0f;	

	public void SetAnimationPoints(Vector3 startPosition, Vector3 endPosition)
	{
		StopAllCoroutines();
		StartCoroutine(PlayAnimation(startPosition, endPosition));
	}

	public void UseReferencedTransforms()
	{
		StopAllCoroutines();
		StartCoroutine(PlayAnimation(dragFrom.transform, dragTo.transform));
	}

	public void SetDragPositions(Vector3 startDragPosition, Vector3 endDragPosition)
	{
		dragFrom.transform.position = startDragPosition;
		dragTo.transform.position = endDragPosition;
	}

	IEnumerator PlayAnimation(Vector3 startPosition, Vector3 endPosition)
	{
		var animationPosition = 0.0f;
		// One cycle runs up to the last key's time. With the last key at 1.0 and animationSpeed 2,
		// a cycle lasts 0.5 seconds before restarting at 0.
		var animationEnd = animationCurve[animationCurve.length - 1].time;
		while (true)
		{
			if (animationPosition >= animationEnd)
			{
				animationPosition = 0.0f;
			}
			transform.localPosition = Vector3.Lerp(startPosition, endPosition, animationCurve.Evaluate(animationPosition));
			animationPosition += Time.deltaTime * animationSpeed;
			yield return null;
		}
	}

	IEnumerator PlayAnimation(Transform startPosition, Transform endPosition)
	{
		var animationPosition = 0.0f;
		var animationEnd = animationCurve[animationCurve.length - 1].time;
		while (true)
		{
			if (animationPosition >= animationEnd)
			{
				animationPosition = 0.0f;
			}
			transform.position = Vector3.Lerp(startPosition.position, endPosition.position, animationCurve.Evaluate(animationPosition));
			animationPosition += Time.deltaTime * animationSpeed;
			yield return null;
		}
	}
}
