/*
 * Describes an ark's movement on the map and works out its current position by linear
 * interpolation between start and end over the movement's time span, using server time.
 */
namespace MileRa {
    using System;

    public class ArkMapMovement {
        public readonly UnityEngine.Vector2 StartLocation;
        public readonly UnityEngine.Vector2 EndLocation;
        public readonly DateTime StartTime;
        public readonly DateTime EndTime;
        public readonly string OwnerId;
        public readonly string ArkId;
        public readonly int Level;
        public readonly ArkStates State;
        public readonly bool Stationary;
        public readonly bool Clamped;

        public ArkMapMovement( Lorsalio.Server.ArkMapMovement ark ) {
            var start = ark.startLocation;
            var end = ark.endLocation;
            this.StartLocation = new UnityEngine.Vector2( start.x, start.y );
            this.EndLocation = new UnityEngine.Vector2( end.x, end.y );
            this.StartTime = Lorsalio.Utils.TimeUtils.FromUnixTime( ark.startTime );
            this.EndTime = Lorsalio.Utils.TimeUtils.FromUnixTime( ark.endTime );
            this.OwnerId = ark.playerId;
            this.ArkId = ark.arkId;
            this.Level = ark.level;
            this.State = (ArkStates)ark.state;
            this.Clamped = ark.clamped;
            this.Stationary = false;
        }

        /// <summary>
        /// Stationary ark: locations and times keep their defaults, and CurrentPosition returns
        /// zero for it.
        /// </summary>
        public ArkMapMovement( string ownerId, int level, bool preparing ) {
            this.OwnerId = ownerId;
            this.Level = level;
            this.State = preparing ? ArkStates.Preparing : ArkStates.Landed;
            this.Stationary = true;
        }

        public UnityEngine.Vector2 CurrentPosition() {
            if ( this.Stationary ) {
                return UnityEngine.Vector2.zero;
            }
            // For example, a 60 s move from (0,0) to (10,0), read 30 s after start, gives
            // proportion 0.5 and position (5,0).
            var duration = this.EndTime - this.StartTime;
            var time = ServerTime.CurrentTime - this.StartTime;

            float proportion = (float)( time.TotalSeconds / duration.TotalSeconds );
            // The proportion is held to 0..1 only when Clamped is false. When Clamped is true,
            // times before start or after end give points beyond the two ends.
            if ( !this.Clamped ) {
                proportion = UnityEngine.Mathf.Clamp01( proportion );
            }
            var totalMovement = this.EndLocation - this.StartLocation;
            return this.StartLocation + ( ( totalMovement ) * proportion );
        }
    }
}
