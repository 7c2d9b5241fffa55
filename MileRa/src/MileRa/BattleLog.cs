/*
 * Builds the client's record of one battle from the server's battle log, converting or copying its
 * entry tree, report, both squads, stats, flags, loot and HTML. Construction also writes both
 * squads into the shared SquadState singleton by squad id, replacing any squad already stored
 * under those ids, and places both at the battle's location.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class BattleLog : NetworkItem
    {
        public   Dictionary<FlagTypes, bool>     Flags;
        public   Dictionary<Stats, float>        Stats;
        public   BattleTypes                     BattleType;
        public   BattleLogEntry                  Log;
        public   BattleLogReport                 Report;

        public BattleLog(Lorsalio.Server.BattleLog battleLog)
        {
            Flags      = new Dictionary<FlagTypes, bool>();
            Stats      = new Dictionary<Stats, float>();
            Id         = battleLog.id;
            Log        = new BattleLogEntry(battleLog.log);
            LogHash    = battleLog.logHash;
            // The server's number is cast straight to the enum, so a value outside BattleTypes
            // converts without error and IsArena is then false.
            BattleType = (BattleTypes) battleLog.battleType;
            Report     = new BattleLogReport(battleLog.report, false);
            IsArena    = BattleType == BattleTypes.Arena;
            AttackerSquad = new Squad(battleLog.attacker);
            DefenderSquad = new Squad(battleLog.defender);
            MonoSingleton<SquadState>.Instance.Squads[AttackerSquad.SquadId] = AttackerSquad;
            MonoSingleton<SquadState>.Instance.Squads[DefenderSquad.SquadId] = DefenderSquad;
            // Both squads get the same place: a map position when the report says the battle came
            // from the map, otherwise the report's city entity; Report must be built before this
            // branch.
            if (Report.IsFromMap)
            {
                var mapLocation = new FloatCoord();
                mapLocation.x = Report.MapLocation.x;
                mapLocation.y = Report.MapLocation.y;

                AttackerSquad.MapLocation = new Vector2(mapLocation.x, mapLocation.y);
                DefenderSquad.MapLocation = new Vector2(mapLocation.x, mapLocation.y);
            }
            else
            {
                AttackerSquad.CityEntity = Report.CityEntity;
                DefenderSquad.CityEntity = Report.CityEntity;
            }

            Stats = battleLog.stat.ToDictionary();
            Flags = battleLog.flag.ToDictionary();
            Loot = new List<ResourceAmount>();

            foreach (var resource in battleLog.loot)
            {
                Loot.Add(new ResourceAmount(resource));
            }

            HTML     = battleLog.html;
            HTMLHost = battleLog.htmlHost;
        }

        public string        Id            { get; private set; }
        public Squad         AttackerSquad { get; private set; }
        public Squad         DefenderSquad { get; private set; }
        public string        LogHash       { get; private set; }
        public bool          IsArena       { get; private set; }
        public List<ResourceAmount> Loot          { get; private set; }
        public string        HTML          { get; private set; }
        public string        HTMLHost      { get; private set; }

        public DateTime GetTimeStamp()
        {
            return Report.TimeStamp.FromUnixTime();
        }
    }
}
