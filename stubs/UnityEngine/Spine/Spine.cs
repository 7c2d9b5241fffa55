// Stand-in for the Spine runtime (old 2.x API) and its Unity component, for the types the vendored
// MileRa/src/Spine files don't hold. Nothing is drawn: an AnimationState keeps tracks whose time
// runs on (Update) and whose end time is the animation's duration. Skeleton data lists the
// animations (name, duration) whoever made the SkeletonDataAsset gave it.
using System;
using System.Collections;
using System.Collections.Generic;
using Spine;
using UnityEngine;

namespace Spine
{
	public class ExposedList<T> : IEnumerable<T>
	{
		public T[] Items = new T[16];
		public int Count;

		public void Add(T item)
		{
			if (Count == Items.Length)
				Array.Resize(ref Items, Items.Length * 2);
			Items[Count++] = item;
		}

		public void Clear(bool clearArray = true)
		{
			if (clearArray)
				Array.Clear(Items, 0, Count);
			Count = 0;
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return Items[i];
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class AtlasPage
	{
	}

	public class EventData
	{
		internal readonly string name;

		public EventData(string name) { this.name = name; }

		public string Name { get { return name; } }
	}

	public class Event
	{
		readonly EventData data;

		public Event(float time, EventData data)
		{
			Time = time;
			this.data = data;
		}

		public EventData Data { get { return data; } }
		public float Time { get; private set; }

		public override string ToString() { return data.Name; }
	}

	public class Animation
	{
		public string name;
		public float duration;
		/// <summary>Event keys (time, data) this animation raises when played over them.</summary>
		public readonly ExposedList<Event> keyedEvents = new ExposedList<Event>();

		public Animation(string name, float duration)
		{
			this.name = name;
			this.duration = duration;
		}

		public string Name { get { return name; } }

		/// <summary>Adds the keyed events that lie after lastTime, up to and including time.</summary>
		public void Apply(Skeleton skeleton, float lastTime, float time, bool loop, ExposedList<Event> events)
		{
			// Only keyed events are collected and the skeleton argument is ignored, whereas
			// Spine's Animation.Apply also poses the skeleton from the animation's timelines.
			if (loop && duration != 0f)
			{
				time %= duration;
				if (lastTime > 0f)
					lastTime %= duration;
			}
			foreach (Event e in keyedEvents)
			{
				bool crossed = lastTime <= time ? e.Time > lastTime && e.Time <= time : e.Time > lastTime || e.Time <= time;
				if (crossed)
					events.Add(e);
			}
		}
	}

	public class SkeletonData
	{
		public string name;
		public readonly ExposedList<Animation> animations = new ExposedList<Animation>();

		public Animation FindAnimation(string animationName)
		{
			foreach (Animation a in animations)
			{
				if (a.name == animationName)
					return a;
			}
			return null;
		}
	}

	public class Skeleton
	{
		readonly SkeletonData data;

		public Skeleton(SkeletonData data) { this.data = data; }

		public SkeletonData Data { get { return data; } }
		public float Time;

		public void Update(float delta) { Time += delta; }

		/// <summary>
		/// Empty in this stub; in Spine this computes each bone's world transform from its parent.
		/// </summary>
		public void UpdateWorldTransform() { }
	}

	public class TrackEntry
	{
		public Animation animation;
		public bool loop;
		public float time, lastTime = -1f, endTime, timeScale = 1f;

		public Animation Animation { get { return animation; } }
		public float Time { get { return time; } set { time = value; } }
		public float EndTime { get { return endTime; } set { endTime = value; } }
		public float TimeScale { get { return timeScale; } set { timeScale = value; } }

		public event AnimationState.StartEndDelegate Start, End;
		public event AnimationState.EventDelegate Event;
		public event AnimationState.CompleteDelegate Complete;

		internal void OnStart(AnimationState state, int index) { if (Start != null) Start(state, index); }
		internal void OnEnd(AnimationState state, int index) { if (End != null) End(state, index); }
		internal void OnEvent(AnimationState state, int index, Event e) { if (Event != null) Event(state, index, e); }
		internal void OnComplete(AnimationState state, int index, int loopCount) { if (Complete != null) Complete(state, index, loopCount); }

		public override string ToString() { return animation == null ? "<none>" : animation.name; }
	}

	public class AnimationStateData
	{
		readonly SkeletonData skeletonData;

		public AnimationStateData(SkeletonData skeletonData) { this.skeletonData = skeletonData; }

		public SkeletonData SkeletonData { get { return skeletonData; } }
	}

	/// <summary>Tracks of animations: time advances in Update, Apply raises the events crossed.</summary>
	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);

		public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);

		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		readonly AnimationStateData data;
		readonly ExposedList<TrackEntry> tracks = new ExposedList<TrackEntry>();
		readonly ExposedList<Event> events = new ExposedList<Event>();

		public event StartEndDelegate Start, End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		public float TimeScale { get; set; } = 1f;

