/*
 * Turns Unity touch and accelerometer input into swipe, tap, hold, pinch, drag and release
 * gestures once per frame. Results go out both as static events and as flags and properties that
 * callers can poll. Each LateUpdate clears the per-frame flags and steps a three-state swipe
 * machine (Idle, TrackingActiveTouch, WaitingForNoTouch) fed by ReadRawInput. It then tracks taps
 * and holds per finger and smooths the tilt value, and after that detects pinches and drags.
 * Finally it records whether any touch was over a UI element, which taps and releases read on the
 * next frame. Raycasts from a camera found by tag, or one set temporarily, look for colliders
 * tagged "Gesture Blocker" and hand them to handlers. Every handler call is wrapped so that an
 * exception is logged and the rest of the frame still runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace Lorsalio
{
    /// <summary>
    /// Runs as a MonoSingleton, and DoMultiStepDragHandling reaches the running instance through
    /// Instance. Polled flags are cleared at the start of each LateUpdate, so they stay readable
    /// from the end of one LateUpdate until the start of the next.
    /// </summary>
    public class GestureMonitor : MonoSingleton< GestureMonitor >
    {
        /// <summary>
        /// This class only reads this flag and never assigns it. While it is true, finished taps
        /// are not reported and tracked taps become invalid. Both blocker raycasts also return
        /// null, and IsPointerOverGameObject reports false.
        /// </summary>
        public static bool IsTouchingUIElement = false;
#region delegates
        public enum SwipeDirection
        {
            Up,
            Down,
            Left,
            Right
        }
    
        /// <summary>
        /// start is the tracked finger's position when the gesture began and end is its position on
        /// the frame the swipe registered, both in pixels.
        /// </summary>
        public delegate void OnSwipeHandler(SwipeDirection direction, Vector2 start, Vector2 end, bool isOverUIElement);
        public static event OnSwipeHandler SwipeHandlers;

        /// <summary>
        /// position is where the finger first touched down, not where it lifted. The collider was
        /// raycast at that down point on the finger's last frame of contact.
        /// </summary>
        public delegate void OnTapHandler(Vector2 position, Collider2D collider, bool isOverUIElement);
        public static event OnTapHandler TapHandlers2D;
    
        public delegate void On3DTapHandler(Vector2 position, Collider collider, bool isOverUIElement);
        public static event On3DTapHandler TapHandlers3D;
    
        /// <summary>
        /// duration is always the configured TapDeactivationTimeInSeconds, not the measured hold
        /// time. The event is raised at most once per tracked finger, because raising it also marks
        /// the tap invalid, and later frames skip that block.
        /// </summary>
        public delegate void OnHoldHandler(Vector2 position, float duration, Collider2D collider, bool isOverUIElement);
        public static event OnHoldHandler HoldHandlers2D;
    
        public delegate void On3DHoldHandler(Vector2 position, float duration, Collider collider, bool isOverUIElement);
        public static event On3DHoldHandler HoldHandlers3D;

        /// <summary>
        /// ratio is the current finger distance divided by the distance when the pinch started, so
        /// 200 px growing to 300 px gives 1.5. center is the midpoint as a fraction of screen width
        /// and height.
        /// </summary>
        public delegate void OnPinchHandler(float ratio, Vector2 center, bool isOverUIElement);
        public static event OnPinchHandler PinchHandlers;

        /// <summary>
        /// Raised on the first frame with exactly two touches where at least one finger moved and
        /// the midpoint was not over a 2D blocker. The same frame also raises Pinch with ratio 1.
        /// </summary>
        public delegate void OnPinchStartHandler(Vector2 center, bool isOverUIElement);
        public static event OnPinchStartHandler PinchStartHandlers;

        /// <summary>
        /// Raised on the first frame the touch count is no longer two after a pinch started. It
        /// reuses the last ratio and normalized center passed to Pinch.
        /// </summary>
        public delegate void OnPinchEndHandler(float ratio, Vector2 center, bool isOverUIElement);
        public static event OnPinchEndHandler PinchEndHandlers;

        /// <summary>
        /// The offset is the averaged per-frame finger movement divided by screen width and height,
        /// so 96 px on a 1920 px wide screen gives 0.05. position is the averaged touch position in
        /// pixels. isFirstTouch is true only on the frame the drag began.
        /// </summary>
        public delegate void OnDragHandler(Vector2 offsetSinceLastStep, Vector2 position, Collider2D collider, bool isOverUIElement, bool isFirstTouch);
        public static event OnDragHandler DragHandlers2D;
    
        public delegate void On3DDragHandler(Vector2 offsetSinceLastStep, Vector2 position, Collider collider, bool isOverUIElement, bool isFirstTouch);
        public static event On3DDragHandler DragHandlers3D;

        /// <summary>
        /// Raised once when a drag begins, before the first Drag event, with the same position and
        /// collider.
        /// </summary>
        public delegate void OnTouchHandler(Vector2 position, Collider2D collider, bool isOverUIElement);
        public static event OnTouchHandler TouchHandlers2D;
    
        public delegate void On3DTouchHandler(Vector2 position, Collider collider, bool isOverUIElement);
        public static event On3DTouchHandler TouchHandlers3D;

        /// <summary>
        /// displacement is the mean of the five stored drag velocities in screen fractions per
        /// second. position is the last pixel position passed to Drag.
        /// </summary>
        public delegate void OnReleaseHandler(Vector2 displacement, Vector2 position, bool isOverUIElement);
        public static event OnReleaseHandler ReleaseHandlers;

        /// <summary>
        /// Not an event: callers pass handlers of this shape straight to DoMultiStepDragHandling.
        /// </summary>
        public delegate void OnMultiStepDragHandler(Vector2 screenSpaceOffset, Vector2 position, Collider2D collider, bool isOverUIElement);

        public delegate void On3DMultiStepDragHandler(Vector2 screenSpaceOffset, Vector2 position, Collider collider, bool isOverUIElement);
#endregion

        // ------------------------------- public interface
        
        private const int MaxTapTouchesToProcess = 5;

        /// <summary>
        /// WaitingForNoTouch goes back to Idle with fingers still down only after UpdateGestures
        /// has counted more than this many swipes. ReadRawInput resets that count whenever the
        /// touch count changes or drops to zero.
        /// </summary>
        private const int MaxNumContinuousGestures = 2;

        /// <summary>
        /// Pixel position from the last accepted Drag call, reported by ReleaseDrag.
        /// </summary>
        private Vector2 m_lastDragPosition = Vector2.zero;
        /// <summary>
        /// Running sum of absolute per-axis pixel steps for the current drag. Moving 10 px right
        /// and then 10 px left gives (20, 0), not zero.
        /// </summary>
        private Vector2 m_totalDragDelta = Vector2.zero;
        /// <summary>
        /// Magnitude of m_totalDragDelta; TapValid compares it with the tap deactivation length.
        /// </summary>
        private float m_totalDragMagnitude = 0;
        /// <summary>
        /// Next slot to write in m_dragMovements; wraps from 4 back to 0.
        /// </summary>
        private int m_dragMovementIdx;

        /// <summary>
        /// True from the first Drag of a contact until ReleaseDrag runs after the last live touch
        /// ends.
        /// </summary>
        private bool m_wasDragging = false;
        /// <summary>
        /// Result of IsPointerOverGameObject at the end of the previous LateUpdate. Taps and
        /// releases OR it in because their fingers may no longer be listed as touches.
        /// </summary>
        private bool m_wasPointerOverUIElement = false;
        /// <summary>
        /// While set, Drag only marks dragging and returns, and the next ReleaseDrag clears it
        /// without raising ReleaseHandlers.
        /// </summary>
        private bool m_ignoreThisDrag = false;

        /// <summary>
        /// Ring buffer of the last five drag velocities; it shares its size with the tap cap.
        /// </summary>
        private Vector2[] m_dragMovements = new Vector2[MaxTapTouchesToProcess];

        /// <summary>
        /// When set, LateUpdate returns at once. Flags and properties then keep whatever the last
        /// processed frame left in them.
        /// </summary>
        private bool monitoringDisabled = false;


        /// <summary>
        /// True only for the frame in which a valid tap finished, until ConsumeTap or the next
        /// LateUpdate clears it.
        /// </summary>
        public bool TapDetected()
        {
            return m_tap;
        }

        /// <summary>
        /// Pixel x of the down point of the most recent reported tap. Clearing the flags does not
        /// reset it.
        /// </summary>
        public float TapX { get { return m_tapX; } }

        public float TapY { get { return m_tapY; } }

        /// <summary>
        /// Tracked finger position captured by the last ResetGesture: at gesture start, or when
        /// ReadRawInput switched to a different finger.
        /// </summary>
        public Vector2 GestureStartPosition { get { return m_gestureStartPosition; } }

        /// <summary>
        /// That frame's deltaPosition, which swipe detection adds to the vector from the start so
        /// the first frame's movement is not lost.
        /// </summary>
        public Vector2 GestureStartPositionDelta { get { return m_gestureStartPositionDelta; } }


        /// <summary>
        /// Position of the finger ReadRawInput is tracking; zero when there are no touches.
        /// </summary>
        public Vector2 TouchPosition { get { return m_touchPosition; } }

        /// <summary>
        /// deltaPosition of the tracked finger. It keeps its last value when all touches end.
        /// </summary>
        public Vector2 TouchDelta { get { return m_touchDelta; } }


        /// <summary>
        /// When true, ReadRawInput keeps following the same fingerId while it is present. Otherwise
        /// it tracks whichever finger moved most this frame.
        /// </summary>
        public bool DontSwapTouches { get; set; }


        /// <summary>
        /// The start-to-current vector saved the last time UpdateGestures registered a swipe. The
        /// Vector3 field converts implicitly, dropping z.
        /// </summary>
        public Vector2 TouchVector
        {
            get { return m_lastGestureLength; }
        }

        /// <summary>
        /// Vector from a tracked tap's down point to that finger's current position. It is written
        /// for each still-valid tap processed, so the last one in the frame wins.
        /// </summary>
        public Vector2 CurrentTouchVector { get; private set; }

        /// <summary>
        /// Seconds the last listed still-down finger has been held. It is reset to zero at the
        /// start of each frame and is not the duration of a finished tap.
        /// </summary>
        public float TapDuration { get { return m_tapDuration; } }
        

        public bool SwipeUpDetected { get { return m_swipeUp; } }

        public bool SwipeDownDetected { get { return m_swipeDown; } }

        public bool SwipeLeftDetected { get { return m_swipeLeft; } }

        public bool SwipeRightDetected { get { return m_swipeRight; } }

        /// <summary>
        /// Nonzero from BeginGesture until EndGesture. Values count up from 1, one per gesture, so
        /// 0 means no gesture is active.
        /// </summary>
        public int CurrentGestureIdentifier { get { return m_currentGestureIdentifier; } }



        // ------------------------------- hold detection public interface
        public bool HoldDetected { get { return m_hold; } }

        /// <summary>
        /// Pixel x of the down point of the finger reported as a hold this frame.
        /// </summary>
        public float HoldX { get { return m_holdX; } }

        public float HoldY { get { return m_holdY; } }

        /// <summary>
        /// Seconds the hold finger has been down, taken from its accumulated down time.
        /// </summary>
        public float HoldDuration { get { return m_holdDuration; } }
        


        /// <summary>
        /// Overwritten by SetSwipeDistanceScales, which Awake calls, so a value set before Awake is
        /// lost.
        /// </summary>
        public float GestureActivationLengthInPixelsHorizontal
        {
            get { return m_gestureActivationLengthInPixelsHorizontal; }
            set { m_gestureActivationLengthInPixelsHorizontal = value; }
        }

        public float GestureActivationLengthInPixelsVertical
        {
            get { return m_gestureActivationLengthInPixelsVertical; }
            set { m_gestureActivationLengthInPixelsVertical = value; }
        }

        /// <summary>
        /// Straight-line pixel distance from the down point beyond which a touch can no longer
        /// count as a tap. TapValid also uses it against the total drag movement.
        /// </summary>
        public float TapDeactivationLengthInPixels
        {
            get { return m_tapDeactivationLengthInPixels; }
            set { m_tapDeactivationLengthInPixels = value; }
        }

        /// <summary>
        /// Seconds a finger may stay down and still count as a tap. Past this, the tap becomes a
        /// hold.
        /// </summary>
        public float TapDeactivationTimeInSeconds
        {
            get { return m_tapDeactivationTimeInSeconds; }
            set { m_tapDeactivationTimeInSeconds = value; }
        }

        /// <summary>
        /// Seconds TrackingActiveTouch waits without a swipe before moving to WaitingForNoTouch.
        /// </summary>
        public float GestureTimeout
        {
            get { return m_gestureTimeout; }
            set { m_gestureTimeout = value; }
        }

        /// <summary>
        /// Smoothed left/right tilt from the accelerometer, clamped to [-1, 1] and adjusted for
        /// screen orientation.
        /// </summary>
        public float TiltLeftRight
        {
            get { return m_tiltLeftRight; }
        }

        /// <summary>
        /// Raw Input.touchCount returned as a float; it includes touches in the Ended phase.
        /// </summary>
        public float NumRawTouches
        {
            get
            {
                return Input.touchCount;
            }
        }

        /// <summary>
        /// Inside the state machine only the swipe flags can be true here, because tap and hold are
        /// cleared at frame start and set later by HandleTapDetection. Callers polling after
        /// LateUpdate see all six flags.
        /// </summary>
        public bool GestureDetected()
        {
            return m_swipeLeft ||
                m_swipeRight ||
                m_swipeUp ||
                m_swipeDown ||
                m_tap ||
                m_hold;
        }

        /// <summary>
        /// False if any tracked tap is invalid, which includes any finger that moved too far or
        /// became a hold. Otherwise it is true unless a drag is running whose accumulated movement
        /// has reached the tap deactivation length.
        /// </summary>
        public bool TapValid()
        {
            for(int t = 0; t < m_tapData.Count; t++)
            {
                TapDetectionData data = m_tapData[t];
                if(data.m_tapInvalid)
                {
                    return false;
                }
            }
            return !m_wasDragging || m_totalDragMagnitude < m_tapDeactivationLengthInPixels;
        }

        // ------------------------------- private implementation

        [SerializeField]
        private float m_tapDeactivationTimeInSeconds = 0.25f;

        /// <summary>
        /// A multiplier applied by SetSwipeDistanceScales in Awake, not a distance. The default 10
        /// makes the swipe threshold ten times the four-millimetre base.
        /// </summary>
        [SerializeField]
        private float m_swipeDistanceHorizontal = 10;
        
        [SerializeField]
        private float m_swipeDistanceVertical = 10;

        /// <summary>
        /// Normalized center from the last Pinch call, passed again by PinchEndHandlers.
        /// </summary>
        private Vector2 m_lastCenterPoint = Vector2.zero;

        /// <summary>
        /// Finger positions captured at pinch start; they are used only to compute
        /// m_initialDistance.
        /// </summary>
        private Vector2 m_touchOnePosBef = Vector2.zero;
        private Vector2 m_touchTwoPosBef = Vector2.zero;
        private Vector2 m_touchPosition = Vector2.zero;
        private Vector2 m_touchDelta = Vector2.zero;
        private Vector2 m_gestureStartPosition = Vector2.zero;
        private Vector2 m_gestureStartPositionDelta = Vector2.zero;
        /// <summary>
        /// Default gesture timeout in seconds.
        /// </summary>
        private float m_gestureTimeout = 2;
        /// <summary>
        /// Starts at 1 so that identifier 0 can mean no gesture.
        /// </summary>
        private int m_nextGestureIdentifier = 1;

	    /// <summary>
	    /// Per-finger tap record matched by fingerId. m_fingerDownTime holds accumulated seconds
	    /// down, not a timestamp. m_tapFinished is set for all entries each frame and cleared again
	    /// for fingers still touching.
	    /// </summary>
	    private class TapDetectionData
	    {
		    public Vector2 m_fingerDownPoint;
		    public float m_fingerDownTime;
		    public int m_fingerID;
		    public bool m_tapInvalid;
		    public bool m_tapFinished;
		    public bool m_tapHold;

		    public Collider2D m_2dColliderHit;

		    public Collider m_3dColliderHit;
	    }

	    private struct FakeTouch
	    {
		    public int fingerId;
		    public TouchPhase phase;
		    public Vector2 position;
	    }

	    /// <summary>
	    /// At most MaxTapTouchesToProcess entries, in order of first contact. Only the first valid
	    /// finished entry in this order is reported as a tap each frame.
	    /// </summary>
	    private List<TapDetectionData> m_tapData;


		
	    /// <summary>
	    /// Idle waits for a touch; TrackingActiveTouch measures the swipe vector; WaitingForNoTouch
	    /// ignores movement until a finger lifts.
	    /// </summary>
	    private enum State
        {   
            Null,
            Idle,
            TrackingActiveTouch,
            WaitingForNoTouch
        };
        
        /// <summary>
        /// None means no axis had a positive component in the direction tested.
        /// </summary>
        private enum GestureDirection
        {
            None,
            Up,
            Down,
            Left,
            Right
        };
        
        /// <summary>
        /// A handler's returned state only takes effect at the start of the next
        /// DetectSwipesAndTaps, which also restarts m_stateTimer.
        /// </summary>
        private State m_currentState = State.Idle;
        private State m_nextState = State.Idle;
        /// <summary>
        /// Seconds spent in the current state; it counts up from zero after each transition.
        /// </summary>
        private float m_stateTimer = 0;


        /// <summary>
        /// True while ReadRawInput sees at least one touch.
        /// </summary>
        private bool m_touched = false;
        /// <summary>
        /// Seconds of active gesture. It is reset when the touch count changes and on ResetGesture,
        /// and compared with m_gestureTimeout.
        /// </summary>
        private float m_gestureTime = 0;
        /// <summary>
        /// Pixel thresholds derived from screen DPI by SetSwipeDistanceScales.
        /// </summary>
        private float m_gestureActivationLengthInPixelsHorizontal;
        private float m_gestureActivationLengthInPixelsVertical;
        private float m_tapDeactivationLengthInPixels;
        private bool m_swipeLeft = false;
        private bool m_swipeRight = false;
        private bool m_swipeUp = false;
        private bool m_swipeDown = false;
        private int m_currentGestureIdentifier = 0;



        /// <summary>
        /// Runs first in every DetectSwipesAndTaps, so each flag describes only the current frame.
        /// Tap and hold positions are left untouched.
        /// </summary>
        private void ResetGestureFlags()
        {
            m_swipeLeft = false;
            m_swipeRight = false;
            m_swipeUp = false;
            m_swipeDown = false;
            m_tap = false;
            m_tapDuration = 0;
            
            m_hold = false;
            m_holdDuration = 0;
        }

        // ------------------------------- tap detection
        private bool m_tap = false;
        private float m_tapX = 0f;
        private float m_tapY = 0f;
        private float m_tapDuration = 0;
        

        // ------------------------------- hold detection
        private bool m_hold = false;
        private float m_holdX = 0f;
        private float m_holdY = 0f;
        private float m_holdDuration = 0;
        /// <summary>
        /// Swipes registered since the touch count last changed. It feeds the direction-repeat rule
        /// and the WaitingForNoTouch exit.
        /// </summary>
        private int m_numContinuousGestures = 0;
        /// <summary>
        /// fingerId ReadRawInput is tracking; -1 after Reset.
        /// </summary>
        private int m_fingerIdForCurrentTouch = -1;
        

        /// <summary>
        /// Direction of the last registered swipe; a swipe in the same direction is not reported
        /// again while continuous gestures are counted.
        /// </summary>
        private GestureDirection m_lastGestureDirection = GestureDirection.None;
        private Vector3 m_lastGestureLength = Vector2.zero;

        /// <summary>
        /// Touch count at the end of the previous DetectSwipesAndTaps, used to detect fingers added
        /// or lifted.
        /// </summary>
        private int m_prevNumTouches = 0;


        //tilt input variables
        private float m_tiltLeftRightTarget = 0.0f;
        /// <summary>
        /// Smoothed tilt that moves toward m_tiltLeftRightTarget by a bounded step each frame.
        /// </summary>
        private float m_tiltLeftRight = 0f;
        /// <summary>
        /// Low-pass filtered accelerometer reading.
        /// </summary>
        private Vector3 m_tiltAcceleration = Vector3.zero;

        /// <summary>
        /// Number of further HandleTapDetection calls that will clear tap and hold at their end.
        /// </summary>
        private int m_consumeTapsNumUpdates;

        /// <summary>
        /// Camera used for blocker raycasts. While it is null, both raycast helpers return null.
        /// </summary>
        private Camera m_worldCamera;

        /// <summary>
        /// m_tapData must exist before the first LateUpdate, and the thresholds are set here from
        /// the serialized multipliers. The coroutine fills in the camera later.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            m_tapData = new List< TapDetectionData >(MaxTapTouchesToProcess);
            Reset();
            SetSwipeDistanceScales(m_swipeDistanceHorizontal, m_swipeDistanceVertical);
            StartCoroutine(FindUICameraForCanvas());
        }

        /// <summary>
        /// Base length is four millimetres in pixels: dpi × 4 × 0.03937008. At 160 dpi that is
        /// about 25.2 px, so the tap deactivation length is 0.9 × 25.2 ≈ 22.7 px. It is computed
        /// before scaling, so the arguments do not affect it. With the default multiplier of 10
        /// each swipe threshold becomes about 252 px.
        /// </summary>
        public void SetSwipeDistanceScales(float swipeDistanceScaleHorizontal, float swipeDistanceScaleVertical)
        {
            float inches = 0.03937008f; //one millimetre in inches
            // Screen.dpi reports 0 when the density is unknown, which would make every threshold
            // zero.
            float dpi = (Screen.dpi > 0) ? Screen.dpi : 160; //160 is like, the literal mdpi, it's what most devices use
            float inch = 4f;
            float total = inch * inches;
            m_gestureActivationLengthInPixelsHorizontal = dpi * total;
            m_gestureActivationLengthInPixelsVertical = dpi * total;
            m_tapDeactivationLengthInPixels = Mathf.Min(m_gestureActivationLengthInPixelsHorizontal, m_gestureActivationLengthInPixelsVertical) * 0.9f;

            m_gestureActivationLengthInPixelsHorizontal = m_gestureActivationLengthInPixelsHorizontal * swipeDistanceScaleHorizontal;
            m_gestureActivationLengthInPixelsVertical = m_gestureActivationLengthInPixelsVertical * swipeDistanceScaleVertical;
        }

        private Camera cachedPreviousWorldCamera = null;
        private bool usingTemporaryCamera = false;
        /// <summary>
        /// Only the first call caches the current camera, so after nested calls
        /// ResetTemporaryCamera restores the camera from before the first one. If the tag search in
        /// FindUICameraForCanvas is still running, its assignment later replaces this camera.
        /// </summary>
        public void SetTemporaryCamera(Camera newCamera)
        {
            if (!usingTemporaryCamera)
            {
                cachedPreviousWorldCamera = m_worldCamera;
            }
            m_worldCamera = newCamera;
            usingTemporaryCamera = true;
        }
        /// <summary>
        /// Does nothing when no temporary camera is active.
        /// </summary>
        public void ResetTemporaryCamera()
        {
            if (usingTemporaryCamera)
            {
                m_worldCamera = cachedPreviousWorldCamera;
                cachedPreviousWorldCamera = null;
                usingTemporaryCamera = false;
            }
        }

        /// <summary>
        /// Selects both the raycast type and which set of handlers fires for taps, holds, touches
        /// and drags. Pinch blocking always uses the 2D raycast.
        /// </summary>
        bool use3DRays = false;
        public void Use3DRays(bool enable)
        {
            use3DRays = enable;
        }
        
        /// <summary>
        /// Restarts the swipe state machine and clears the per-frame flags. Tap records, drag
        /// state, pinch state and m_touched are kept.
        /// </summary>
        public void Reset()
        {
            m_nextState = State.Idle;
            m_currentState = State.Idle;
            ResetGestureFlags();
            m_fingerIdForCurrentTouch = -1;
            m_prevNumTouches = 0;
            m_stateTimer = 0;
            m_currentGestureIdentifier = 0;
        }

        /// <summary>
        /// Clears tap and hold only for the rest of the current frame; handlers for them have
        /// already been raised.
        /// </summary>
        public void ConsumeTap()
        {
            m_tap = false;
            m_tapDuration = 0;

            m_hold = false;
            m_holdDuration = 0;
        }

        /// <summary>
        /// Clears now and then clears again at the end of the next numUpdates HandleTapDetection
        /// calls. Tap handlers are still raised on those frames; only the polled flags are
        /// suppressed.
        /// </summary>
        public void ConsumeTaps(int numUpdates)
        {
            m_tap = false;
            m_hold = false;
            m_holdDuration = 0;
            m_consumeTapsNumUpdates = numUpdates;
        }

        public void ConsumeSwipeLeft()
        {
            m_swipeLeft = false;
        }
        public void ConsumeSwipeRight()
        {
            m_swipeRight = false;
        }

        /// <summary>
        /// First marks every record finished; ProcessTapForTouch then clears that mark for each
        /// finger still touching. Records left finished are removed after reporting at most one
        /// tap, and the remaining records supply the hold and duration values.
        /// </summary>
        public void HandleTapDetection()
        {
            for(int t = 0; t < m_tapData.Count; ++t)
            {
                m_tapData[t].m_tapFinished = true;
            }

            for(int touchIter = 0; touchIter < Input.touchCount; ++touchIter)
            {
                Touch touch = Input.GetTouch(touchIter);
                // The wrapper only carries the Touch; ProcessTapForTouch reads it and never writes
                // back.
                TouchWrapper wrapper = new TouchWrapper();
                wrapper.Touch = touch;
                
                ProcessTapForTouch(ref wrapper);
            }
            


            // The index advances only when a record is kept, because RemoveAt shifts the next
            // record into the current slot.
            for(int t = 0; t < m_tapData.Count;)
            {
                if(m_tapData[t].m_tapFinished)
                {
                    // The !m_tap check reports only the first valid finished record. Other fingers
                    // lifted on the same frame are removed without a tap.
                    if ( !m_tap && !m_tapData[t].m_tapInvalid && !IsTouchingUIElement )
                    {
                        m_tap = true;
                        Vector2 fingerDownPoint = m_tapData[t].m_fingerDownPoint;
                        m_tapX = fingerDownPoint.x;
                        m_tapY = fingerDownPoint.y;
                        if(use3DRays)
                        {
                            if(TapHandlers3D != null)
                            {
                                try
                                {
                                    // The finger may already be gone from Input.touches, so last
                                    // frame's over-UI result is ORed with the current check.
                                    TapHandlers3D(fingerDownPoint, m_tapData[t].m_3dColliderHit, m_wasPointerOverUIElement || IsPointerOverGameObject());
                                }
                                catch(Exception e)
                                {
                                    HLOutput.LogError(e.Message, "LogError");
                                    HLOutput.LogError(e.StackTrace, "LogError");
                                }                                
                            }
                        }
                        else 
                        {
                            if(TapHandlers2D != null)
                            {
                                try
                                {
                                    TapHandlers2D(fingerDownPoint, m_tapData[t].m_2dColliderHit, m_wasPointerOverUIElement || IsPointerOverGameObject());
                                }
                                catch(Exception e)
                                {
                                    HLOutput.LogError(e.Message, "LogError");
                                    HLOutput.LogError(e.StackTrace, "LogError");
                                }                                
                            }
                            
                        }
                        
                    }

                    // Every finished record is dropped here, whether valid or not, so a lifted
                    // finger never lingers.
                    m_tapData.RemoveAt(t);
                }
                else
                {
                    // m_hold is cleared each frame, so the polled hold flag stays true on every
                    // frame the finger remains down, while the hold event itself was raised only
                    // once.
                    if(!m_hold && m_tapData[t].m_tapHold)
                    {
                        m_hold = true;
                        Vector2 fingerDownPoint = m_tapData[t].m_fingerDownPoint;
                        m_holdX = fingerDownPoint.x;
                        m_holdY = fingerDownPoint.y;
                        m_holdDuration = m_tapData[t].m_fingerDownTime;
                    }
                    else
                    {
                        m_tapDuration = m_tapData[t].m_fingerDownTime;   
                    }                 
                    
                    ++t;
                }
            }


            // Runs after the handlers, so consumed taps still reach subscribers and only the flags
            // are cleared.
            if(m_consumeTapsNumUpdates > 0)
            {
                ConsumeTap();
                m_consumeTapsNumUpdates--;
            }
        }

        /// <summary>
        /// delta is TimeDelta.Independent scaled by 60, so it equals 1 when that value is 1/60.
        /// Both the filtering and the step size scale with it.
        /// </summary>
        private void HandleTiltLeftRight()
        {
            float delta = TimeDelta.Independent * 60;
            float dt = 0.0f;
            float prevTiltLeftRightTarget = m_tiltLeftRightTarget;

            const float tiltSmooth = 0.8f;
            // At delta 1, each call moves the filtered reading 80% of the way to the raw
            // accelerometer value; Lerp caps the factor at 1.
            m_tiltAcceleration = Vector3.Lerp(m_tiltAcceleration, Input.acceleration, tiltSmooth * delta);
            Vector3 accel = Vector3.zero;
            // Device x and y are swapped, and one is negated, before the orientation mapping
            // below.
            accel.x = -m_tiltAcceleration.y;
            accel.y = m_tiltAcceleration.x;
            accel.z = 0.0f;

            // Only scaled down, so the vector's length never exceeds 1 but a weak tilt is kept as
            // is.
            if (accel.sqrMagnitude > 1)
                accel.Normalize();

            ScreenOrientation orientation = Screen.orientation;
            // Portrait and any orientation not listed use accel.x; the other cases pick the axis
            // and sign matching the screen's left/right.
            switch (orientation)
            {
                case ScreenOrientation.Portrait:
                default:
                    {
                        m_tiltLeftRightTarget = accel.x;
                        break;
                    }

                case ScreenOrientation.LandscapeLeft:
                    {
                        m_tiltLeftRightTarget = -accel.y;
                        break;
                    }
    
                case ScreenOrientation.PortraitUpsideDown:
                    {
                        m_tiltLeftRightTarget = -accel.x;
                        break;
                    }
    
                case ScreenOrientation.LandscapeRight:
                    {
                        m_tiltLeftRightTarget = accel.y;
                        break;
                    }
            }
    
            // The step is |change in target| × delta², clamped to [0.1, 0.3]. With delta 1, a
            // target jump of 0.5 gives 0.3. An unchanged target still gives 0.1, so from 0 toward
            // 0.25 the value goes 0.1, 0.2, 0.25.
            dt = Mathf.Abs(m_tiltLeftRightTarget - prevTiltLeftRightTarget) * delta;
            dt = Mathf.Clamp(dt*delta, 0.1f, 0.3f);

            if (m_tiltLeftRight < m_tiltLeftRightTarget)
            {
                // The value never overshoots the target, because it is snapped to the target when
                // it passes it.
                m_tiltLeftRight += dt;
                if (m_tiltLeftRight > m_tiltLeftRightTarget)
                    m_tiltLeftRight = m_tiltLeftRightTarget;
            }
            else if (m_tiltLeftRight > m_tiltLeftRightTarget)
            {
                m_tiltLeftRight -= dt;
                if (m_tiltLeftRight < m_tiltLeftRightTarget)
                    m_tiltLeftRight = m_tiltLeftRightTarget;
            }
            
            m_tiltLeftRight = Mathf.Clamp(m_tiltLeftRight, -1.0f, 1.0f);
        }

        /// <summary>
        /// Updates the record whose fingerId matches this touch and returns. Otherwise it starts a
        /// new record, unless five are already tracked, in which case the extra finger is ignored
        /// for taps.
        /// </summary>
        private void ProcessTapForTouch( ref TouchWrapper touch )
        {
            for(int t = 0; t < m_tapData.Count; ++t)
            {
                TapDetectionData data = m_tapData[t];
                if(data.m_fingerID == touch.Touch.fingerId)
                {//the tap has been found, so update it
                    // Ended and Canceled both finish the tap; HandleTapDetection then decides
                    // whether it is reported.
                    if(touch.Touch.phase == TouchPhase.Ended || touch.Touch.phase == TouchPhase.Canceled)
                    {
                        data.m_tapFinished = true;
                    }
                    else
                    {
                        data.m_tapFinished = false;
                        // Down time only accumulates on frames after the first, since a new record
                        // starts at zero.
                        data.m_fingerDownTime += TimeDelta.Independent;
                        if(!data.m_tapInvalid)
                        {
                            // The record stays invalid permanently, but the checks below still run
                            // on this frame and may still raise a hold.
                            if(IsTouchingUIElement)
                            {
                                data.m_tapInvalid = true;
                            }
                            if(use3DRays)
                            {
                                data.m_2dColliderHit = null;
                                // The collider is re-raycast each frame at the original down
                                // point, so it can change if the camera or the scene moves.
                                data.m_3dColliderHit = IsPointerBlockedBy3D(data.m_fingerDownPoint);
                            }
                            else
                            {
                                data.m_2dColliderHit = IsPointerBlockedBy2D(data.m_fingerDownPoint);
                                data.m_3dColliderHit = null;
                            }

                            Vector2 touchPos = touch.Touch.position;
                            Vector2 delta = touchPos - data.m_fingerDownPoint;
                            CurrentTouchVector = delta;
                            float downTime = data.m_fingerDownTime;

                            float deltaMag = delta.magnitude;
                            // The distance is measured straight from the down point. At 160 dpi,
                            // moving about 23 px in any direction ends the tap.
                            if(deltaMag > m_tapDeactivationLengthInPixels)
                            {
                                data.m_tapInvalid = true;
                            }

                            // Past the time limit the tap becomes invalid and a hold. Because the
                            // record is now invalid, this block and the hold event do not run
                            // again for this finger.
                            if(downTime > m_tapDeactivationTimeInSeconds)
                            {
                                data.m_tapInvalid = true;
                                data.m_tapHold = true;
                                if(use3DRays)
                                {
                                    if(HoldHandlers3D != null)
                                    {
                                        bool pointerOverUIElement = IsPointerOverGameObject();
                                        try
                                        {
                                            HoldHandlers3D(data.m_fingerDownPoint, m_tapDeactivationTimeInSeconds, data.m_3dColliderHit, pointerOverUIElement);
                                        }
                                        catch(Exception e)
                                        {
                                            HLOutput.LogError(e.Message, "LogError");
                                            HLOutput.LogError(e.StackTrace, "LogError");
                                        }                                        
                                    }
                                }
                                else
                                {
                                    if(HoldHandlers2D != null)
                                    {
                                        bool pointerOverUIElement = IsPointerOverGameObject();
                                        try
                                        {
                                            HoldHandlers2D(data.m_fingerDownPoint, m_tapDeactivationTimeInSeconds, data.m_2dColliderHit, pointerOverUIElement);
                                        }
                                        catch(Exception e)
                                        {
                                            HLOutput.LogError(e.Message, "LogError");
                                            HLOutput.LogError(e.StackTrace, "LogError");
                                        }                                        
                                    }
                                }
                                
                            }

                            
                        }
                    }
                    return;
                }
            }
            // A sixth simultaneous finger gets no record, so it can produce neither a tap nor a
            // hold.
            if ( m_tapData.Count < MaxTapTouchesToProcess )
            {
                TapDetectionData newTap = new TapDetectionData();
                newTap.m_fingerDownPoint = touch.Touch.position;
                newTap.m_fingerDownTime = 0;
                newTap.m_fingerID = touch.Touch.fingerId;
                newTap.m_tapInvalid = false;
                newTap.m_tapFinished = false;
                newTap.m_tapHold = false;
                if(use3DRays)
                {
                    newTap.m_2dColliderHit = null;
                    newTap.m_3dColliderHit = IsPointerBlockedBy3D(newTap.m_fingerDownPoint);
                }
                else
                {
                    newTap.m_2dColliderHit = IsPointerBlockedBy2D(newTap.m_fingerDownPoint);
                    newTap.m_3dColliderHit = null;
                }
                m_tapData.Add(newTap);
            }
        }
        /// <summary>
        /// Holds a Touch so it can be passed by reference.
        /// </summary>
        private struct TouchWrapper 
        { 
            [System.NonSerialized]
            public Touch Touch;
        }


        /// <summary>
        /// The order matters: swipe and tap detection uses last frame's touch count and over-UI
        /// state, and the over-UI state is refreshed last for the next frame.
        /// </summary>
        public void LateUpdate()
        {
        	if(monitoringDisabled)
        	{
        		return;
        	}
            DetectSwipesAndTaps();
            DetectPinches();
            DetectDrags();

            m_wasPointerOverUIElement = IsPointerOverGameObject();
        }

        /// <summary>
        /// Disabling freezes all flags and properties at their last values, because nothing clears
        /// them while disabled.
        /// </summary>
        public void SetGestureMonitorActive(bool enabled)
        {
        	monitoringDisabled = !enabled;
        }

        /// <summary>
        /// A state returned by a handler on this frame becomes current on the next call, so each
        /// transition takes one frame.
        /// </summary>
        private void DetectSwipesAndTaps()
        {
            ResetGestureFlags();

            if ( m_currentState != m_nextState )
            {
                m_currentState = m_nextState;
                m_stateTimer = 0;
            }
            else
            {
                m_stateTimer += TimeDelta.Independent;
            }

            // Must run before the state handler, because every handler reads m_touched and the
            // tracked position it sets.
            ReadRawInput();
            switch(m_currentState)
            {
            case State.Idle:
            {
                m_nextState = HandleIdleState();
                break;
            }

            case State.TrackingActiveTouch:
            {
                m_nextState = handleActiveTouchState();

                break;
            }

            case State.WaitingForNoTouch:
            {
                m_nextState = HandleWaitingForNoTouchState();
                break;
            }
            }

            HandleTapDetection();
            HandleTiltLeftRight();

            // Saved at the end so the next frame's ReadRawInput and WaitingForNoTouch can compare
            // against it.
            m_prevNumTouches = Input.touchCount;
        }

        /// <summary>
        /// Counts touches not in the Ended phase; Canceled touches are still counted.
        /// </summary>
        private int TouchCount()
        {
            int count = 0;
            for ( int i=0; i<Input.touchCount; ++i )
            {
                if(Input.GetTouch(i).phase != TouchPhase.Ended)
                {
                    ++count;
                }
            }
            return count;
        }

        /// <summary>
        /// With no live touch, ends an active drag. With several, decides whether fingers move
        /// apart, treating that as a pinch. Otherwise it averages finger movement and position and
        /// passes them to Drag.
        /// </summary>
        private void DetectDrags()
        {
            if ( TouchCount() < 1 )
            {
                if ( m_wasDragging )
                {
                    ReleaseDrag();
                }
                return;
            }

            bool isPinching = false;
            if ( TouchCount() > 1 )
            {
                Vector2 firstStepDirection = Vector2.zero;
                for ( int i=0; i<Input.touchCount; ++i )
                {
                    Vector2 touchPos = Input.GetTouch(i).deltaPosition;
                    // Each axis becomes -1, 0 or 1. An axis that did not move takes the first
                    // finger's sign, which is 0 for the first finger itself.
                    Vector2 stepDirection = new Vector2(
                        touchPos.x > 0 ? 1 : (touchPos.x < 0 ? -1 : firstStepDirection.x), 
                        touchPos.y > 0 ? 1 : (touchPos.y < 0 ? -1 : firstStepDirection.y));
                    if ( i == 0                               )
                    {
                        firstStepDirection = stepDirection;
                    }
                    else if (    firstStepDirection.x != stepDirection.x
                              && firstStepDirection.y != stepDirection.y )
                    {
                        isPinching = true;
                        break;
                    }
                }
            }

            // During a pinch both stay zero, and Drag then returns early because (0, 0) counts as
            // off-screen.
            Vector2 offset = Vector2.zero;
            Vector2 position = Vector2.zero;
            if ( !isPinching )
            {
                for ( int i=0; i<Input.touchCount; ++i )
                {
                    Touch t = Input.GetTouch(i);
                    if ( t.deltaTime == 0 )
                    {
                        continue;
                    }
                    // Rescales each touch's movement to the game frame's duration. A touch with
                    // zero deltaTime adds nothing but still counts in the divisor, so one moving
                    // and one idle finger halves the average.
                    offset += ( t.deltaPosition * Time.deltaTime / t.deltaTime );
                    position += t.position;
                }
                offset /= Input.touchCount;
                position /= Input.touchCount;
            }

            Drag(offset, position);
        }

        /// <summary>
        /// Skips off-screen positions. It stores a velocity sample, and on the first frame of a
        /// drag it raises TouchHandlers and resets the totals. It then adds the step to the totals
        /// and raises the drag event with a normalized offset.
        /// </summary>
        private void Drag(Vector2 offsetSinceLastStep, Vector2 position)
        {
            if ( IsPointerOffScreen(position) )
            {
                return;
            }

            if ( m_ignoreThisDrag )
            {
                m_ignoreThisDrag = true;
                m_wasDragging = true;
                return;
            }

            // The pixel step is kept for the tap-distance total before the offset is divided by
            // screen size.
            Vector2 stepWithoutResolution = offsetSinceLastStep;
            offsetSinceLastStep.x /= Screen.width;
            offsetSinceLastStep.y /= Screen.height;

            m_lastDragPosition = position;
            // Five-slot ring of per-frame velocities in screen fractions per second. ReleaseDrag
            // averages all slots, including ones left from earlier drags. A frame with no game time
            // (time scale zero) stores zero.
            m_dragMovements[m_dragMovementIdx] = Time.deltaTime > 0 ? offsetSinceLastStep / Time.deltaTime : Vector2.zero;
            m_dragMovementIdx = (m_dragMovementIdx + 1) % m_dragMovements.Length;



            // Saved before the first-frame branch changes m_wasDragging, so isFirstTouch is true
            // on exactly one frame per drag.
            bool wasDragging = m_wasDragging;
            Collider2D collider = null;
            Collider collider3D = null;
            if(use3DRays)
            {
                collider3D = IsPointerBlockedBy3D(position);
            }
            else
            {
                collider = IsPointerBlockedBy2D(position);
            }

            if ( !m_wasDragging )
            {
                if(use3DRays)
                {
                    if(TouchHandlers3D != null)
                    {
                        try
                        {
                            TouchHandlers3D(position, collider3D, IsPointerOverGameObject());
                        }
                        catch(Exception e)
                        {
                            HLOutput.LogError(e.Message, "LogError");
                            HLOutput.LogError(e.StackTrace, "LogError");
                        }                        
                    }
                }
                else if(TouchHandlers2D != null)
                {
                    try
                    {
                        TouchHandlers2D(position, collider, IsPointerOverGameObject());
                    }
                    catch(Exception e)
                    {
                        HLOutput.LogError(e.Message, "LogError");
                        HLOutput.LogError(e.StackTrace, "LogError");
                    }                    
                }
                    
                m_wasDragging = true;
                m_totalDragDelta = Vector2.zero;
                m_totalDragMagnitude = 0;
            }

            // Absolute values make back-and-forth motion add up, so TapValid rejects a jittery
            // drag even if it ends where it began.
            m_totalDragDelta += new Vector2(Mathf.Abs(stepWithoutResolution.x), Mathf.Abs(stepWithoutResolution.y));
            m_totalDragMagnitude = m_totalDragDelta.magnitude;

            if(use3DRays)
            {
                if(DragHandlers3D != null)
                {
                    bool isFirstTouch = !wasDragging && m_wasDragging;
                    try
                    {
                        DragHandlers3D(offsetSinceLastStep, position, collider3D, IsPointerOverGameObject(), isFirstTouch);
                    }
                    catch(Exception e)
                    {
                        HLOutput.LogError(e.Message, "LogError");
                        HLOutput.LogError(e.StackTrace, "LogError");
                    }                    
                }
            }
            else if(DragHandlers2D != null)
            {
                bool isFirstTouch = !wasDragging && m_wasDragging;
                try
                {
                    DragHandlers2D(offsetSinceLastStep, position, collider, IsPointerOverGameObject(), isFirstTouch);
                }
                catch(Exception e)
                {
                    HLOutput.LogError(e.Message, "LogError");
                    HLOutput.LogError(e.StackTrace, "LogError");
                }                
            }
        }

        /// <summary>
        /// Splits a normalized offset into steps of stepSize along its direction and calls the
        /// handler once per step. For offset length 0.25 and stepSize 0.1, the remaining length
        /// goes 0.15, then 0.05, then stops, giving three calls. The last call uses a full
        /// increment and does not advance the position. stepSize must be positive when the offset
        /// is nonzero, or the remaining length never shrinks.
        /// </summary>
        public static void DoMultiStepDragHandling(
            Vector2 screenSpaceOffset, 
            Vector2 position,
            float stepSize,
            OnMultiStepDragHandler multiStepHandler = null,
            On3DMultiStepDragHandler multiStepHandler3D = null)
        {
            // The start point subtracts the raw offset from the given position.
            Vector2 beginPosition = position - screenSpaceOffset;
            Vector2 positionIncrement = screenSpaceOffset.normalized * stepSize;
            // Each step is converted to pixels with the screen size, so positions passed to the
            // handlers advance in pixels while the offsets stay in screen fractions.
            Vector2 resolutionAdjustedPositionIncrement = new Vector2(
                positionIncrement.x * Screen.width,
                positionIncrement.y * Screen.height);
            while ( screenSpaceOffset.magnitude > 0 )
            {
                if ( screenSpaceOffset.magnitude > stepSize )
                {
                    screenSpaceOffset -= positionIncrement;
                    beginPosition += resolutionAdjustedPositionIncrement;
                    if(multiStepHandler != null)
                    {
                        MonoSingleton<GestureMonitor>.Instance.MultiStepDrag(positionIncrement, beginPosition, multiStepHandler);
                    }
                    if(multiStepHandler3D != null)
                    {
                        MonoSingleton<GestureMonitor>.Instance.MultiStepDrag(positionIncrement, beginPosition, multiStepHandler3D);
                    }
                }
                else
                {
                    if(multiStepHandler != null)
                    {
                        MonoSingleton<GestureMonitor>.Instance.MultiStepDrag(positionIncrement, beginPosition, multiStepHandler);
                    }
                    if(multiStepHandler3D != null)
                    {
                        MonoSingleton<GestureMonitor>.Instance.MultiStepDrag(positionIncrement, beginPosition, multiStepHandler3D);
                    }
                    screenSpaceOffset = Vector2.zero;
                }
            }
        }

        /// <summary>
        /// Raycasts for a 2D blocker at the pixel position before calling the handler.
        /// </summary>
        void MultiStepDrag(
            Vector2 screenSpaceOffset, 
            Vector2 position,
            OnMultiStepDragHandler multiStepHandler)
        {
            Collider2D collider = IsPointerBlockedBy2D(position);

            if(multiStepHandler != null)
            {
                try
                {
                    multiStepHandler(screenSpaceOffset, position, collider, IsPointerOverGameObject());
                }
                catch(Exception e)
                {
                    HLOutput.LogError(e.Message, "LogError");
                    HLOutput.LogError(e.StackTrace, "LogError");
                }                
            }
        }

        /// <summary>
        /// Same as the 2D overload, but with a 3D raycast.
        /// </summary>
        void MultiStepDrag(
            Vector2 screenSpaceOffset, 
            Vector2 position,
            On3DMultiStepDragHandler multiStepHandler)
        {
            Collider collider = IsPointerBlockedBy3D(position);

            if(multiStepHandler != null)
            {
                try
                {
                    multiStepHandler(screenSpaceOffset, position, collider, IsPointerOverGameObject());
                }
                catch(Exception e)
                {
                    HLOutput.LogError(e.Message, "LogError");
                    HLOutput.LogError(e.StackTrace, "LogError");
                }                
            }
        }

        /// <summary>
        /// Averages all five ring slots, so a drag shorter than five frames includes samples from
        /// an earlier drag. For example, slots (1,0), (1,0), (0,0), (0,0), (0,0) give (0.4, 0). The
        /// drag totals are then cleared before ReleaseHandlers are raised.
        /// </summary>
        private void ReleaseDrag()
        {
            if(m_ignoreThisDrag)
            {
                m_ignoreThisDrag = false;
                m_wasDragging = false;
                return;
            }

            m_ignoreThisDrag = false;

            Vector2 averageMovement = Vector2.zero;
            for ( int i=0; i<m_dragMovements.Length; i++ )
            {
                averageMovement += m_dragMovements[i];
            }
            averageMovement /= m_dragMovements.Length;
            
            m_wasDragging = false;           
            m_totalDragDelta = Vector2.zero;
            m_totalDragMagnitude = 0;

            if(ReleaseHandlers != null)
            {
                try
                {
                    // The fingers have lifted, so last frame's over-UI result is ORed in.
                    ReleaseHandlers(averageMovement, m_lastDragPosition, m_wasPointerOverUIElement || IsPointerOverGameObject());
                }
                catch(Exception e)
                {
                    HLOutput.LogError(e.Message, "LogError");
                    HLOutput.LogError(e.StackTrace, "LogError");
                }                
            }
        }

        /// <summary>
        /// Tracks one finger per frame. The first touch takes index 0, and later frames keep or
        /// switch fingers as DontSwapTouches allows. A switch restarts the gesture start point, and
        /// no touches clears the tracked position.
        /// </summary>
        private void ReadRawInput()
        {
            if ( (Input.touchCount > 0) )
            {
                // Adding or lifting a finger restarts the gesture timer.
                if ( m_prevNumTouches != Input.touchCount )
                {
                    m_gestureTime = 0;
                }

                if ( m_touched )
                {
                    int bestTouchIndex = -1;
                    if ( DontSwapTouches )
                    {
                        for ( int i = 0; i < Input.touchCount; ++i )
                        {
                            Touch finger = Input.GetTouch(i);
                            if ( finger.fingerId == m_fingerIdForCurrentTouch )
                            {
                                bestTouchIndex = i;
                                break;
                            }
                        }
                    }

                    float bestMoveVal = 0;
                    if ( bestTouchIndex == -1 )
                    {
                        for ( int i = 0; i < Input.touchCount; ++i )
                        {
                            Touch finger = Input.GetTouch(i);
                            float moveVal = finger.deltaPosition.SqrMagnitude();
                            // The bestTouchIndex < 0 test picks index 0 even if no finger moved.
                            // After that, only a strictly larger movement replaces it, so ties
                            // keep the earlier finger.
                            if ( bestTouchIndex < 0 || bestMoveVal < moveVal )
                            {
		                        bestMoveVal = moveVal;
                                bestTouchIndex = i;
                            }
                        }
                    }

                    Touch t = Input.GetTouch(bestTouchIndex);
                    m_touchPosition = t.position;
                    m_touchDelta = t.deltaPosition;
                    // Switching to another finger restarts the gesture from that finger's current
                    // position, so the swipe vector does not jump.
                    if ( t.fingerId != m_fingerIdForCurrentTouch )
                    {
                        ResetGesture();
                        m_fingerIdForCurrentTouch = t.fingerId;
                    }
                }
                else
                {
                    // The first touch is taken without ResetGesture; HandleIdleState calls
                    // BeginGesture on this same frame.
                    Touch t = Input.GetTouch(0);
                    m_touchPosition = t.position;
                    m_touchDelta = t.deltaPosition;
                    m_fingerIdForCurrentTouch = t.fingerId;
                    m_touched = true;
                }
            }
            else
            {
                m_touched = false;
                m_touchPosition = Vector2.zero;              
            }

            // Any change in touch count ends the run of continuous gestures, so the
            // direction-repeat rule starts over.
            if ( Input.touchCount == 0 || Input.touchCount != m_prevNumTouches )
            {
                m_lastGestureDirection = GestureDirection.None;
                m_numContinuousGestures = 0;
            }
        }

        /// <summary>
        /// Works only with exactly two touches. Frames where neither finger moved, or where the
        /// midpoint is over a 2D blocker, raise nothing and keep the pinch open. PinchEnd is raised
        /// when the count leaves two.
        /// </summary>
        private void DetectPinches()
        {
            if ( Input.touchCount != 2 )
            {
                if ( m_hadPinchStart )
                {
                    m_hadPinchStart = false;
                    if(PinchEndHandlers != null)
                    {
                        try
                        {
                            PinchEndHandlers(m_lastRatio, m_lastCenterPoint, IsPointerOverGameObject());
                        }
                        catch(Exception e)
                        {
                            HLOutput.LogError(e.Message, "LogError");
                            HLOutput.LogError(e.StackTrace, "LogError");
                        }                        
                    }                    
                    
                }
                return;
            }

            Touch t0 = Input.GetTouch(0);
            Touch t1 = Input.GetTouch(1);

            bool atLeastOneTouchMoved = (t0.phase == TouchPhase.Moved || t1.phase == TouchPhase.Moved);
            if ( !atLeastOneTouchMoved )
            {
                return;
            }

            Vector2 touchOnePos = new Vector2(t0.position.x, t0.position.y);
            Vector2 touchTwoPos = new Vector2(t1.position.x, t1.position.y);

            Vector2 centerPoint = (touchOnePos + touchTwoPos) * 0.5f;
            if( IsPointerBlockedBy2D(centerPoint) != null)
            {
                return;
            }
            // The center is normalized only after the blocker raycast, which needs pixels.
            centerPoint.x /= Screen.width;
            centerPoint.y /= Screen.height;

            if ( !m_hadPinchStart )
            {
                if(PinchStartHandlers != null)
                {
                    try
                    {
                        PinchStartHandlers(centerPoint, IsPointerOverGameObject());
                    }
                    catch(Exception e)
                    {
                        HLOutput.LogError(e.Message, "LogError");
                        HLOutput.LogError(e.StackTrace, "LogError");
                    }
                }
                m_hadPinchStart = true;
                m_touchOnePosBef = touchOnePos;
                m_touchTwoPosBef = touchTwoPos;

                // The baseline distance is fixed for the whole pinch, so every later ratio is
                // relative to the starting spread, not the previous frame.
                m_initialDistance = Vector2.Distance(m_touchOnePosBef, m_touchTwoPosBef);
            }

            m_distanceNow = Vector2.Distance(touchOnePos, touchTwoPos);
            float ratio = m_distanceNow / m_initialDistance;
            m_lastRatio = ratio;
            Pinch(ratio, centerPoint);
        }

        /// <summary>
        /// Marks the current tracked position and delta as the swipe origin and restarts the
        /// gesture timer.
        /// </summary>
        private void ResetGesture()
        {
            m_gestureStartPosition = m_touchPosition;
            m_gestureStartPositionDelta = m_touchDelta;
            m_gestureTime = 0;
        }

        /// <summary>
        /// Each gesture gets a new identifier, and gestures started after a finger switch keep the
        /// old one.
        /// </summary>
        private void BeginGesture()
        {
            ResetGesture();
            m_currentGestureIdentifier = m_nextGestureIdentifier++; //incremented for next gesture
        }


        /// <summary>
        /// Zero means no gesture is active; the next identifier keeps counting.
        /// </summary>
        private void EndGesture()
        {
            m_currentGestureIdentifier = 0;
        }


        /// <summary>
        /// Picks the dominant direction of startToCurrent, checks it against the thresholds, and
        /// raises a swipe if it is not a repeat of the last direction. It also advances the gesture
        /// timer while a finger is down.
        /// </summary>
        private void UpdateGestures(Vector2 startToCurrent)
        {
            if ( m_touched )
            {

                GestureDirection direction = GestureDirection.None;

                // Each later test must beat the longest component seen so far, so ties favor right
                // over left and x over y. For (30, -40), Right is chosen at 30 and then Down at
                // 40.
                float minGestureLength = 0;

                if ( startToCurrent.x > minGestureLength )
                {
                    minGestureLength = startToCurrent.x;
                    direction = GestureDirection.Right;
                }

                if ( startToCurrent.x < -minGestureLength )
                {
                    minGestureLength = -startToCurrent.x;
                    direction = GestureDirection.Left;
                }

                if ( startToCurrent.y > minGestureLength )
                {
                    minGestureLength = startToCurrent.y;
                    direction = GestureDirection.Up;
                }

                if ( startToCurrent.y < -minGestureLength )
                {
                    minGestureLength = -startToCurrent.y;
                    direction = GestureDirection.Down;
                }

                // This first filter uses the smaller threshold; each case below checks its own
                // axis threshold. With both thresholds at about 252 px, more than 252 px is
                // needed.
                if ( minGestureLength > Mathf.Min(m_gestureActivationLengthInPixelsHorizontal, m_gestureActivationLengthInPixelsVertical ) )
                {
                    // After the first swipe in a run, only a change of direction can register
                    // another.
                    if ( ( m_numContinuousGestures > 0 && m_lastGestureDirection != direction ) || m_numContinuousGestures == 0 )
                    {
                        // The Down default is never reported, because swipeDetected stays false
                        // unless a case sets both.
                        SwipeDirection swipeDirection = SwipeDirection.Down;
                        bool swipeDetected = false;

                        switch(direction)
                        {
                            case GestureDirection.Up:
                            {
                                if ( minGestureLength > m_gestureActivationLengthInPixelsVertical )
                                {
                                    swipeDetected = true;
                                    m_swipeUp = true;
                                    swipeDirection = SwipeDirection.Up;
                                }
                                break;
                            }

                            case GestureDirection.Down:
                            {
                                if ( minGestureLength > m_gestureActivationLengthInPixelsVertical )
                                {
                                    swipeDetected = true;
                                    m_swipeDown = true;
                                    swipeDirection = SwipeDirection.Down;
                                }
                                break;
                            }

                            case GestureDirection.Left:
                            {
                                if ( minGestureLength > m_gestureActivationLengthInPixelsHorizontal )
                                {
                                    swipeDetected = true;
                                    m_swipeLeft = true;
                                    swipeDirection = SwipeDirection.Left;
                                }
                                break;
                            }

                            case GestureDirection.Right:
                            {
                                if ( minGestureLength > m_gestureActivationLengthInPixelsHorizontal )
                                {
                                    swipeDetected = true;
                                    m_swipeRight = true;
                                    swipeDirection = SwipeDirection.Right;
                                }
                                break;
                            }
                        }           

                        if(swipeDetected)
                        {
                            if(SwipeHandlers != null)
                            {
                                try
                                {
                                    SwipeHandlers(swipeDirection, m_gestureStartPosition, m_touchPosition, IsPointerOverGameObject());
                                }
                                catch(Exception e)
                                {
                                    HLOutput.LogError(e.Message, "LogError");
                                    HLOutput.LogError(e.StackTrace, "LogError");
                                }                                
                            }
                        }
                    }
                }


                m_gestureTime += TimeDelta.Independent;

                // Here this is true only for a swipe registered above, because tap and hold were
                // cleared at frame start.
                if ( GestureDetected() )
                {
                    m_lastGestureDirection = direction;
                    m_lastGestureLength = startToCurrent;
                    m_numContinuousGestures++;
                }

            }            
        }

        private bool GestureTimedOut()
        {
            return m_gestureTime > m_gestureTimeout;
        }
        
        /// <summary>
        /// On the first touched frame a gesture begins, and only that frame's delta is tested as
        /// the swipe vector.
        /// </summary>
        private State HandleIdleState()
        {
            if ( m_touched )
            {
                BeginGesture();

                UpdateGestures( m_gestureStartPositionDelta );

                if ( GestureDetected() )
                {
                    return State.WaitingForNoTouch;
                }

                return State.TrackingActiveTouch;
            }
            return State.Idle;
        }

        private State handleActiveTouchState()
        {
            // The swipe vector is the start frame's delta plus the displacement since the start,
            // so movement on the first frame is included.
            UpdateGestures( m_gestureStartPositionDelta + ( m_touchPosition - m_gestureStartPosition ) );

            if ( m_touched )
            {
                if ( GestureDetected() )
                {
                    return State.WaitingForNoTouch;
                }
                else if ( GestureTimedOut() )
                {
                    // After m_gestureTimeout seconds without a swipe, the touch no longer counts
                    // toward one until the fingers change.
                    return State.WaitingForNoTouch;
                }
                return State.TrackingActiveTouch;
            }
            // Lifting without a swipe returns to Idle without EndGesture, so the identifier keeps
            // its value until the next BeginGesture.
            return State.Idle;
        }

        private State HandleWaitingForNoTouchState()
        {
            // m_prevNumTouches still holds last frame's count here. This stays waiting while no
            // finger is lifted, and any decrease returns to Idle.
            if ( Input.touchCount >= m_prevNumTouches )
            {
                if ( m_numContinuousGestures > MaxNumContinuousGestures )
                {
                    EndGesture();
                    return State.Idle;
                }
                else
                {
                    return State.WaitingForNoTouch;
                }
            }
            else
            {
                EndGesture();
                return State.Idle;
            }
        }


        /// <summary>
        /// Stores the center for PinchEnd and raises the pinch event.
        /// </summary>
        private void Pinch(float ratioChange, Vector2 centerPoint)
        {
            m_lastCenterPoint = centerPoint;
            if(PinchHandlers != null)
            {
                try
                {
                    PinchHandlers(ratioChange, centerPoint, IsPointerOverGameObject());
                }
                catch(Exception e)
                {
                    HLOutput.LogError(e.Message, "LogError");
                    HLOutput.LogError(e.StackTrace, "LogError");
                }                
            }
        }

        /// <summary>
        /// Set at pinch start and cleared when the touch count leaves two; it makes PinchStart and
        /// PinchEnd fire once per pinch.
        /// </summary>
        private bool m_hadPinchStart = false;
        private float m_initialDistance;
        private float m_distanceNow;
        private float m_lastRatio;


//  ########################  Event Handler Methods #####################


        private bool IsPointerOverGameObject()
        {
            // False without an EventSystem, without touches, or while IsTouchingUIElement is set.
            // Otherwise it is true when any listed touch is over a UI object.
            if ( EventSystem.current == null)
            {
                return false;
            }
            for ( int i=0; i<Input.touchCount; ++i )
            {
                Touch t = Input.GetTouch(i);
                if ( EventSystem.current.IsPointerOverGameObject(t.fingerId) && !IsTouchingUIElement )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Polls each frame until an object tagged "UI Camera" exists, then takes its Camera
        /// component. Raycasts do nothing until then.
        /// </summary>
        IEnumerator FindUICameraForCanvas()
        {
            string cameraTag = "UI Camera";
            GameObject cameraObject = GameObject.FindWithTag(cameraTag);
            while(cameraObject == null)
            {
                yield return null;
                cameraObject = GameObject.FindWithTag(cameraTag);
            }
            m_worldCamera = cameraObject.GetComponent<Camera>();
        }

        /// <summary>
        /// Casts an unbounded 2D ray from the camera through the screen point. It returns the first
        /// collider in the hit array tagged "Gesture Blocker", or null. Colliders with other tags
        /// never block.
        /// </summary>
        private Collider2D IsPointerBlockedBy2D(Vector2 position)
        {
            if(!IsTouchingUIElement && m_worldCamera != null)
            {
                Ray ray = m_worldCamera.ScreenPointToRay( new Vector3(position.x, position.y, 0) );

                RaycastHit2D[] hits = Physics2D.RaycastAll(ray.origin, ray.direction);

                //"Gesture Blocker" is the tag for everything that needs to block gestures
                string filter_tag = "Gesture Blocker";

                for(int i = 0; i < hits.Length; ++i)
                {
                    Collider2D coll = hits[i].collider;
                    if(coll != null)
                    {
                        GameObject hit_object = coll.transform.gameObject;
                        string hit_tag = hit_object.tag;
                        if(hit_tag == filter_tag)
                        {
                            return coll;
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Same search as the 2D version, using 3D physics.
        /// </summary>
        private Collider IsPointerBlockedBy3D(Vector2 position)
        {//basically same function as for 2d but with the 3d colliders
            if(!IsTouchingUIElement && m_worldCamera != null)
            {
                Ray ray = m_worldCamera.ScreenPointToRay( new Vector3(position.x, position.y, 0) );

                RaycastHit[] hits = Physics.RaycastAll(ray.origin, ray.direction);

                string filter_tag = "Gesture Blocker";

                for(int i = 0; i < hits.Length; ++i)
                {
                    Collider coll = hits[i].collider;
                    if(coll != null)
                    {
                        GameObject hit_object = coll.transform.gameObject;
                        string hit_tag = hit_object.tag;
                        if(hit_tag == filter_tag)
                        {
                            return coll;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Edges count as off-screen, so the zero position DetectDrags passes during a pinch always
        /// returns true.
        /// </summary>
        private bool IsPointerOffScreen(Vector2 position)
        {
            return position.x <= 0 || position.x >= Screen.width || position.y <= 0 || position.y >= Screen.height;
        }
    }
}
