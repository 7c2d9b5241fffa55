/*
 * Client copy of an ark deployment. It stores start and end points as Unity vectors and the state
 * as ArkStates.
 */
namespace MileRa
{
    using System;

    public class ArkDeploymentInfo
    {
        public readonly string ArkId;
        public readonly UnityEngine.Vector2 StartLocation;
        public readonly UnityEngine.Vector2 EndLocation;
        public readonly long EndTime;
        public readonly ArkStates State;
        public readonly bool IsPlayerArk;

        public ArkDeploymentInfo( Lorsalio.Server.ArkDeploymentInfo deployment )
        {
            this.ArkId = deployment.arkId;

            var start = deployment.startLocation;
            var end =   deployment.endLocation;
            this.StartLocation = new UnityEngine.Vector2(start.x, start.y);
            this.EndLocation = new UnityEngine.Vector2(end.x, end.y);
            this.State = (ArkStates)deployment.state;
            this.EndTime = deployment.endTime;
            // Fixed at construction: true when BaseState returns a base for this ark id at that
            // moment.
            this.IsPlayerArk = MonoSingleton<BaseState>.Instance.GetBase(deployment.arkId) != null;
        }

        public DateTime EndDateTime
        {
            // EndTime holds Unix time and is converted on each read.
            get { return Lorsalio.Utils.TimeUtils.FromUnixTime(EndTime); }
        }
    }
}
