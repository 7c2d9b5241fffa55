using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
/// <summary>
/// Reads an AttackMoveSquad field by field until the current message or sub-item ends. The instance
/// is created on the first field, and NoteObject registers it for reference tracking before any
/// nested read. When obj is passed in, fields are merged into it rather than replacing it.
/// </summary>
private static global::Lorsalio.Server.AttackMoveSquad Read(global::Lorsalio.Server.AttackMoveSquad obj, ProtoBuf.ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
{
string tmp1 = source.ReadString();
// A null string leaves the existing value untouched.
if(tmp1 != null) obj.squadId = tmp1;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
{
// The current destination is passed to the nested read, so an existing Coord is updated in place.
// The assignment below only applies a non-null result.
global::Lorsalio.Server.Coord tmp11 = obj.destination;
// StartSubItem and EndSubItem must bracket the nested read. EndSubItem checks that the
// length-prefixed payload was consumed exactly.
SubItemToken tmp13 = ProtoReader.StartSubItem(source);
global::Lorsalio.Server.Coord tmp12 = Read(tmp11, source);
ProtoReader.EndSubItem(tmp13, source);
global::Lorsalio.Server.Coord tmp2 = tmp12;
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
bool tmp21 = source.ReadBoolean();
obj.attackLandOnly = tmp21;
}
break;
}
default: {
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
// Unknown field numbers are kept as extension data, so a message from a newer schema survives a
// read-and-write round trip.
source.AppendExtensionData(obj);
break;
}
}
}
// Empty input still yields a new instance with default values, never null.
if(obj == null) {
obj = new global::Lorsalio.Server.AttackMoveSquad();
ProtoReader.NoteObject(obj, source);
}
return obj; }
/// <summary>
/// Field numbers and wire types here form the contract with Read. Changing either breaks data
/// already stored or sent.
/// </summary>
private static void Write(global::Lorsalio.Server.Auction obj, ProtoWriter dest) {
// Only the exact Auction type is supported. A subclass would lose its own fields, so it throws
// instead.
if(obj.GetType()!=typeof(global::Lorsalio.Server.Auction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Auction), obj.GetType());
string tmp1 = obj.id;
if(tmp1 != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(tmp1, dest);
}
// Integer fields are written even when zero, while null strings are skipped.
int tmp23 = obj.reserve;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp23, dest);
long tmp27 = obj.startTime;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt64(tmp27, dest);
long tmp31 = obj.endTime;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt64(tmp31, dest);
int tmp35 = obj.bids;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp35, dest);
int tmp39 = obj.playerBid;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp39, dest);
int tmp43 = obj.cardLevel;
// Fields 7 to 9 use zigzag encoding, so small negatives stay short. -1 encodes as 1 and 1 as 2,
// one byte each, where plain Variant spends ten bytes on any negative value. Read must hint
// SignedVariant for the same fields.
ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp43, dest);
int tmp47 = obj.cardId;
ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp47, dest);
int tmp51 = obj.cardXp;
ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp51, dest);
List<global::Lorsalio.Server.BattleSkill> tmp55 = obj.skills;
if(tmp55 != null) { List<global::Lorsalio.Server.BattleSkill>.Enumerator en = tmp55.GetEnumerator();
// The enumerator is disposed in finally, so a failing item write does not leave it open.
try { while(en.MoveNext()) { var tmp54 = en.Current;
{
// Each skill is written as its own length-prefixed field 10 entry, not packed.
ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp54, dest);
Write(tmp54, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
bool tmp59 = obj.isBuyout;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
ProtoWriter.WriteBoolean(tmp59, dest);
// Unknown fields captured on read are written back last.
ProtoWriter.AppendExtensionData(obj, dest); }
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
string tmp1 = source.ReadString();
if(tmp1 != null) obj.id = tmp1;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int tmp21 = source.ReadInt32();
obj.reserve = tmp21;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
long tmp31 = source.ReadInt64();
obj.startTime = tmp31;
}
break;
}
case 4: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
long tmp41 = source.ReadInt64();
obj.endTime = tmp41;
}
break;
}
case 5: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int tmp51 = source.ReadInt32();
obj.bids = tmp51;
}
break;
}
case 6: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
int tmp61 = source.ReadInt32();
obj.playerBid = tmp61;
}
break;
}
case 7: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
// The hint must come before ReadInt32. Without it the zigzag value is read as plain, so an encoded
// -1 would come back as 1.
source.Hint(WireType.SignedVariant);
int tmp71 = source.ReadInt32();
obj.cardLevel = tmp71;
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
int tmp81 = source.ReadInt32();
obj.cardId = tmp81;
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
int tmp91 = source.ReadInt32();
obj.cardXp = tmp91;
}
break;
}
case 10: {
if(obj == null) {
obj = new global::Lorsalio.Server.Auction();
ProtoReader.NoteObject(obj, source);
}
{
var tmp101 = obj.skills;
if(tmp101 == null) tmp101 = new List<global::Lorsalio.Server.BattleSkill>();
// Consecutive entries with the same field number are read in one loop. TryReadFieldHeader consumes
// the next header only if it repeats this number, and a later non-adjacent entry re-enters this
// case.
int field101 = source.FieldNumber;
do { List<global::Lorsalio.Server.BattleSkill> tmp102 = tmp101;
SubItemToken token101 = ProtoReader.StartSubItem(source); 
// Each entry gets a fresh BattleSkill rather than being merged into an earlier one.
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
bool tmp111 = source.ReadBoolean();
obj.isBuyout = tmp111;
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
private static void Write(global::Lorsalio.Server.AuctionResult obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuctionResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuctionResult), obj.GetType());
List<global::Lorsalio.Server.Auction> tmp11 = obj.auctions;
if(tmp11 != null) { List<global::Lorsalio.Server.Auction>.Enumerator en = tmp11.GetEnumerator();
try { while(en.MoveNext()) { var tmp10 = en.Current;
{
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp10, dest);
Write(tmp10, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
// pageTotal is written after all auctions, but Read accepts fields in any order.
int tmp15 = obj.pageTotal;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp15, dest);
ProtoWriter.AppendExtensionData(obj, dest); }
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
var tmp11 = obj.auctions;
if(tmp11 == null) tmp11 = new List<global::Lorsalio.Server.Auction>();
int field11 = source.FieldNumber;
do { List<global::Lorsalio.Server.Auction> tmp12 = tmp11;
SubItemToken token11 = ProtoReader.StartSubItem(source); 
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
int tmp21 = source.ReadInt32();
obj.pageTotal = tmp21;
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
private static void Write(global::Lorsalio.Server.AuctionSortTypeDefinition obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuctionSortTypeDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuctionSortTypeDefinition), obj.GetType());
int tmp13 = obj.auctionSortTypes;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp13, dest);
List<global::Lorsalio.Server.Label> tmp17 = obj.label;
if(tmp17 != null) { List<global::Lorsalio.Server.Label>.Enumerator en = tmp17.GetEnumerator();
try { while(en.MoveNext()) { var tmp16 = en.Current;
{
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
SubItemToken token = ProtoWriter.StartSubItem(tmp16, dest);
Write(tmp16, dest);
ProtoWriter.EndSubItem(token, dest);
}
} } finally { en.Dispose(); } }
ProtoWriter.AppendExtensionData(obj, dest); }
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
source.Hint(WireType.SignedVariant);
int tmp11 = source.ReadInt32();
obj.auctionSortTypes = tmp11;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuctionSortTypeDefinition();
ProtoReader.NoteObject(obj, source);
}
{
var tmp21 = obj.label;
if(tmp21 == null) tmp21 = new List<global::Lorsalio.Server.Label>();
int field21 = source.FieldNumber;
do { List<global::Lorsalio.Server.Label> tmp22 = tmp21;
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
private static void Write(global::Lorsalio.Server.AuthRequest obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuthRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuthRequest), obj.GetType());
string tmp2 = obj.AccessToken;
if(tmp2 != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(tmp2, dest);
}
string tmp4 = obj.ProtoHash;
if(tmp4 != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(tmp4, dest);
}
string tmp6 = obj.buildCode;
// buildCode and platform are omitted when empty as well as when null. A reader then sees the field
// as absent and keeps its prior value.
if(tmp6 != null && tmp6 != "") {
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(tmp6, dest);
}
string tmp8 = obj.platform;
if(tmp8 != null && tmp8 != "") {
ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
ProtoWriter.WriteString(tmp8, dest);
}
ProtoWriter.AppendExtensionData(obj, dest); }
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
string tmp1 = source.ReadString();
if(tmp1 != null) obj.AccessToken = tmp1;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string tmp21 = source.ReadString();
if(tmp21 != null) obj.ProtoHash = tmp21;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string tmp31 = source.ReadString();
if(tmp31 != null) obj.buildCode = tmp31;
}
break;
}
case 4: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthRequest();
ProtoReader.NoteObject(obj, source);
}
{
string tmp41 = source.ReadString();
if(tmp41 != null) obj.platform = tmp41;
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
private static void Write(global::Lorsalio.Server.AuthResponse obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.AuthResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AuthResponse), obj.GetType());
int tmp5 = obj.status;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
// status uses plain Variant, so a negative status costs ten bytes on the wire.
ProtoWriter.WriteInt32(tmp5, dest);
string tmp7 = obj.sessionId;
if(tmp7 != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(tmp7, dest);
}
// The enum is mapped explicitly to wire values 1 to 3. Any other AccountType value throws instead
// of writing a number that Read would reject.
global::Lorsalio.Server.AccountType tmp9 = obj.accountType;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
switch(tmp9) {
case global::Lorsalio.Server.AccountType.Guest:
ProtoWriter.WriteInt32((int)1, dest);
break;
case global::Lorsalio.Server.AccountType.GuestPendingVerfication:
ProtoWriter.WriteInt32((int)2, dest);
break;
case global::Lorsalio.Server.AccountType.Full:
ProtoWriter.WriteInt32((int)3, dest);
break;
default:
ProtoWriter.ThrowEnumException(dest, tmp9);
break;
}
ProtoWriter.AppendExtensionData(obj, dest); }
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
int tmp11 = source.ReadInt32();
obj.status = tmp11;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
{
string tmp21 = source.ReadString();
if(tmp21 != null) obj.sessionId = tmp21;
}
break;
}
case 3: {
if(obj == null) {
obj = new global::Lorsalio.Server.AuthResponse();
ProtoReader.NoteObject(obj, source);
}
{
// Wire values other than 1 to 3 throw, so an unknown account type fails the whole read instead of
// defaulting.
int tmp31 = source.ReadInt32();
global::Lorsalio.Server.AccountType tmp33;
switch(tmp31) {
case 1:
tmp33 = global::Lorsalio.Server.AccountType.Guest;
break;
case 2:
tmp33 = global::Lorsalio.Server.AccountType.GuestPendingVerfication;
break;
case 3:
tmp33 = global::Lorsalio.Server.AccountType.Full;
break;
default:
source.ThrowEnumException(typeof(global::Lorsalio.Server.AccountType), tmp31);
// This assignment only satisfies definite assignment, because the line above throws.
tmp33 = default(global::Lorsalio.Server.AccountType);
break;
}
obj.accountType = tmp33;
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
/// Avatar state and crc both use zigzag encoding, and Read hints SignedVariant to match.
/// </summary>
private static void Write(global::Lorsalio.Server.Avatar obj, ProtoWriter dest) {
if(obj.GetType()!=typeof(global::Lorsalio.Server.Avatar)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Avatar), obj.GetType());
int tmp4 = obj.state;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp4, dest);
int tmp9 = obj.crc;
ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(tmp9, dest);
ProtoWriter.AppendExtensionData(obj, dest); }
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
int tmp11 = source.ReadInt32();
obj.state = tmp11;
}
break;
}
case 2: {
if(obj == null) {
obj = new global::Lorsalio.Server.Avatar();
ProtoReader.NoteObject(obj, source);
}
{
source.Hint(WireType.SignedVariant);
int tmp21 = source.ReadInt32();
obj.crc = tmp21;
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
