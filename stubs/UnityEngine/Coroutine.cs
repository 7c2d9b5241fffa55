// Stand-in for the Unity engine: coroutines and what they can wait on (yield null, WaitForSeconds,
// WaitForEndOfFrame, nested IEnumerator and Coroutine, AsyncOperation).
// Written from the project's calls, not from Unity's source.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext() { return keepWaiting; }

		public virtual void Reset() { }
	}

	/// <summary>A background operation (scene load/unload); done on a later frame.</summary>
	public class AsyncOperation : YieldInstruction
	{
		bool m_IsDone;

		public bool isDone { get { return m_IsDone; } }

		public float progress { get; internal set; }

		public event Action<AsyncOperation> completed;

		internal void SetDone()
		{
			m_IsDone = true;
			progress = 1f;
			if (completed != null)
				completed(this);
		}
	}

	/// <summary>A running coroutine: a stack of enumerators (nested IEnumerators run inside it).</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Root;
		internal string m_MethodName;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();

		internal bool m_Done;
		int m_ResumeFrame;
		float m_ResumeTime = float.NegativeInfinity;
		bool m_EndOfFrame;
		object m_WaitOn;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_Root = routine;
			m_MethodName = methodName;
			m_Stack.Push(routine);
			PlayerLoop.AddCoroutine(this);
		}

		internal void Stop()
		{
			m_Done = true;
			if (m_Owner != null)
				m_Owner.m_Coroutines.Remove(this);
		}

		/// <summary>True when the coroutine may go on in this phase of the frame.</summary>
		internal bool IsReady(bool endOfFrame)
		{
			if (m_Done || endOfFrame != m_EndOfFrame)
				return false;
			if (Time.frameCount < m_ResumeFrame || Time.time < m_ResumeTime)
				return false;
			Coroutine c = m_WaitOn as Coroutine;
			if (c != null && !c.m_Done)
				return false;
			AsyncOperation op = m_WaitOn as AsyncOperation;
			if (op != null && !op.isDone)
				return false;
			return true;
		}

		/// <summary>Runs the routine up to its next yield that waits.</summary>
		internal void Step()
		{
			m_WaitOn = null;
			m_EndOfFrame = false;
			m_ResumeTime = float.NegativeInfinity;
			while (!m_Done)
			{
				IEnumerator top = m_Stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (m_Done)
					return;
				if (!moved)
				{
					m_Stack.Pop();
					if (m_Stack.Count == 0)
					{
						Stop();
						return;
					}
					continue;
				}
				object current = top.Current;
				m_ResumeFrame = Time.frameCount + 1;
				if (current == null)
					return;
				WaitForSeconds seconds = current as WaitForSeconds;
				if (seconds != null)
				{
					m_ResumeFrame = Time.frameCount;
					m_ResumeTime = Time.time + seconds.m_Seconds;
					return;
				}
				if (current is WaitForEndOfFrame)
				{
					m_ResumeFrame = Time.frameCount;
					m_EndOfFrame = true;
					return;
				}
				Coroutine nested = current as Coroutine;
				if (nested != null)
				{
					if (nested.m_Done)
						continue;
					m_ResumeFrame = Time.frameCount;
					m_WaitOn = nested;
					return;
				}
				if (current is AsyncOperation)
				{
					m_WaitOn = current;
					return;
				}
				IEnumerator inner = current as IEnumerator;
				if (inner != null)
				{
					m_Stack.Push(inner);
					continue;
				}
				return;
			}
		}
	}
}
