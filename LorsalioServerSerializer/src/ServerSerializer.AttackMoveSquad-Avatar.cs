/*
 * Reads and writes several server message types in the protobuf wire format as part of the partial
 * ServerSerializer type model. Each Write overload first rejects any subclass of its exact type.
 * It then emits the fields in field-number order and appends any stored unknown fields last. Each
 * Read overload loops over field headers until the stream for that message ends, creates the
 * target object lazily, and keeps unrecognised fields as extension data so they survive a
 * read-then-write round trip. Nested messages are handled by calling the Read or Write overload
 * for their type inside a StartSubItem/EndSubItem pair, whose token must be passed back to close
 * the length-delimited block.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
/// <summary>
/// Merges fields from the reader into obj, or into a new instance when obj is null. A field present
/// on the wire overwrites the member, and a field absent from the wire leaves it untouched.
/// </summary>
private static global::Lorsalio.Server.AttackMoveSquad Read(global::Lorsalio.Server.AttackMoveSquad obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
// The instance is created only when the first field arrives, so a caller-supplied object is filled
// in rather than replaced. Every case repeats this guard because any field number can come first.
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
{
string squadId = source.ReadString();
// A null string is not assigned, so the member keeps its previous value.
if(squadId != null) obj.squadId = squadId;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
{
// The current destination is passed down so the nested Read merges into it instead of allocating,
// and the token from StartSubItem limits that nested Read to the sub-message's bytes.
global::Lorsalio.Server.Coord destination = obj.destination;
SubItemToken token = ProtoReader.StartSubItem(source);
global::Lorsalio.Server.Coord tmp12 = Read(destination, source);
ProtoReader.EndSubItem(token, source);
global::Lorsalio.Server.Coord tmp2 = tmp12;
// The member is replaced only when the nested Read returned an instance.
if(tmp2 != null) obj.destination = tmp2;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
{
bool attackLandOnly = source.ReadBoolean();
obj.attackLandOnly = attackLandOnly;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
// Unknown field numbers are stored on the object so that the matching Write can re-emit them
// through AppendExtensionData.
source.AppendExtensionData(obj);
break;
}
}
}
// A message with no fields at all still yields a fresh instance, never null.
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an Auction. Numeric and boolean fields are always written, zeros included, while the id
/// string and the skills list are skipped only when null.
/// </summary>
private static void Write(global::Lorsalio.Server.Auction obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.Auction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Auction), obj.GetType());
string id = obj.id;
if(id != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(id, dest);
}
int reserve = obj.reserve;
// Fields 2 to 6 use plain varints, so a negative value here costs ten bytes on the wire.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(reserve, dest);
long startTime = obj.startTime;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt64(startTime, dest);
long endTime = obj.endTime;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt64(endTime, dest);
int bids = obj.bids;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(bids, dest);
int playerBid = obj.playerBid;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(playerBid, dest);
int cardLevel = obj.cardLevel;
// Fields 7 to 9 use zigzag encoding, which maps -1 to 1 and 1 to 2, keeping small negative numbers
// short. The Read side must hint the same wire type for these fields.
ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(cardLevel, dest);
int cardId = obj.cardId;
ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(cardId, dest);
int cardXp = obj.cardXp;
ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(cardXp, dest);
List<global::Lorsalio.Server.BattleSkill> skills = obj.skills;
// Each skill becomes its own field-10 record (an unpacked repeated field), so a null list and an
// empty list both produce no bytes. The enumerator is disposed in finally even if a nested Write
// throws.
if(skills != null) { List<global::Lorsalio.Server.BattleSkill>.Enumerator en = skills.GetEnumerator();
try { while(en.MoveNext()) { var tmp54 = en.Current;
{
ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp54, dest);
Write(tmp54, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
bool isBuyout = obj.isBuyout;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
ProtoWriter.WriteBoolean(isBuyout, dest);
// Extension data goes last, after all known fields.
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an Auction from the reader; the cases mirror the field numbers used by the matching
/// Write.
/// </summary>
private static global::Lorsalio.Server.Auction Read(global::Lorsalio.Server.Auction obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
string id = source.ReadString();
if(id != null) obj.id = id;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int reserve = source.ReadInt32();
obj.reserve = reserve;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
long startTime = source.ReadInt64();
obj.startTime = startTime;
}
break;
}
case 4: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
long endTime = source.ReadInt64();
obj.endTime = endTime;
}
break;
}
case 5: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int bids = source.ReadInt32();
obj.bids = bids;
}
break;
}
case 6: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int playerBid = source.ReadInt32();
obj.playerBid = playerBid;
}
break;
}
case 7: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
// The hint tells the reader the varint is zigzag-encoded, so ReadInt32 decodes 1 as -1 rather than
// as 1; without it, signed values written by Write would come back wrong.
source.Hint(WireType.SignedVariant);
int cardLevel = source.ReadInt32();
obj.cardLevel = cardLevel;
}
break;
}
case 8: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
source.Hint(WireType.SignedVariant);
int cardId = source.ReadInt32();
obj.cardId = cardId;
}
break;
}
case 9: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
source.Hint(WireType.SignedVariant);
int cardXp = source.ReadInt32();
obj.cardXp = cardXp;
}
break;
}
case 10: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
var skills = obj.skills;
if(skills == null) skills = new List<global::Lorsalio.Server.BattleSkill>();
// The current field number is remembered so TryReadFieldHeader can consume any directly following
// records with the same number in this one pass. A later, non-adjacent field 10 simply re-enters
// this case.
int field101 = source.FieldNumber;
do { List<global::Lorsalio.Server.BattleSkill> tmp102 = skills;
SubItemToken token101 = ProtoReader.StartSubItem(source); 
// Each element is read with a null target, so every record yields a new BattleSkill instance.
global::Lorsalio.Server.BattleSkill tmp103 = Read((global::Lorsalio.Server.BattleSkill)null, source);
ProtoReader.EndSubItem(token101, source); tmp102.Add(tmp103); } while (source.TryReadFieldHeader(field101));
}
break;
}
case 11: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
bool isBuyout = source.ReadBoolean();
obj.isBuyout = isBuyout;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an AuctionResult: the auctions as repeated field 1, each wrapped as a sub-message, then
/// pageTotal as field 2, which is always written.
/// </summary>
private static void Write(global::Lorsalio.Server.AuctionResult obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuctionResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuctionResult), obj.GetType());
List<global::Lorsalio.Server.Auction> auctions = obj.auctions;
if(auctions != null) { List<global::Lorsalio.Server.Auction>.Enumerator en = auctions.GetEnumerator();
try { while(en.MoveNext()) { var tmp10 = en.Current;
{
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp10, dest);
Write(tmp10, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
int pageTotal = obj.pageTotal;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(pageTotal, dest);
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an AuctionResult from the reader, reading consecutive field-1 records as a run of Auction
/// elements.
/// </summary>
private static global::Lorsalio.Server.AuctionResult Read(global::Lorsalio.Server.AuctionResult obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionResult();
ProtoReader.NoteObject(obj, source);
}
{
var auctions = obj.auctions;
if(auctions == null) auctions = new List<global::Lorsalio.Server.Auction>();
int field11 = source.FieldNumber;
do { List<global::Lorsalio.Server.Auction> tmp12 = auctions;
SubItemToken token11 = ProtoReader.StartSubItem(source); 
// Each Auction is read fresh from null, so no elements already in the list are reused.
global::Lorsalio.Server.Auction tmp13 = Read((global::Lorsalio.Server.Auction)null, source);
ProtoReader.EndSubItem(token11, source); tmp12.Add(tmp13); } while (source.TryReadFieldHeader(field11));
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionResult();
ProtoReader.NoteObject(obj, source);
}
{
int pageTotal = source.ReadInt32();
obj.pageTotal = pageTotal;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionResult();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionResult();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an AuctionSortTypeDefinition: a zigzag integer in field 1, then the labels as repeated
/// sub-messages in field 2.
/// </summary>
private static void Write(global::Lorsalio.Server.AuctionSortTypeDefinition obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuctionSortTypeDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuctionSortTypeDefinition), obj.GetType());
int auctionSortTypes = obj.auctionSortTypes;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(auctionSortTypes, dest);
List<global::Lorsalio.Server.Label> label = obj.label;
if(label != null) { List<global::Lorsalio.Server.Label>.Enumerator en = label.GetEnumerator();
try { while(en.MoveNext()) { var tmp16 = en.Current;
{
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp16, dest);
Write(tmp16, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an AuctionSortTypeDefinition from the reader, mirroring the field numbers and wire types
/// of the matching Write.
/// </summary>
private static global::Lorsalio.Server.AuctionSortTypeDefinition Read(global::Lorsalio.Server.AuctionSortTypeDefinition obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionSortTypeDefinition();
ProtoReader.NoteObject(obj, source);
}
{
// Matches the zigzag wire type used by the matching Write for field 1.
source.Hint(WireType.SignedVariant);
int auctionSortTypes = source.ReadInt32();
obj.auctionSortTypes = auctionSortTypes;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionSortTypeDefinition();
ProtoReader.NoteObject(obj, source);
}
{
var label = obj.label;
if(label == null) label = new List<global::Lorsalio.Server.Label>();
int field21 = source.FieldNumber;
do { List<global::Lorsalio.Server.Label> tmp22 = label;
SubItemToken token21 = ProtoReader.StartSubItem(source); 
global::Lorsalio.Server.Label tmp23 = Read((global::Lorsalio.Server.Label)null, source);
ProtoReader.EndSubItem(token21, source); tmp22.Add(tmp23); } while (source.TryReadFieldHeader(field21));
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionSortTypeDefinition();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionSortTypeDefinition();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an AuthRequest. Fields 1 and 2 are written whenever they are non-null, even if empty,
/// while fields 3 and 4 are skipped when null or empty.
/// </summary>
private static void Write(global::Lorsalio.Server.AuthRequest obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuthRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuthRequest), obj.GetType());
string AccessToken = obj.AccessToken;
if(AccessToken != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(AccessToken, dest);
}
string ProtoHash = obj.ProtoHash;
if(ProtoHash != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(ProtoHash, dest);
}
string buildCode = obj.buildCode;
// Because an empty buildCode is never written, reading the message back leaves the target's
// existing buildCode in place rather than setting it to "".
if(buildCode != null && buildCode != "") {
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(buildCode, dest);
}
string platform = obj.platform;
if(platform != null && platform != "") {
ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
ProtoWriter.WriteString(platform, dest);
}
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an AuthRequest from the reader; all four fields are strings and are assigned only when
/// non-null.
/// </summary>
private static global::Lorsalio.Server.AuthRequest Read(global::Lorsalio.Server.AuthRequest obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string AccessToken = source.ReadString();
if(AccessToken != null) obj.AccessToken = AccessToken;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string ProtoHash = source.ReadString();
if(ProtoHash != null) obj.ProtoHash = ProtoHash;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string buildCode = source.ReadString();
if(buildCode != null) obj.buildCode = buildCode;
}
break;
}
case 4: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string platform = source.ReadString();
if(platform != null) obj.platform = platform;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an AuthResponse: status as a plain varint, sessionId when non-null, then accountType
/// mapped to an explicit wire number.
/// </summary>
private static void Write(global::Lorsalio.Server.AuthResponse obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuthResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuthResponse), obj.GetType());
int status = obj.status;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(status, dest);
string sessionId = obj.sessionId;
if(sessionId != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(sessionId, dest);
}
global::Lorsalio.Server.AccountType accountType = obj.accountType;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
// Guest, GuestPendingVerfication and Full are written as 1, 2 and 3 whatever their underlying enum
// values are. Any other value throws, after the field-3 header has already gone to the output.
switch(accountType) {
case global::Lorsalio.Server.AccountType.Guest:
ProtoWriter.WriteInt32(1, dest);
break;
case global::Lorsalio.Server.AccountType.GuestPendingVerfication:
ProtoWriter.WriteInt32(2, dest);
break;
case global::Lorsalio.Server.AccountType.Full:
ProtoWriter.WriteInt32(3, dest);
break;
default:
ProtoWriter.ThrowEnumException(dest, accountType);
break;
}
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an AuthResponse from the reader, translating the field-3 wire number back into an
/// AccountType.
/// </summary>
private static global::Lorsalio.Server.AuthResponse Read(global::Lorsalio.Server.AuthResponse obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
{
int status = source.ReadInt32();
obj.status = status;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
{
string sessionId = source.ReadString();
if(sessionId != null) obj.sessionId = sessionId;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
{
int tmp31 = source.ReadInt32();
global::Lorsalio.Server.AccountType accountType;
// This is the inverse of the mapping in Write: for example, 2 becomes GuestPendingVerfication. Any
// other number throws.
switch(tmp31) {
case 1:
accountType = global::Lorsalio.Server.AccountType.Guest;
break;
case 2:
accountType = global::Lorsalio.Server.AccountType.GuestPendingVerfication;
break;
case 3:
accountType = global::Lorsalio.Server.AccountType.Full;
break;
default:
source.ThrowEnumException(typeof(global::Lorsalio.Server.AccountType), tmp31);
// The default assignment only keeps the local assigned on the throwing path, and is reached only
// if ThrowEnumException returns.
accountType = default(global::Lorsalio.Server.AccountType);
break;
}
obj.accountType = accountType;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Writes an Avatar as two zigzag-encoded integers, which are always written even when zero.
/// </summary>
private static void Write(global::Lorsalio.Server.Avatar obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.Avatar)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Avatar), obj.GetType());
int state = obj.state;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(state, dest);
int crc = obj.crc;
ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(crc, dest);
ProtoWriter.AppendExtensionData(obj, dest); }
/// <summary>
/// Merges an Avatar from the reader, hinting zigzag decoding for both fields to match the matching
/// Write.
/// </summary>
private static global::Lorsalio.Server.Avatar Read(global::Lorsalio.Server.Avatar obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.Avatar();
ProtoReader.NoteObject(obj, source);
}
{
source.Hint(WireType.SignedVariant);
int state = source.ReadInt32();
obj.state = state;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.Avatar();
ProtoReader.NoteObject(obj, source);
}
{
// Without this hint, a negative crc written by Write would be misread; for example, zigzag 3 would
// decode as 3 instead of -2.
source.Hint(WireType.SignedVariant);
int crc = source.ReadInt32();
obj.crc = crc;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.Avatar();
ProtoReader.NoteObject(obj, source);
}
source.AppendExtensionData(obj);
break;
}
}
}
if(obj == null) {
obj = new global::Lorsalio.Server.Avatar();
ProtoReader.NoteObject(obj, source);
}
return obj; }

}
}