		public AnimationState(AnimationStateData data) { this.data = data; }

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks.Items[trackIndex] : null;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			Animation animation = data.SkeletonData.FindAnimation(animationName);
			if (animation == null)
				throw new ArgumentException("Animation not found: " + animationName);
			return SetAnimation(trackIndex, animation, loop);
		}

		public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
		{
			while (tracks.Count <= trackIndex)
				tracks.Add(null);
			TrackEntry previous = tracks.Items[trackIndex];
			if (previous != null)
			{
				previous.OnEnd(this, trackIndex);
				if (End != null) End(this, trackIndex);
			}
			// The new entry replaces the previous one at once. Spine 2.x would instead mix from
			// the previous animation over the mix duration set for that pair.
			var entry = new TrackEntry { animation = animation, loop = loop, endTime = animation.duration };
			tracks.Items[trackIndex] = entry;
			entry.OnStart(this, trackIndex);
			if (Start != null) Start(this, trackIndex);
			return entry;
		}

		public void ClearTrack(int trackIndex)
		{
			TrackEntry current = GetCurrent(trackIndex);
			if (current == null)
				return;
			current.OnEnd(this, trackIndex);
			if (End != null) End(this, trackIndex);
			tracks.Items[trackIndex] = null;
		}

		public void Update(float delta)
		{
			delta *= TimeScale;
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks.Items[i];
				if (current == null)
					continue;
				current.time += delta * current.timeScale;
			}
		}

		public void Apply(Skeleton skeleton)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks.Items[i];
				if (current == null)
					continue;
				events.Clear();
				float time = current.time, lastTime = current.lastTime;
				current.animation.Apply(skeleton, lastTime, time, current.loop, events);
				foreach (Event e in events)
				{
					current.OnEvent(this, i, e);
					if (Event != null) Event(this, i, e);
				}
				if (current.loop ? current.endTime > 0f && lastTime % current.endTime > time % current.endTime : lastTime < current.endTime && time >= current.endTime)
				{
					int count = current.endTime > 0f ? (int)(time / current.endTime) : 1;
					current.OnComplete(this, i, count);
					if (Complete != null) Complete(this, i, count);
				}
				current.lastTime = current.time;
			}
		}
	}
}

namespace Spine.Unity
{
	/// <summary>The component that owns a skeleton and (in Unity) draws it.</summary>
	public class SkeletonRenderer : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		[NonSerialized] public bool valid;
		[NonSerialized] public Skeleton skeleton;

		public virtual void Reset()
		{
			valid = false;
			skeleton = null;
			if (skeletonDataAsset == null)
				return;
			SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
			if (data == null)
				return;
			valid = true;
			skeleton = new Skeleton(data);
		}

		public virtual void Awake() { Reset(); }

		/// <summary>
		/// Empty in this stub; Spine's SkeletonRenderer rebuilds the skeleton's mesh in LateUpdate.
		/// </summary>
		public virtual void LateUpdate() { }
	}
}

/// <summary>Skeleton data as an asset; the host that makes it fills the animation list.</summary>
public class SkeletonDataAsset : ScriptableObject
{
	SkeletonData skeletonData;

	public SkeletonData GetSkeletonData(bool quiet)
	{
		// This gives an empty SkeletonData named after the asset, and quiet is ignored. Spine's
		// asset reads the skeleton from its JSON or binary file and its atlas.
		if (skeletonData == null)
			skeletonData = new SkeletonData { name = name };
		return skeletonData;
	}
}

/// <summary>A skeleton playing one animation on track 0 (AnimationName/loop), advanced each Update.</summary>
public class SkeletonAnimation : Spine.Unity.SkeletonRenderer
{
	public float timeScale = 1f;
	public bool loop;
	[NonSerialized] public Spine.AnimationState state;
	[SerializeField] string _animationName;

	public string AnimationName
	{
		get
		{
			if (!valid)
				return _animationName;
			TrackEntry entry = state.GetCurrent(0);
			return entry == null ? null : entry.Animation.Name;
		}
		set
		{
			if (_animationName == value)
				return;
			_animationName = value;
			if (!valid)
				return;
			if (string.IsNullOrEmpty(value))
				state.ClearTrack(0);
			else
				state.SetAnimation(0, value, loop);
		}
	}

	public override void Reset()
	{
		base.Reset();
		if (!valid)
			return;
		state = new Spine.AnimationState(new AnimationStateData(skeleton.Data));
		if (!string.IsNullOrEmpty(_animationName))
			state.SetAnimation(0, _animationName, loop);
	}

	public virtual void Update() { Update(Time.deltaTime); }

	public virtual void Update(float deltaTime)
	{
		if (!valid)
			return;
		deltaTime *= timeScale;
		skeleton.Update(deltaTime);
		state.Update(deltaTime);
		state.Apply(skeleton);
		skeleton.UpdateWorldTransform();
	}
}
