using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Lorsalio {
#if !NO_RUNTIME
    public sealed partial class ServerSerializer : TypeModel {

        private static void Write(Squad squad, ProtoWriter writer) {
            if (squad.GetType() != typeof(Squad)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Squad), squad.GetType());
            }
            {
                string squadId = squad.squadId;
                if (squadId != null) {
                    if (squadId != "") {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        ProtoWriter.WriteString(squadId, writer);
                    }
                }
            }
            {
                List<SquadSlot> cards = squad.cards;
                if (cards != null) {
                    foreach (SquadSlot slot in cards) {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(slot, writer);
                        Write(slot, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                Task task = squad.task;
                if (task != null) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(task, writer);
                    Write(task, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                FloatCoord location = squad.location;
                if (location != null) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(location, writer);
                    Write(location, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                string baseId = squad.baseId;
                if (baseId != null) {
                    if (baseId != "") {
                        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                        ProtoWriter.WriteString(baseId, writer);
                    }
                }
            }
            {
                int state = squad.state;
                if (state != 0) {
                    ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(state, writer);
                }
            }
            {
                string playerId = squad.playerId;
                if (playerId != null) {
                    if (playerId != "") {
                        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                        ProtoWriter.WriteString(playerId, writer);
                    }
                }
            }
            {
                int squadIndex = squad.squadIndex;
                if (squadIndex != -1) {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(squadIndex, writer);
                }
            }
            {
                string name = squad.name;
                if (name != null) {
                    if (name != "") {
                        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                        ProtoWriter.WriteString(name, writer);
                    }
                }
            }
            {
                bool isInArena = squad.isInArena;
                if (isInArena) {
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(isInArena, writer);
                }
            }
            {
                bool isSpecialArenaSquad = squad.isSpecialArenaSquad;
                if (isSpecialArenaSquad) {
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(isSpecialArenaSquad, writer);
                }
            }
            {
                string stationedBaseId = squad.stationedBaseId;
                if (stationedBaseId != null) {
                    if (stationedBaseId != "") {
                        ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                        ProtoWriter.WriteString(stationedBaseId, writer);
                    }
                }
            }
            {
                int stationedBaseType = squad.stationedBaseType;
                if (stationedBaseType != 0) {
                    ProtoWriter.WriteFieldHeader(13, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(stationedBaseType, writer);
                }
            }
            ProtoWriter.AppendExtensionData(squad, writer);
        }

        private static Squad Read(Squad squad, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    squad.squadId = value;
                                }
                            }
                        }
                        continue;
                    case 2: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            List<SquadSlot> cards = squad.cards;
                            if (cards == null) {
                                cards = new List<SquadSlot>();
                            }
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<SquadSlot> target = cards;
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    SquadSlot slot = Read(default(SquadSlot), reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    target.Add(slot);
                                }
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 3: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            Task task = squad.task;
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                Task result = Read(task, reader);
                                ProtoReader.EndSubItem(token, reader);
                                task = result;
                            }
                            if (task != null) {
                                squad.task = task;
                            }
                        }
                        continue;
                    case 4: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            FloatCoord location = squad.location;
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                FloatCoord result = Read(location, reader);
                                ProtoReader.EndSubItem(token, reader);
                                location = result;
                            }
                            if (location != null) {
                                squad.location = location;
                            }
                        }
                        continue;
                    case 5: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    squad.baseId = value;
                                }
                            }
                        }
                        continue;
                    case 6: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            reader.Hint(WireType.SignedVariant);
                            int value = reader.ReadInt32();
                            squad.state = value;
                        }
                        continue;
                    case 7: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    squad.playerId = value;
                                }
                            }
                        }
                        continue;
                    case 8: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            int value = reader.ReadInt32();
                            squad.squadIndex = value;
                        }
                        continue;
                    case 9: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    squad.name = value;
                                }
                            }
                        }
                        continue;
                    case 10: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            bool value = reader.ReadBoolean();
                            squad.isInArena = value;
                        }
                        continue;
                    case 11: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            bool value = reader.ReadBoolean();
                            squad.isSpecialArenaSquad = value;
                        }
                        continue;
                    case 12: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    squad.stationedBaseId = value;
                                }
                            }
                        }
                        continue;
                    case 13: {
                            if (squad == null) {
                                Squad created = new Squad();
                                ProtoReader.NoteObject(created, reader);
                                squad = created;
                            }
                            reader.Hint(WireType.SignedVariant);
                            int value = reader.ReadInt32();
                            squad.stationedBaseType = value;
                        }
                        continue;
                }
                if (squad == null) {
                    Squad created = new Squad();
                    ProtoReader.NoteObject(created, reader);
                    squad = created;
                }
                reader.AppendExtensionData(squad);
            }
            if (squad == null) {
                Squad created = new Squad();
                ProtoReader.NoteObject(created, reader);
                squad = created;
            }
            return squad;
        }

        private static void Write(SquadCancelAction action, ProtoWriter writer) {
            if (action.GetType() != typeof(SquadCancelAction)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadCancelAction), action.GetType());
            }
            {
                string squadId = action.squadId;
                if (squadId != null) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(squadId, writer);
                }
            }
            ProtoWriter.AppendExtensionData(action, writer);
        }

        private static SquadCancelAction Read(SquadCancelAction action, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (action == null) {
                                SquadCancelAction created = new SquadCancelAction();
                                ProtoReader.NoteObject(created, reader);
                                action = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    action.squadId = value;
                                }
                            }
                        }
                        continue;
                }
                if (action == null) {
                    SquadCancelAction created = new SquadCancelAction();
                    ProtoReader.NoteObject(created, reader);
                    action = created;
                }
                reader.AppendExtensionData(action);
            }
            if (action == null) {
                SquadCancelAction created = new SquadCancelAction();
                ProtoReader.NoteObject(created, reader);
                action = created;
            }
            return action;
        }

        private static void Write(SquadConfiguration configuration, ProtoWriter writer) {
            if (configuration.GetType() != typeof(SquadConfiguration)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadConfiguration), configuration.GetType());
            }
            {
                string squadId = configuration.squadId;
                if (squadId != null) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(squadId, writer);
                }
            }
            {
                List<SquadSlot> cards = configuration.cards;
                if (cards != null) {
                    foreach (SquadSlot slot in cards) {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(slot, writer);
                        Write(slot, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                string name = configuration.name;
                if (name != null) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            ProtoWriter.AppendExtensionData(configuration, writer);
        }

        private static SquadConfiguration Read(SquadConfiguration configuration, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (configuration == null) {
                                SquadConfiguration created = new SquadConfiguration();
                                ProtoReader.NoteObject(created, reader);
                                configuration = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    configuration.squadId = value;
                                }
                            }
                        }
                        continue;
                    case 2: {
                            if (configuration == null) {
                                SquadConfiguration created = new SquadConfiguration();
                                ProtoReader.NoteObject(created, reader);
                                configuration = created;
                            }
                            List<SquadSlot> cards = configuration.cards;
                            if (cards == null) {
                                cards = new List<SquadSlot>();
                            }
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<SquadSlot> target = cards;
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    SquadSlot slot = Read(default(SquadSlot), reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    target.Add(slot);
                                }
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 3: {
                            if (configuration == null) {
                                SquadConfiguration created = new SquadConfiguration();
                                ProtoReader.NoteObject(created, reader);
                                configuration = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    configuration.name = value;
                                }
                            }
                        }
                        continue;
                }
                if (configuration == null) {
                    SquadConfiguration created = new SquadConfiguration();
                    ProtoReader.NoteObject(created, reader);
                    configuration = created;
                }
                reader.AppendExtensionData(configuration);
            }
            if (configuration == null) {
                SquadConfiguration created = new SquadConfiguration();
                ProtoReader.NoteObject(created, reader);
                configuration = created;
            }
            return configuration;
        }

        private static void Write(SquadGrid grid, ProtoWriter writer) {
            if (grid.GetType() != typeof(SquadGrid)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadGrid), grid.GetType());
            }
            {
                int type = grid.type;
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
            {
                bool value = grid.value;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
            ProtoWriter.AppendExtensionData(grid, writer);
        }

        private static SquadGrid Read(SquadGrid grid, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (grid == null) {
                                SquadGrid created = new SquadGrid();
                                ProtoReader.NoteObject(created, reader);
                                grid = created;
                            }
                            reader.Hint(WireType.SignedVariant);
                            int value = reader.ReadInt32();
                            grid.type = value;
                        }
                        continue;
                    case 2: {
                            if (grid == null) {
                                SquadGrid created = new SquadGrid();
                                ProtoReader.NoteObject(created, reader);
                                grid = created;
                            }
                            bool value = reader.ReadBoolean();
                            grid.value = value;
                        }
                        continue;
                }
                if (grid == null) {
                    SquadGrid created = new SquadGrid();
                    ProtoReader.NoteObject(created, reader);
                    grid = created;
                }
                reader.AppendExtensionData(grid);
            }
            if (grid == null) {
                SquadGrid created = new SquadGrid();
                ProtoReader.NoteObject(created, reader);
                grid = created;
            }
            return grid;
        }

        private static void Write(SquadMovement movement, ProtoWriter writer) {
            if (movement.GetType() != typeof(SquadMovement)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadMovement), movement.GetType());
            }
            {
                string id = movement.id;
                if (id != null) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(id, writer);
                }
            }
            {
                string playerId = movement.playerId;
                if (playerId != null) {
                    if (playerId != "") {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        ProtoWriter.WriteString(playerId, writer);
                    }
                }
            }
            {
                string allianceId = movement.allianceId;
                if (allianceId != null) {
                    if (allianceId != "") {
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        ProtoWriter.WriteString(allianceId, writer);
                    }
                }
            }
            {
                string defenderId = movement.defenderId;
                if (defenderId != null) {
                    if (defenderId != "") {
                        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                        ProtoWriter.WriteString(defenderId, writer);
                    }
                }
            }
            {
                Task task = movement.task;
                if (task != null) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(task, writer);
                    Write(task, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                bool revealed = movement.revealed;
                if (revealed) {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(revealed, writer);
                }
            }
            {
                SquadMovementTile attackingTile = movement.attackingTile;
                if (attackingTile != null) {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(attackingTile, writer);
                    Write(attackingTile, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                SquadMovementTile defendingTile = movement.defendingTile;
                if (defendingTile != null) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(defendingTile, writer);
                    Write(defendingTile, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                int commander = movement.commander;
                if (commander != 0) {
                    ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(commander, writer);
                }
            }
            ProtoWriter.AppendExtensionData(movement, writer);
        }

        private static SquadMovement Read(SquadMovement movement, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    movement.id = value;
                                }
                            }
                        }
                        continue;
                    case 2: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    movement.playerId = value;
                                }
                            }
                        }
                        continue;
                    case 3: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    movement.allianceId = value;
                                }
                            }
                        }
                        continue;
                    case 4: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            {
                                string value = reader.ReadString();
                                if (value != null) {
                                    movement.defenderId = value;
                                }
                            }
                        }
                        continue;
                    case 5: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            Task task = movement.task;
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                Task result = Read(task, reader);
                                ProtoReader.EndSubItem(token, reader);
                                task = result;
                            }
                            if (task != null) {
                                movement.task = task;
                            }
                        }
                        continue;
                    case 6: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            bool value = reader.ReadBoolean();
                            movement.revealed = value;
                        }
                        continue;
                    case 7: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            SquadMovementTile attackingTile = movement.attackingTile;
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                SquadMovementTile result = Read(attackingTile, reader);
                                ProtoReader.EndSubItem(token, reader);
                                attackingTile = result;
                            }
                            if (attackingTile != null) {
                                movement.attackingTile = attackingTile;
                            }
                        }
                        continue;
                    case 8: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            SquadMovementTile defendingTile = movement.defendingTile;
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                SquadMovementTile result = Read(defendingTile, reader);
                                ProtoReader.EndSubItem(token, reader);
                                defendingTile = result;
                            }
                            if (defendingTile != null) {
                                movement.defendingTile = defendingTile;
                            }
                        }
                        continue;
                    case 9: {
                            if (movement == null) {
                                SquadMovement created = new SquadMovement();
                                ProtoReader.NoteObject(created, reader);
                                movement = created;
                            }
                            reader.Hint(WireType.SignedVariant);
                            int value = reader.ReadInt32();
                            movement.commander = value;
                        }
                        continue;
                }
                if (movement == null) {
                    SquadMovement created = new SquadMovement();
                    ProtoReader.NoteObject(created, reader);
                    movement = created;
                }
                reader.AppendExtensionData(movement);
            }
            if (movement == null) {
                SquadMovement created = new SquadMovement();
                ProtoReader.NoteObject(created, reader);
                movement = created;
            }
            return movement;
        }

        private static void Write(SquadMovements movements, ProtoWriter writer) {
            if (movements.GetType() != typeof(SquadMovements)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadMovements), movements.GetType());
            }
            {
                List<SquadMovement> list = movements.movements;
                if (list != null) {
                    foreach (SquadMovement movement in list) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(movement, writer);
                        Write(movement, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(movements, writer);
        }

        private static SquadMovements Read(SquadMovements movements, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if (movements == null) {
                                SquadMovements created = new SquadMovements();
                                ProtoReader.NoteObject(created, reader);
                                movements = created;
                            }
                            List<SquadMovement> list = movements.movements;
                            if (list == null) {
                                list = new List<SquadMovement>();
                            }
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<SquadMovement> target = list;
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    SquadMovement movement = Read(default(SquadMovement), reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    target.Add(movement);
                                }
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                }
                if (movements == null) {
                    SquadMovements created = new SquadMovements();
                    ProtoReader.NoteObject(created, reader);
                    movements = created;
                }
                reader.AppendExtensionData(movements);
            }
            if (movements == null) {
                SquadMovements created = new SquadMovements();
                ProtoReader.NoteObject(created, reader);
                movements = created;
            }
            return movements;
        }

        private static void Write(SquadMovementTile tile, ProtoWriter writer) {
            if (tile.GetType() != typeof(SquadMovementTile)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SquadMovementTile), tile.GetType());
            }
            {
                int terrainType = tile.mapLocationTerrainType;
                if (terrainType != 0) {
                    ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(terrainType, writer);
                }
            }
            {
                int entityType = tile.mapLocationEntityType;
                if (entityType != 0) {
                    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(entityType, writer);
                }
            }
            {
                int entityLevel = tile.mapLocationEntityLevel;
                if (entityLevel != 0) {
                    ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(entityLevel, writer);
                }
            }
            ProtoWriter.AppendExtensionData(tile, writer);
        }
    }

#endif
}
