/*
 * Converts several server data types to and from the protobuf wire format, with unrolled per-field
 * code inside a partial ServerSerializer type model. Each Write first checks the exact runtime
 * type, then emits fields in ascending field-number order and skips some default values. Nested
 * objects and list entries go out as length-prefixed sub-items through the matching Write
 * overload, and stored unknown-field data is appended at the end. Each Read loops over field
 * headers until the reader returns 0, creates its object lazily on the first field, dispatches on
 * the field number and keeps unknown numbers as extension data, so they are written out again
 * later. Every StartSubItem is paired with an EndSubItem on the same token before the next field
 * is read or written, and overloads are picked by the static type of the argument.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
  public sealed partial class ServerSerializer : TypeModel
  {
    /// <summary>
    /// Fills a MonsterDefinition from the reader's current message. A non-null instance is updated
    /// in place, and null makes the method create one. Field 1 is read as a plain varint, fields 3
    /// and 4 likewise, fields 2, 5 and 6 are lists of nested messages, and fields 7 and 8 are
    /// integer lists that may arrive packed or unpacked. The result is never null, even for an
    /// empty message.
    /// </summary>
    private static global::Lorsalio.Server.MonsterDefinition Read(global::Lorsalio.Server.MonsterDefinition instance, ProtoReader source)
    {
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop. Fields may arrive in any order, and a repeated scalar field is simply
      // assigned again, so the last value read wins.
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            // The object is created only when the first field arrives, so an instance passed in by
            // the caller is kept and updated. NoteObject registers the new object with the reader
            // before any nested read runs.
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Field 1 is a plain varint, so the hint must not be zigzag. Zigzag maps 1 to -1,
            // so with it a stored -1 would come back as another number.
            source.Hint(WireType.Variant);
            instance.uniqueId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Repeated nested messages are appended to the instance's existing list, or to a new
            // local list when that field is null, so any entries already present are kept ahead of
            // the decoded ones.
            List<global::Lorsalio.Server.Label> label = instance.label;
            if (label == null)
              label = new List<global::Lorsalio.Server.Label>();
            // The current field number is saved so the do-while below can tell whether the next
            // header continues the same repeated field.
            int field2 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Label> labelList = label;
              // StartSubItem limits the reader to this entry's length prefix. Passing null to Read
              // makes each entry a fresh Label, and EndSubItem checks that the entry was consumed
              // exactly before the outer stream goes on.
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Label instance1 = Read((global::Lorsalio.Server.Label) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              labelList.Add(instance1);
            }
            while (source.TryReadFieldHeader(field2));
            continue;
          case 3:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            source.Hint(WireType.Variant);
            // Like field 1, rarity is decoded as a plain varint, not zigzag, so the encoder must
            // use the same form for negative values to come back unchanged.
            instance.rarity = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            source.Hint(WireType.Variant);
            instance.type = source.ReadInt32();
            continue;
          case 5:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Same repeated-sub-message pattern as field 2, with each Stat decoded by its own Read
            // overload inside its own length-prefixed block.
            List<global::Lorsalio.Server.Stat> stat = instance.stat;
            if (stat == null)
              stat = new List<global::Lorsalio.Server.Stat>();
            int field5 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Stat> statList = stat;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Stat instance2 = Read((global::Lorsalio.Server.Stat) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              statList.Add(instance2);
            }
            while (source.TryReadFieldHeader(field5));
            continue;
          case 6:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Same repeated pattern for Image entries. Each element is read from null, so it never
            // reuses an existing object.
            List<global::Lorsalio.Server.Image> image = instance.image;
            if (image == null)
              image = new List<global::Lorsalio.Server.Image>();
            int field6 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Image> imageList = image;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Image instance3 = Read((global::Lorsalio.Server.Image) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              imageList.Add(instance3);
            }
            while (source.TryReadFieldHeader(field6));
            continue;
          case 7:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Field 7 carries plain integers rather than messages, so both protobuf list encodings
            // are accepted: one header per value, or a single length-delimited block of packed
            // values.
            List<int> skill = instance.skill;
            if (skill == null)
              skill = new List<int>();
            // Any wire type other than String means the unpacked form. Each value has its own
            // header, and the do-while keeps reading while the following header is still field 7.
            if (source.WireType != WireType.String)
            {
              int field7 = source.FieldNumber;
              do
              {
                List<int> intList = skill;
                source.Hint(WireType.Variant);
                int num = source.ReadInt32();
                intList.Add(num);
              }
              while (source.TryReadFieldHeader(field7));
              continue;
            }
            // Packed form: plain varints are read until the block's declared length is used up. An
            // empty block adds no elements.
            SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
            // HasSubValue reports whether unread bytes remain in the packed block. For a 3-byte
            // block holding 1, 2 and 3, three values are added and the loop stops.
            while (ProtoReader.HasSubValue(WireType.Variant, source))
            {
              List<int> intList = skill;
              source.Hint(WireType.Variant);
              int num = source.ReadInt32();
              intList.Add(num);
            }
            ProtoReader.EndSubItem(subItemToken1, source);
            continue;
          case 8:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            List<int> skillUnlock = instance.skillUnlock;
            if (skillUnlock == null)
              skillUnlock = new List<int>();
            // skillUnlock follows exactly the same two-form rule as skill on field 8, so a sender
            // may pack one list and not the other.
            if (source.WireType != WireType.String)
            {
              int field8 = source.FieldNumber;
              do
              {
                List<int> intList = skillUnlock;
                source.Hint(WireType.Variant);
                int num = source.ReadInt32();
                intList.Add(num);
              }
              while (source.TryReadFieldHeader(field8));
              continue;
            }
            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source))
            {
              List<int> intList = skillUnlock;
              source.Hint(WireType.Variant);
              int num = source.ReadInt32();
              intList.Add(num);
            }
            ProtoReader.EndSubItem(subItemToken2, source);
            continue;
          default:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterDefinition) obj;
            }
            // Field numbers not handled above are kept on the instance as extension data instead
            // of being dropped, so a Write of the same object can emit them again.
            source.AppendExtensionData(instance);
            continue;
        }
      // A message with no fields never enters the switch, so the object is created here and an
      // empty payload yields a default MonsterDefinition, not null.
      if (instance == null)
      {
        object obj;
        ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterDefinition(), source);
        instance = (global::Lorsalio.Server.MonsterDefinition) obj;
      }
      return instance;
    }
    /// <summary>
    /// Encodes a MonsterTypeDefinition in field order 1 to 9. monsterType and isRace are always
    /// written, the lists are written entry by entry, and isActive and raceIndex are left out when
    /// they hold their default value.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MonsterTypeDefinition instance, ProtoWriter dest)
    {
      Type subType;
      // Only the exact type is accepted. A derived instance throws here instead of being written
      // with fields this method does not know about.
      if ((subType = instance.GetType()) != typeof (global::Lorsalio.Server.MonsterTypeDefinition))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MonsterTypeDefinition), subType);
      int monsterType = instance.monsterType;
      // monsterType uses zigzag encoding, so small negative numbers stay short. -2 becomes 3 and
      // takes one byte, while a plain varint would sign-extend it to ten bytes. The value is
      // written even when it is 0.
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(monsterType, dest);
      List<global::Lorsalio.Server.Image> image = instance.image;
      if (image != null)
      {
        // The enumerator loop with Dispose in finally is the expanded form of a foreach over the
        // list. A null list writes nothing, and an empty list also writes nothing.
        List<global::Lorsalio.Server.Image>.Enumerator enumerator = image.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.Image current = enumerator.Current;
            // Each entry gets its own field-2 header with the length-delimited wire type, so a
            // list of three images produces three separate field-2 records.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem opens a length-prefixed block for the nested message, and EndSubItem
            // closes it and fixes its length after the recursive Write has emitted the body.
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      List<global::Lorsalio.Server.Label> label = instance.label;
      if (label != null)
      {
        List<global::Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.Label current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      List<global::Lorsalio.Server.Stat> stat = instance.stat;
      if (stat != null)
      {
        List<global::Lorsalio.Server.Stat>.Enumerator enumerator = stat.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.Stat current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      List<global::Lorsalio.Server.ResourceAmount> cost = instance.cost;
      if (cost != null)
      {
        List<global::Lorsalio.Server.ResourceAmount>.Enumerator enumerator = cost.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.ResourceAmount current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      bool isActive = instance.isActive;
      // isActive is written only when true. A false value produces no bytes, and a reader then
      // keeps whatever value the object already had.
      if (isActive)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isActive, dest);
      }
      List<global::Lorsalio.Server.Prerequisite> prerequisites = instance.prerequisites;
      if (prerequisites != null)
      {
        List<global::Lorsalio.Server.Prerequisite>.Enumerator enumerator = prerequisites.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.Prerequisite current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      bool isRace = instance.isRace;
      // isRace is always written, so it appears on the wire even when false, unlike isActive
      // above.
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(isRace, dest);
      int raceIndex = instance.raceIndex;
      // raceIndex is left out when 0. When present it is a plain varint, which matches the
      // reader's ReadInt32 call without a zigzag hint.
      if (raceIndex != 0)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(raceIndex, dest);
      }
      // Unknown fields captured by an earlier Read are appended after all known fields, so they
      // survive a read-then-write round trip.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a MonsterTypeDefinition with the same field numbers and encodings that the Write
    /// above uses. Nested lists are read with the repeated sub-message pattern, and an empty
    /// message still returns a new object.
    /// </summary>
    private static global::Lorsalio.Server.MonsterTypeDefinition Read(global::Lorsalio.Server.MonsterTypeDefinition instance, ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            // The zigzag hint must match the SignedVariant header used by Write. Without it, a
            // stored -1, sent as 1, would decode as 1.
            source.Hint(WireType.SignedVariant);
            instance.monsterType = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            List<global::Lorsalio.Server.Image> image = instance.image;
            if (image == null)
              image = new List<global::Lorsalio.Server.Image>();
            int field2 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Image> imageList = image;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Image instance1 = Read((global::Lorsalio.Server.Image) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              imageList.Add(instance1);
            }
            while (source.TryReadFieldHeader(field2));
            continue;
          case 3:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            List<global::Lorsalio.Server.Label> label = instance.label;
            if (label == null)
              label = new List<global::Lorsalio.Server.Label>();
            int field3 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Label> labelList = label;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Label instance2 = Read((global::Lorsalio.Server.Label) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              labelList.Add(instance2);
            }
            while (source.TryReadFieldHeader(field3));
            continue;
          case 4:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            List<global::Lorsalio.Server.Stat> stat = instance.stat;
            if (stat == null)
              stat = new List<global::Lorsalio.Server.Stat>();
            int field4 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Stat> statList = stat;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Stat instance3 = Read((global::Lorsalio.Server.Stat) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              statList.Add(instance3);
            }
            while (source.TryReadFieldHeader(field4));
            continue;
          case 5:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            // Cost entries are ResourceAmount sub-messages. Like the other lists, they are
            // appended to the existing list or to a new one when the field is null.
            List<global::Lorsalio.Server.ResourceAmount> cost = instance.cost;
            if (cost == null)
              cost = new List<global::Lorsalio.Server.ResourceAmount>();
            int field5 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.ResourceAmount> amountList = cost;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.ResourceAmount instance4 = Read((global::Lorsalio.Server.ResourceAmount) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              amountList.Add(instance4);
            }
            while (source.TryReadFieldHeader(field5));
            continue;
          case 6:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            // isActive is present only when the writer saw true. An absent field leaves the
            // instance's current value in place.
            bool isActive = source.ReadBoolean();
            instance.isActive = isActive;
            continue;
          case 7:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            List<global::Lorsalio.Server.Prerequisite> prerequisites = instance.prerequisites;
            if (prerequisites == null)
              prerequisites = new List<global::Lorsalio.Server.Prerequisite>();
            int field6 = source.FieldNumber;
            do
            {
              List<global::Lorsalio.Server.Prerequisite> prerequisiteList = prerequisites;
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Lorsalio.Server.Prerequisite instance5 = Read((global::Lorsalio.Server.Prerequisite) null, source);
              ProtoReader.EndSubItem(subItemToken, source);
              prerequisiteList.Add(instance5);
            }
            while (source.TryReadFieldHeader(field6));
            continue;
          case 8:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            bool isRace = source.ReadBoolean();
            instance.isRace = isRace;
            continue;
          case 9:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            // No hint is given here, so raceIndex is decoded as a plain varint, which is the form
            // Write uses for field 9.
            int num = source.ReadInt32();
            instance.raceIndex = num;
            continue;
          default:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
              instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
            }
            // Any field number above 9, or not listed, goes to the extension-data store on the
            // instance.
            source.AppendExtensionData(instance);
            continue;
        }
      if (instance == null)
      {
        object obj;
        ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonsterTypeDefinition(), source);
        instance = (global::Lorsalio.Server.MonsterTypeDefinition) obj;
      }
      return instance;
    }
    /// <summary>
    /// Writes the records list as repeated field 1, one length-prefixed DonationRecord per entry. A
    /// null or empty list produces only the appended extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MonumentDonationRecordsResult instance, ProtoWriter dest)
    {
      Type subType;
      if ((subType = instance.GetType()) != typeof (global::Lorsalio.Server.MonumentDonationRecordsResult))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MonumentDonationRecordsResult), subType);
      List<global::Lorsalio.Server.DonationRecord> records = instance.records;
      if (records != null)
      {
        List<global::Lorsalio.Server.DonationRecord>.Enumerator enumerator = records.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.DonationRecord current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the records list from repeated field 1. Every other field number is kept as extension
    /// data, and the returned object is never null.
    /// </summary>
    private static global::Lorsalio.Server.MonumentDonationRecordsResult Read(
      global::Lorsalio.Server.MonumentDonationRecordsResult instance,
      ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        // With only one known field, an if/else replaces the switch. Any field number other than 1
        // takes the extension-data path.
        if (fieldNumber != 1)
        {
          if (instance == null)
          {
            object obj;
            ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentDonationRecordsResult(), source);
            instance = (global::Lorsalio.Server.MonumentDonationRecordsResult) obj;
          }
          source.AppendExtensionData(instance);
        }
        else
        {
          if (instance == null)
          {
            object obj;
            ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentDonationRecordsResult(), source);
            instance = (global::Lorsalio.Server.MonumentDonationRecordsResult) obj;
          }
          List<global::Lorsalio.Server.DonationRecord> records = instance.records;
          if (records == null)
            records = new List<global::Lorsalio.Server.DonationRecord>();
          // The saved field number lets consecutive field-1 headers be read in one pass. Records
          // that arrive later, after other fields, are appended on a later pass through this
          // branch.
          int field = source.FieldNumber;
          do
          {
            List<global::Lorsalio.Server.DonationRecord> recordList = records;
            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
            global::Lorsalio.Server.DonationRecord instance1 = Read((global::Lorsalio.Server.DonationRecord) null, source);
            ProtoReader.EndSubItem(subItemToken, source);
            recordList.Add(instance1);
          }
          while (source.TryReadFieldHeader(field));
        }
      }
      if (instance == null)
      {
        object obj;
        ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentDonationRecordsResult(), source);
        instance = (global::Lorsalio.Server.MonumentDonationRecordsResult) obj;
      }
      return instance;
    }
    /// <summary>
    /// Encodes a MonumentTeleport. teleporting is always written, and the location, times, teleport
    /// type and player id are each left out when null, 0 or empty.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MonumentTeleport instance, ProtoWriter dest)
    {
      Type subType;
      if ((subType = instance.GetType()) != typeof (global::Lorsalio.Server.MonumentTeleport))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MonumentTeleport), subType);
      bool teleporting = instance.teleporting;
      // teleporting is written even when false, so the field is always on the wire.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(teleporting, dest);
      global::Lorsalio.Server.Coord teleportingToLocation = instance.teleportingToLocation;
      // A null location writes no field 2 at all. A present Coord is nested as its own
      // length-prefixed message.
      if (teleportingToLocation != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) teleportingToLocation, dest);
        Write(teleportingToLocation, dest);
        ProtoWriter.EndSubItem(subItemToken, dest);
      }
      long preparationStartTime = instance.preparationStartTime;
      // Each of the three 64-bit times is written only when it is not zero. A time of 0 cannot be
      // told apart from a missing field when read back.
      if (preparationStartTime != 0L)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(preparationStartTime, dest);
      }
      long preparationEndTime = instance.preparationEndTime;
      if (preparationEndTime != 0L)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(preparationEndTime, dest);
      }
      long cooldownEndTime = instance.cooldownEndTime;
      if (cooldownEndTime != 0L)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt64(cooldownEndTime, dest);
      }
      int teleportType = instance.teleportType;
      if (teleportType != 0)
      {
        // teleportType uses zigzag encoding, so the reader must use the SignedVariant hint, which
        // it does in case 6.
        ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(teleportType, dest);
      }
      string initiatingPlayerId = instance.initiatingPlayerId;
      // Both null and the empty string skip field 7, so a reader cannot tell them apart and keeps
      // the instance's existing id.
      if (initiatingPlayerId != null && !(initiatingPlayerId == ""))
      {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        ProtoWriter.WriteString(initiatingPlayerId, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a MonumentTeleport, updating the given instance or creating one when the first field
    /// arrives. Field 2 merges into any Coord the instance already holds.
    /// </summary>
    private static global::Lorsalio.Server.MonumentTeleport Read(
      global::Lorsalio.Server.MonumentTeleport instance,
      ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            bool flag = source.ReadBoolean();
            instance.teleporting = flag;
            continue;
          case 2:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            // The existing Coord is passed to its Read overload, so fields in the incoming
            // sub-message update it in place instead of replacing it whole.
            global::Lorsalio.Server.Coord teleportingToLocation = instance.teleportingToLocation;
            SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
            global::Lorsalio.Server.Coord coord = Read(teleportingToLocation, source);
            ProtoReader.EndSubItem(subItemToken1, source);
            global::Lorsalio.Server.Coord instance1 = coord;
            // The Coord reader may return null, and in that case the instance keeps its current
            // location.
            if (instance1 == null)
              continue;
            instance.teleportingToLocation = instance1;
            continue;
          case 3:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            // The three times are read as plain 64-bit varints, which matches the Variant headers
            // used when writing them.
            long preparationStartTime = source.ReadInt64();
            instance.preparationStartTime = preparationStartTime;
            continue;
          case 4:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            long preparationEndTime = source.ReadInt64();
            instance.preparationEndTime = preparationEndTime;
            continue;
          case 5:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            long cooldownEndTime = source.ReadInt64();
            instance.cooldownEndTime = cooldownEndTime;
            continue;
          case 6:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            // The zigzag hint mirrors the SignedVariant header from Write. For example, a stored 3
            // decodes back to -2.
            source.Hint(WireType.SignedVariant);
            int teleportType = source.ReadInt32();
            instance.teleportType = teleportType;
            continue;
          case 7:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            string str = source.ReadString();
            // Only a non-null string replaces initiatingPlayerId. Otherwise the current value is
            // kept.
            if (str != null)
            {
              instance.initiatingPlayerId = str;
              continue;
            }
            continue;
          default:
            if (instance == null)
            {
              object obj;
              ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
              instance = (global::Lorsalio.Server.MonumentTeleport) obj;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      if (instance == null)
      {
        object obj;
        ProtoReader.NoteObject(obj = (object) new global::Lorsalio.Server.MonumentTeleport(), source);
        instance = (global::Lorsalio.Server.MonumentTeleport) obj;
      }
      return instance;
    }
    /// <summary>
    /// Encodes a MonumentTierDefinition. level, guardians and monumentTokens are always written,
    /// even when 0, and cost is written as repeated field 2 sub-messages.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MonumentTierDefinition instance, ProtoWriter dest)
    {
      Type subType;
      if ((subType = instance.GetType()) != typeof (global::Lorsalio.Server.MonumentTierDefinition))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MonumentTierDefinition), subType);
      int level = instance.level;
      // level is a plain varint with no zigzag, so a negative level takes ten bytes on the wire.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(level, dest);
      List<global::Lorsalio.Server.ResourceAmount> cost = instance.cost;
      if (cost != null)
      {
        List<global::Lorsalio.Server.ResourceAmount>.Enumerator enumerator = cost.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            global::Lorsalio.Server.ResourceAmount current = enumerator.Current;
            // Each ResourceAmount entry gets its own field-2 header and length-prefixed block, as
            // in the other list writers.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      int guardians = instance.guardians;
      // guardians goes out as field 3 and monumentTokens as field 7 below. Field numbers 4 to 6
      // are not written by this method.
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(guardians, dest);
      int monumentTokens = instance.monumentTokens;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(monumentTokens, dest);
      // Stored unknown fields are appended last, after field 7, so they are kept when the object
      // is written again.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
}
