/*
 * Generic base for singleton states that are filled from the server. It tracks a request status
 * and broadcasts every status change, and when the game shuts down it sets the status to None and
 * calls the subclass's ResetState.
 */
using Lorsalio.UI;
using System;
using UnityEngine;

namespace MileRa
{
    public abstract class ServerStateBase<T> : MonoSingleton<T>
           where T : MonoBehaviour
    {
        /// <summary>
        /// A static event in a generic class exists once per closed type, so listeners subscribe
        /// separately for each state class.
        /// </summary>
        public static event Action<GameServer4X.Status> _onStatusChanged = delegate { };

        public bool IsUpToDate
        {
            get { return status == GameServer4X.Status.Idle; }
        }

        GameServer4X.Status status;
        public GameServer4X.Status Status
        {
            get { return status; }
            protected set
            {
                status = value;
               // Raised on every assignment, even when the value does not change.
               _onStatusChanged(status);
            }
        }

        protected override void Awake()
        {
            base.Awake();

            GameSequence._onShutdown += OnShutdown;
        }

        abstract protected void ResetState();

        void OnShutdown()
        {
            Status = GameServer4X.Status.None;
            ResetState();
        }

    }
}
