/*
 * Describes a squad's move between two map locations over a time window, built from a server
 * movement record. LiveLocation works out where the squad is now by interpolating linearly against
 * server time. A missing task yields zero times and locations and the default task type.
 */
using System;
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.Server;

namespace MileRa
{
    public class SquadMovement : NetworkItem
    {
        public readonly DateTime StartTime;
        public readonly DateTime EndTime;
        public readonly Vector2 StartLocation;
        public readonly Vector2 EndLocation;
        public readonly string PlayerId;
        public readonly string AllianceId;
        public readonly string DefenderId;
        public readonly string ID;
        public readonly Tasks TaskType;

        public SquadMovement(Lorsalio.Server.SquadMovement movement)
        {
            var task = movement.task;
            PlayerId = movement.playerId;
            AllianceId = movement.allianceId;
            DefenderId = movement.defenderId;
            // A null task gives Unix time 0 for both the start and the end.
            StartTime = TimeUtils.FromUnixTime(task?.startTime ?? 0);
            EndTime = TimeUtils.FromUnixTime(task?.endTime ?? 0);
            StartLocation = task == null ? Vector2.zero : new Vector2(task.startLocation.x, task.startLocation.y);
            EndLocation = task == null ? Vector2.zero : new Vector2(task.endLocation.x, task.endLocation.y);
            TaskType = task == null ? default(Tasks) : (Tasks)task.type;
            ID = movement.id;
        }

        public Vector2 LiveLocation
        {
            get
            {
                return GetLiveLocation(StartLocation, EndLocation, StartTime, EndTime);
            }
        }

        public static Vector2 GetLiveLocation(FloatCoord startCoord, Coord endCoord, long startTime, long endTime)
        {
            var startLocation = new Vector2(startCoord.x, startCoord.y);
            var endLocation = new Vector2(endCoord.x, endCoord.y);
            var startTimeDate = TimeUtils.FromUnixTime(startTime);
            var endTimeDate = TimeUtils.FromUnixTime(endTime);
            return GetLiveLocation(startLocation, endLocation, startTimeDate, endTimeDate);
        }

        public static Vector2 GetLiveLocation(Vector2 startLocation, Vector2 endLocation, DateTime startTime, DateTime endTime)
        {
            // Elapsed time below zero is raised to 0, so a movement that has not started yet
            // reports its start location.
            float unitProgress = Mathf.Max((float)(ServerTime.CurrentTimeMS - TimeUtils.ToUnixTime(startTime)), 0);
            // The duration is at least 1 ms, so a zero-length movement cannot divide by zero.
            float unitDuration = Mathf.Max((float)(endTime - startTime).TotalMilliseconds, 1);
            // Progress is clamped between 0 and 1, so a finished movement stays at its end
            // location. For example, a 10000 ms movement checked 2500 ms after its start gives
            // 0.25, a quarter of the way from start to end.
            float progress = Mathf.Clamp(unitProgress / unitDuration, 0, 1);
            Vector2 location = (endLocation - startLocation) * progress + startLocation;
            return location;
        }
    }
}
