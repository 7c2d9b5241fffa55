/*
 * Serializes a BattleLogReport into protobuf wire format through protobuf-net's ProtoWriter, as
 * one part of the partial ServerSerializer type model. Write first rejects any runtime subtype,
 * then emits each set member as a field header followed by its value, in ascending field-number
 * order. Default values (null references, zero ints, false bools, and for some strings also the
 * empty string) are skipped, except fields 12 and 13, which are always written. Nested Coord and
 * OptionallyLocalisedString members go through other Write overloads of this class, each wrapped
 * in StartSubItem/EndSubItem on the same writer. Any retained extension data is appended after all
 * known fields.
 */
namespace Lorsalio
{
  public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Writes the fields of obj into the message the writer is currently positioned in; the caller
    /// supplies the writer and any enclosing sub-item framing, and all nested values share that
    /// writer.
    /// </summary>
    private static void Write(Lorsalio.Server.BattleLogReport obj, ProtoBuf.ProtoWriter writer)
    {
      // The check is for the exact runtime type, so an instance of a class derived from
      // BattleLogReport is rejected rather than written with only its base fields.
      if (obj.GetType() != typeof (Lorsalio.Server.BattleLogReport))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Lorsalio.Server.BattleLogReport), obj.GetType());
      string battleLogId = obj.battleLogId;
      // This string is skipped only when null: an empty battleLogId is still written as field 1
      // with a zero-length payload, so a reader can tell empty apart from unset.
      if (battleLogId != null)
      {
        // Fields 1 to 15 have a single-byte header, since (field << 3) | wire type stays below
        // 128; for example field 1 as length-delimited is (1 << 3) | 2 = 10.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(battleLogId, writer);
      }
      Lorsalio.Server.Coord mapLocation = obj.mapLocation;
      ProtoBuf.SubItemToken token1;
      if (mapLocation != null)
      {
        // Sub-messages use the length-delimited wire type, the same one strings use, because their
        // encoded bytes are framed by a length prefix.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        // The token returned here must be passed back to EndSubItem on the same writer after the
        // nested Write; the pair brackets the Coord's bytes so the writer can record their length.
        token1 = ProtoBuf.ProtoWriter.StartSubItem((object) mapLocation, writer);
        // Resolves to the Coord overload of Write, not a recursive call to this method, because
        // mapLocation is typed as Coord.
        Write(mapLocation, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
      // Enum-like values are held as int and sent as zigzag (SignedVariant), so a negative value
      // stays short; for example -1 encodes as 1 rather than as a ten-byte varint.
      int cityEntity = obj.cityEntity;
      if (cityEntity != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(cityEntity, writer);
      }
      string deploymentId = obj.deploymentId;
      // Unlike fields 1, 5, 6, 8, 9 and 11, this string is omitted when empty as well as when
      // null, so a reader sees an empty deploymentId the same as an unset one.
      if (deploymentId != null && deploymentId != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(deploymentId, writer);
      }
      string attackerPlayerId = obj.attackerPlayerId;
      if (attackerPlayerId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(attackerPlayerId, writer);
      }
      string attackerSquadId = obj.attackerSquadId;
      if (attackerSquadId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(attackerSquadId, writer);
      }
      string attackerName = obj.attackerName;
      // The attacker and defender names follow the same null-or-empty rule as deploymentId, while
      // the matching player and squad ids are skipped only when null.
      if (attackerName != null && attackerName != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(attackerName, writer);
      }
      string defenderPlayerId = obj.defenderPlayerId;
      if (defenderPlayerId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(defenderPlayerId, writer);
      }
      string defenderSquadId = obj.defenderSquadId;
      if (defenderSquadId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(defenderSquadId, writer);
      }
      string defenderName = obj.defenderName;
      if (defenderName != null && defenderName != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(defenderName, writer);
      }
      string victorId = obj.victorId;
      if (victorId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(victorId, writer);
      }
      int attackerCommanderImage = obj.attackerCommanderImage;
      // Fields 12 and 13 have no default check, so both image values always appear on the wire; a
      // zero costs two bytes, a header byte of (12 << 3) | 0 = 96 followed by a zero varint.
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(attackerCommanderImage, writer);
      int defenderCommanderImage = obj.defenderCommanderImage;
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(defenderCommanderImage, writer);
      int battleNumber = obj.battleNumber;
      // Fields 14 and 15 use plain Variant rather than zigzag, so small positive counts stay short
      // (300 encodes as the two bytes 0xAC 0x02), but a negative value would be sign-extended into
      // a ten-byte varint.
      if (battleNumber != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(battleNumber, writer);
      }
      int numBattlesThatHappened = obj.numBattlesThatHappened;
      if (numBattlesThatHappened != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(numBattlesThatHappened, writer);
      }
      int mapLocationTerrainType = obj.mapLocationTerrainType;
      if (mapLocationTerrainType != 0)
      {
        // From field 16 upward each header takes two bytes, since (17 << 3) | 0 = 136 no longer
        // fits in one varint byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapLocationTerrainType, writer);
      }
      int mapLocationEntityType = obj.mapLocationEntityType;
      if (mapLocationEntityType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapLocationEntityType, writer);
      }
      int mapLocationEntityLevel = obj.mapLocationEntityLevel;
      if (mapLocationEntityLevel != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapLocationEntityLevel, writer);
      }
      bool defenderEntrenched = obj.defenderEntrenched;
      // Each bool is written only when true, so false is represented by the field's absence and a
      // reader falls back to the default of false.
      if (defenderEntrenched)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderEntrenched, writer);
      }
      bool defenderSubjugated = obj.defenderSubjugated;
      if (defenderSubjugated)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderSubjugated, writer);
      }
      bool defenderProtected = obj.defenderProtected;
      if (defenderProtected)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderProtected, writer);
      }
      bool defenderAllied = obj.defenderAllied;
      if (defenderAllied)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderAllied, writer);
      }
      bool defenderConqueror = obj.defenderConqueror;
      if (defenderConqueror)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderConqueror, writer);
      }
      bool defenderMonstersDefeated = obj.defenderMonstersDefeated;
      if (defenderMonstersDefeated)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderMonstersDefeated, writer);
      }
      bool attackerExceedsCost = obj.attackerExceedsCost;
      if (attackerExceedsCost)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(attackerExceedsCost, writer);
      }
      // The local name is shorter than the member it reads, attackerReignInsufficient, which is
      // what field 27 carries.
      bool reignInsufficient = obj.attackerReignInsufficient;
      if (reignInsufficient)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(reignInsufficient, writer);
      }
      bool linkedLand = obj.linkedLand;
      if (linkedLand)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(linkedLand, writer);
      }
      bool nonTraversableLand = obj.nonTraversableLand;
      if (nonTraversableLand)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(nonTraversableLand, writer);
      }
      bool guardianAbsent = obj.guardianAbsent;
      if (guardianAbsent)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(guardianAbsent, writer);
      }
      bool unexpectedError = obj.unexpectedError;
      if (unexpectedError)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(unexpectedError, writer);
      }
      int battleObjectiveType = obj.battleObjectiveType;
      if (battleObjectiveType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(battleObjectiveType, writer);
      }
      // The local reads battleObjectiveDamaged; field 33 is independent of the damage values
      // written next, so the flag can be set while both are zero and vice versa.
      bool damaged = obj.battleObjectiveDamaged;
      if (damaged)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(damaged, writer);
      }
      // The objective HP values are int fields, written as plain Variant; zero is omitted.
      int damageReceived = obj.battleObjectiveDamageReceived;
      if (damageReceived != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(damageReceived, writer);
      }
      int remainingHP = obj.battleObjectiveRemainingHP;
      // Zero is treated as unset here as for every other int, so a remaining HP of exactly zero
      // produces no field 35 and must be read back as the default.
      if (remainingHP != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(remainingHP, writer);
      }
      int totalHP = obj.battleObjectiveTotalHP;
      if (totalHP != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalHP, writer);
      }
      int attackerHeroAvatarType = obj.attackerHeroAvatarType;
      if (attackerHeroAvatarType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(attackerHeroAvatarType, writer);
      }
      int defenderHeroAvatarType = obj.defenderHeroAvatarType;
      if (defenderHeroAvatarType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defenderHeroAvatarType, writer);
      }
      int attackerHeroStateType = obj.attackerHeroStateType;
      if (attackerHeroStateType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(attackerHeroStateType, writer);
      }
      int defenderHeroStateType = obj.defenderHeroStateType;
      if (defenderHeroStateType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defenderHeroStateType, writer);
      }
      string attackerAllianceName = obj.attackerAllianceName;
      // Both alliance names are dropped when null or empty, which makes an empty name and a
      // missing name indistinguishable after a round trip.
      if (attackerAllianceName != null && attackerAllianceName != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(attackerAllianceName, writer);
      }
      string defenderAllianceName = obj.defenderAllianceName;
      if (defenderAllianceName != null && defenderAllianceName != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(defenderAllianceName, writer);
      }
      bool defenderNPC = obj.defenderNPC;
      if (defenderNPC)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderNPC, writer);
      }
      bool darkShrineOwned = obj.darkShrineOwned;
      if (darkShrineOwned)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(darkShrineOwned, writer);
      }
      int battleType = obj.battleType;
      if (battleType != 0)
      {
        // battleType and the battle terrain type use zigzag encoding like the other type fields,
        // so a negative value still encodes in one or two bytes, while zero is skipped.
        ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(battleType, writer);
      }
      int mapLocationBattleTerrainType = obj.mapLocationBattleTerrainType;
      if (mapLocationBattleTerrainType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapLocationBattleTerrainType, writer);
      }
      Lorsalio.Server.OptionallyLocalisedString title = obj.title;
      if (title != null)
      {
        // The title is a nested message rather than a plain string, so it is framed with a
        // sub-item token just as the Coord members are.
        ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem((object) title, writer);
        // Resolves to the OptionallyLocalisedString overload of Write, and the same overload
        // handles subTitle below.
        Write(title, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
      }
      int titleColourType = obj.titleColourType;
      // The colour is written independently of whether title was present, so field 48 can appear
      // without field 47.
      if (titleColourType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(titleColourType, writer);
      }
      Lorsalio.Server.OptionallyLocalisedString subTitle = obj.subTitle;
      if (subTitle != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem((object) subTitle, writer);
        // token3 is separate from token2 because each StartSubItem must be closed by its own
        // matching EndSubItem.
        Write(subTitle, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
      }
      int subTitleColourType = obj.subTitleColourType;
      if (subTitleColourType != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(subTitleColourType, writer);
      }
      bool defenderVassal = obj.defenderVassal;
      if (defenderVassal)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(defenderVassal, writer);
      }
      bool attackersPerspective = obj.attackersPerspective;
      if (attackersPerspective)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, writer);
        // Written only when true, so a report seen from the other side of the battle simply has no
        // field 52.
        ProtoBuf.ProtoWriter.WriteBoolean(attackersPerspective, writer);
      }
      bool expectedError = obj.expectedError;
      if (expectedError)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(expectedError, writer);
      }
      Lorsalio.Server.Coord mapStartLocation = obj.mapStartLocation;
      // mapStartLocation gets its own Coord sub-message, separate from mapLocation in field 2, and
      // is skipped entirely when null.
      if (mapStartLocation != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem((object) mapStartLocation, writer);
        Write(mapStartLocation, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
      }
      // Appends whatever extension data obj holds, typically unknown fields kept from an earlier
      // read, after every known field so those fields survive a round trip; it must stay last so
      // known fields are not interleaved with it.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
}
