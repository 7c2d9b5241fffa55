/*
 * Keeps the most recent battle logs sent by the server, keyed by log id in insertion order, and
 * asks for logs in the player's current language. Incoming logs arrive through OnBattleLog while
 * the component is enabled.
 */
using System;
using System.Collections.Specialized;
using Lorsalio.Localisation;
using Lorsalio.Websocket;
using Lorsalio.Server;

namespace MileRa
{
    public class BattleLogState : ServerStateBase<BattleLogState>
    {
        public static event Action<BattleLog> _onUpdateBattleLogState = (BattleLog a) => { };
        public OrderedDictionary BattleLogs = new OrderedDictionary();
        private const int MaxLogsToStore = 10;

        void OnEnable()
        {
            GameServer4X._onBattleLog += OnBattleLog;
        }

        void OnDisable()
        {
            GameServer4X._onBattleLog -= OnBattleLog;
        }

        protected override void ResetState()
        {
            BattleLogs.Clear();
        }

        public void RequestBattleLog(string id)
        {
            Status = GameServer4X.Status.Requesting;
            Languages currentLanguage = Language.GetLanguage();
            // The language enum is sent as its integer value.
            GameServer4X.Send(new Lorsalio.Server.RequestBattleLog { battleLogId = id, language = (int)currentLanguage },
                (messageId, status) =>
            {
                Status = GameServer4X.Status.Idle;
            }
            , true);
        }

        public void OnBattleLog(Lorsalio.Server.BattleLog serverLog)
        {
            BattleLog battleLog = new BattleLog(serverLog);            
            // On OrderedDictionary, assigning to an existing key replaces the value in its
            // original position. A refreshed log keeps its place and can still be the next one
            // evicted.
            BattleLogs[serverLog.id] = battleLog;
            if (BattleLogs.Count > MaxLogsToStore)
            {
                // Index 0 is the oldest insertion. Only one entry is added per call, so one
                // removal keeps the count at MaxLogsToStore. For example, an eleventh distinct id
                // brings the count to 11, and removing index 0 leaves 10.
                BattleLogs.RemoveAt(0);
            }
            battleLog.NetworkUpdateReceived();
            _onUpdateBattleLogState(battleLog);
        }
    }
}
