/*
 * Converts several alliance and arena message types to and from the protobuf wire format through
 * static Write and Read overloads on a partial TypeModel. Each Write first rejects any runtime
 * subclass and then emits known fields by number. Nested messages go inside length-prefixed
 * sub-items filled by the matching Write overload, and any stored extension data is appended last.
 * Each Read loops over field headers, builds and notes its target lazily on the first field or
 * merges into a passed-in instance, and keeps unknown field numbers as extension data. Writer and
 * reader must agree on each field's number and wire type, such as Variant versus SignedVariant.
 */
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Security;
namespace Lorsalio
{
	public sealed partial class ServerSerializer : TypeModel
	{
		/// <summary>
		/// Merges fields 1 to 8 into ranking, or into a new instance when ranking is null. A field
		/// absent from the stream leaves its current value untouched. For example, a stream holding
		/// only field 1 = 50 and field 8 changes countTotal and lastUpdated and nothing else.
		/// </summary>
		static global::Lorsalio.Server.AlliancePowerRanking Read(global::Lorsalio.Server.AlliancePowerRanking ranking, ProtoReader source)
		{
			int num;
			// ReadFieldHeader yields the next field number and 0 at the end of the current message
			// or sub-item, which is what ends the loop.
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 3)
						{
							if(num != 4)
							{
								if(num != 5)
								{
									if(num != 6)
									{
										if(num != 7)
										{
											if(num != 8)
											{
												// Any field number outside 1 to 8 lands here and is
												// kept on the object as extension data, so a later
												// Write's AppendExtensionData can emit it again.
												if(ranking == null)
												{
													ranking = new global::Lorsalio.Server.AlliancePowerRanking();
													// Every creation site in this file pairs
													// construction with NoteObject, which registers the
													// new instance with the reader before any of its
													// fields are read.
													ProtoReader.NoteObject(ranking, source);
												}
												source.AppendExtensionData(ranking);
											}
											else
											{
												if(ranking == null)
												{
													ranking = new global::Lorsalio.Server.AlliancePowerRanking();
													ProtoReader.NoteObject(ranking, source);
												}
												// Field 8 is the only 64-bit value in this message
												// and is read as a plain varint.
												long lastUpdated = source.ReadInt64();
												ranking.lastUpdated = lastUpdated;
											}
										}
										else
										{
											if(ranking == null)
											{
												ranking = new global::Lorsalio.Server.AlliancePowerRanking();
												ProtoReader.NoteObject(ranking, source);
											}
											List<global::Lorsalio.Server.AlliancePowerRankingEntry> list = ranking.entries;
											if(list == null)
											{
												list = new List<global::Lorsalio.Server.AlliancePowerRankingEntry>();
											}
											// Remembering the current field number lets the loop
											// below keep consuming consecutive elements of the
											// same repeated field.
											int fieldNumber = source.FieldNumber;
											// Each element is its own length-prefixed sub-message.
											// TryReadFieldHeader consumes the next header only
											// when it carries the same number, so three
											// back-to-back field-7 records are read in one pass. A
											// header with any other number is left for the outer
											// loop.
											do
											{
												SubItemToken token = ProtoReader.StartSubItem(source);
												// Passing null makes the entry reader build a fresh
												// object for each element instead of merging
												// successive elements into one.
												global::Lorsalio.Server.AlliancePowerRankingEntry item = Read((global::Lorsalio.Server.AlliancePowerRankingEntry)null, source);
												ProtoReader.EndSubItem(token, source);
												list.Add(item);
											}
											while(source.TryReadFieldHeader(fieldNumber));
										}
									}
									else
									{
										if(ranking == null)
										{
											ranking = new global::Lorsalio.Server.AlliancePowerRanking();
											ProtoReader.NoteObject(ranking, source);
										}
										int sortCriterion = source.ReadInt32();
										ranking.sortCriterion = sortCriterion;
									}
								}
								else
								{
									if(ranking == null)
									{
										ranking = new global::Lorsalio.Server.AlliancePowerRanking();
										ProtoReader.NoteObject(ranking, source);
									}
									int rankCount = source.ReadInt32();
									ranking.rankCount = rankCount;
								}
							}
							else
							{
								if(ranking == null)
								{
									ranking = new global::Lorsalio.Server.AlliancePowerRanking();
									ProtoReader.NoteObject(ranking, source);
								}
								int rankStart = source.ReadInt32();
								ranking.rankStart = rankStart;
							}
						}
						else
						{
							if(ranking == null)
							{
								ranking = new global::Lorsalio.Server.AlliancePowerRanking();
								ProtoReader.NoteObject(ranking, source);
							}
							int specificAllianceRank = source.ReadInt32();
							ranking.specificAllianceRank = specificAllianceRank;
						}
					}
					else
					{
						if(ranking == null)
						{
							ranking = new global::Lorsalio.Server.AlliancePowerRanking();
							ProtoReader.NoteObject(ranking, source);
						}
						// Only a non-null string replaces the current value, so a null result
						// keeps whatever the field held before.
						string text = source.ReadString();
						if(text != null)
						{
							ranking.specificAllianceId = text;
						}
					}
				}
				else
				{
					if(ranking == null)
					{
						ranking = new global::Lorsalio.Server.AlliancePowerRanking();
						ProtoReader.NoteObject(ranking, source);
					}
					int countTotal = source.ReadInt32();
					ranking.countTotal = countTotal;
				}
			}
			// A message with no fields at all, such as an empty sub-item, still produces an
			// instance, so this method never returns null.
			if(ranking == null)
			{
				ranking = new global::Lorsalio.Server.AlliancePowerRanking();
				ProtoReader.NoteObject(ranking, source);
			}
			return ranking;
		}

		/// <summary>
		/// Writes the eleven known fields of an entry. The int fields 1, 7, 8, 9 and 11 are always
		/// written, even when zero. Strings 2 to 6 and the nested power (field 10) are written only
		/// when non-null. An entry whose strings are all null and whose ints are all zero still
		/// emits five varint fields.
		/// </summary>
		static void Write(global::Lorsalio.Server.AlliancePowerRankingEntry entry, ProtoWriter dest)
		{
			// The exact-type check throws for subclasses, because only this type's fields would
			// reach the stream and any subclass data would be dropped without notice.
			if(entry.GetType() != typeof(global::Lorsalio.Server.AlliancePowerRankingEntry))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AlliancePowerRankingEntry), entry.GetType());
			}
			int rank = entry.rank;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rank, dest);
			string text = entry.allianceId;
			if(text != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			string text2 = entry.allianceName;
			if(text2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(text2, dest);
			}
			string text3 = entry.allianceTagLine;
			if(text3 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(text3, dest);
			}
			string text4 = entry.allianceLeaderId;
			if(text4 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(text4, dest);
			}
			string text5 = entry.allianceLeaderName;
			if(text5 != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoWriter.WriteString(text5, dest);
			}
			int allianceLevel = entry.allianceLevel;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(allianceLevel, dest);
			int allianceMembers = entry.allianceMembers;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(allianceMembers, dest);
			int allianceMembersMax = entry.allianceMembersMax;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(allianceMembersMax, dest);
			// The field 10 header uses WireType.String because a nested message is
			// length-delimited. StartSubItem opens the length prefix, the AlliancePower overload
			// writes the body, and EndSubItem closes it.
			global::Lorsalio.Server.AlliancePower power = entry.power;
			if(power != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(power, dest);
				Write(power, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			int rankTotal = entry.rankTotal;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rankTotal, dest);
			// Unknown fields that the object picked up during a previous Read are emitted after
			// all known fields.
			ProtoWriter.AppendExtensionData(entry, dest);
		}

		/// <summary>
		/// Mirrors the entry writer field by field, 1 to 11, with the same lazy creation and
		/// extension-data handling as the other readers.
		/// </summary>
		static global::Lorsalio.Server.AlliancePowerRankingEntry Read(global::Lorsalio.Server.AlliancePowerRankingEntry entry, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 3)
						{
							if(num != 4)
							{
								if(num != 5)
								{
									if(num != 6)
									{
										if(num != 7)
										{
											if(num != 8)
											{
												if(num != 9)
												{
													if(num != 10)
													{
														if(num != 11)
														{
															if(entry == null)
															{
																entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
																ProtoReader.NoteObject(entry, source);
															}
															source.AppendExtensionData(entry);
														}
														else
														{
															if(entry == null)
															{
																entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
																ProtoReader.NoteObject(entry, source);
															}
															int rankTotal = source.ReadInt32();
															entry.rankTotal = rankTotal;
														}
													}
													else
													{
														if(entry == null)
														{
															entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
															ProtoReader.NoteObject(entry, source);
														}
														// The current power is handed to the nested reader,
														// and its result is stored back only when non-null,
														// so a missing result never clears an existing
														// value.
														global::Lorsalio.Server.AlliancePower power = entry.power;
														// StartSubItem reads the length prefix and limits
														// the nested Read to those bytes; EndSubItem must
														// follow so the outer loop resumes after the
														// sub-message.
														SubItemToken token = ProtoReader.StartSubItem(source);
														global::Lorsalio.Server.AlliancePower value = Read(power, source);
														ProtoReader.EndSubItem(token, source);
														global::Lorsalio.Server.AlliancePower readPower = value;
														if(readPower != null)
														{
															entry.power = readPower;
														}
													}
												}
												else
												{
													if(entry == null)
													{
														entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
														ProtoReader.NoteObject(entry, source);
													}
													int allianceMembersMax = source.ReadInt32();
													entry.allianceMembersMax = allianceMembersMax;
												}
											}
											else
											{
												if(entry == null)
												{
													entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
													ProtoReader.NoteObject(entry, source);
												}
												int allianceMembers = source.ReadInt32();
												entry.allianceMembers = allianceMembers;
											}
										}
										else
										{
											if(entry == null)
											{
												entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
												ProtoReader.NoteObject(entry, source);
											}
											int allianceLevel = source.ReadInt32();
											entry.allianceLevel = allianceLevel;
										}
									}
									else
									{
										if(entry == null)
										{
											entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
											ProtoReader.NoteObject(entry, source);
										}
										// As elsewhere, only a non-null string overwrites the
										// existing leader name.
										string text = source.ReadString();
										if(text != null)
										{
											entry.allianceLeaderName = text;
										}
									}
								}
								else
								{
									if(entry == null)
									{
										entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
										ProtoReader.NoteObject(entry, source);
									}
									string text2 = source.ReadString();
									if(text2 != null)
									{
										entry.allianceLeaderId = text2;
									}
								}
							}
							else
							{
								if(entry == null)
								{
									entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
									ProtoReader.NoteObject(entry, source);
								}
								string text3 = source.ReadString();
								if(text3 != null)
								{
									entry.allianceTagLine = text3;
								}
							}
						}
						else
						{
							if(entry == null)
							{
								entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
								ProtoReader.NoteObject(entry, source);
							}
							string text4 = source.ReadString();
							if(text4 != null)
							{
								entry.allianceName = text4;
							}
						}
					}
					else
					{
						if(entry == null)
						{
							entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
							ProtoReader.NoteObject(entry, source);
						}
						string text5 = source.ReadString();
						if(text5 != null)
						{
							entry.allianceId = text5;
						}
					}
				}
				else
				{
					if(entry == null)
					{
						entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
						ProtoReader.NoteObject(entry, source);
					}
					// Field 1 carries no Hint, so it is decoded as a plain varint, matching the
					// writer's WireType.Variant.
					int rank = source.ReadInt32();
					entry.rank = rank;
				}
			}
			if(entry == null)
			{
				entry = new global::Lorsalio.Server.AlliancePowerRankingEntry();
				ProtoReader.NoteObject(entry, source);
			}
			return entry;
		}

		/// <summary>
		/// Unlike the entry writer, this one skips int fields equal to zero, so a definition with
		/// type 0, a null label list and sortOrder 0 writes only its extension data.
		/// </summary>
		static void Write(global::Lorsalio.Server.AllianceRecruitStatusDefinition definition, ProtoWriter dest)
		{
			if(definition.GetType() != typeof(global::Lorsalio.Server.AllianceRecruitStatusDefinition))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceRecruitStatusDefinition), definition.GetType());
			}
			int type = definition.type;
			if(type != 0)
			{
				// Variant is a plain varint, so this must stay paired with the Hint in the
				// reader. A zero type is never written, and a reader then keeps its current
				// value.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(type, dest);
			}
			List<global::Lorsalio.Server.Label> label = definition.label;
			if(label != null)
			{
				// Each label gets its own field 2 header and sub-item, in list order. A null or
				// empty list writes nothing for field 2.
				List<global::Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
				while(enumerator.MoveNext())
				{
					global::Lorsalio.Server.Label current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			int sortOrder = definition.sortOrder;
			if(sortOrder != 0)
			{
				// SignedVariant uses zigzag encoding: -1 is sent as 1 and 1 as 2, so small
				// negatives stay one byte. The reader must hint SignedVariant for field 3 to
				// decode it back.
				ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
				ProtoWriter.WriteInt32(sortOrder, dest);
			}
			ProtoWriter.AppendExtensionData(definition, dest);
		}

		/// <summary>
		/// Reads type (1), labels (2) and sortOrder (3). Field numbers the writer never sends are
		/// kept as extension data.
		/// </summary>
		static global::Lorsalio.Server.AllianceRecruitStatusDefinition Read(global::Lorsalio.Server.AllianceRecruitStatusDefinition definition, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 3)
						{
							if(definition == null)
							{
								definition = new global::Lorsalio.Server.AllianceRecruitStatusDefinition();
								ProtoReader.NoteObject(definition, source);
							}
							source.AppendExtensionData(definition);
						}
						else
						{
							if(definition == null)
							{
								definition = new global::Lorsalio.Server.AllianceRecruitStatusDefinition();
								ProtoReader.NoteObject(definition, source);
							}
							// This matches the writer's zigzag encoding. A sortOrder of -3 arrives
							// as 5, and with this hint it decodes back to -3; without the hint it
							// would read as 5.
							source.Hint(WireType.SignedVariant);
							int sortOrder = source.ReadInt32();
							definition.sortOrder = sortOrder;
						}
					}
					else
					{
						if(definition == null)
						{
							definition = new global::Lorsalio.Server.AllianceRecruitStatusDefinition();
							ProtoReader.NoteObject(definition, source);
						}
						List<global::Lorsalio.Server.Label> list = definition.label;
						if(list == null)
						{
							list = new List<global::Lorsalio.Server.Label>();
						}
						// Consecutive field 2 headers are consumed in one run, each as its own
						// length-prefixed label read into a fresh object.
						int fieldNumber = source.FieldNumber;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(source);
							global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, source);
							ProtoReader.EndSubItem(token, source);
							list.Add(item);
						}
						while(source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if(definition == null)
					{
						definition = new global::Lorsalio.Server.AllianceRecruitStatusDefinition();
						ProtoReader.NoteObject(definition, source);
					}
					// The writer sends this field as a plain Variant, so the reader must not be
					// told to decode it as zigzag. With that hint, -1 would read back as another
					// number.
					source.Hint(WireType.Variant);
					int type = source.ReadInt32();
					definition.type = type;
				}
			}
			if(definition == null)
			{
				definition = new global::Lorsalio.Server.AllianceRecruitStatusDefinition();
				ProtoReader.NoteObject(definition, source);
			}
			return definition;
		}

		/// <summary>
		/// Writes every report as a separate field 1 sub-item, then pageTotal as field 2. pageTotal
		/// is always written, even when zero, so a reader always receives it.
		/// </summary>
		static void Write(global::Lorsalio.Server.AllianceReports allianceReports, ProtoWriter dest)
		{
			if(allianceReports.GetType() != typeof(global::Lorsalio.Server.AllianceReports))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceReports), allianceReports.GetType());
			}
			List<global::Lorsalio.Server.Report> reports = allianceReports.reports;
			if(reports != null)
			{
				// A null or empty reports list writes no field 1 at all, so a reader gets no
				// elements from this message.
				List<global::Lorsalio.Server.Report>.Enumerator enumerator = reports.GetEnumerator();
				while(enumerator.MoveNext())
				{
					global::Lorsalio.Server.Report current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			int pageTotal = allianceReports.pageTotal;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(pageTotal, dest);
			ProtoWriter.AppendExtensionData(allianceReports, dest);
		}

		/// <summary>
		/// Reads the repeated reports (field 1) and pageTotal (field 2), merging into
		/// allianceReports when one is passed in.
		/// </summary>
		static global::Lorsalio.Server.AllianceReports Read(global::Lorsalio.Server.AllianceReports allianceReports, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(allianceReports == null)
						{
							allianceReports = new global::Lorsalio.Server.AllianceReports();
							ProtoReader.NoteObject(allianceReports, source);
						}
						source.AppendExtensionData(allianceReports);
					}
					else
					{
						if(allianceReports == null)
						{
							allianceReports = new global::Lorsalio.Server.AllianceReports();
							ProtoReader.NoteObject(allianceReports, source);
						}
						int pageTotal = source.ReadInt32();
						allianceReports.pageTotal = pageTotal;
					}
				}
				else
				{
					if(allianceReports == null)
					{
						allianceReports = new global::Lorsalio.Server.AllianceReports();
						ProtoReader.NoteObject(allianceReports, source);
					}
					List<global::Lorsalio.Server.Report> list = allianceReports.reports;
					if(list == null)
					{
						list = new List<global::Lorsalio.Server.Report>();
					}
					// Back-to-back field 1 records are consumed in one run, and each report is
					// read from null as a new object.
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						global::Lorsalio.Server.Report item = Read((global::Lorsalio.Server.Report)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while(source.TryReadFieldHeader(fieldNumber));
				}
			}
			if(allianceReports == null)
			{
				allianceReports = new global::Lorsalio.Server.AllianceReports();
				ProtoReader.NoteObject(allianceReports, source);
			}
			return allianceReports;
		}

		/// <summary>
		/// A request carries a single string, allianceId, which is written only when non-null. A
		/// null id therefore produces a message holding only extension data.
		/// </summary>
		static void Write(global::Lorsalio.Server.AllianceRequest request, ProtoWriter dest)
		{
			if(request.GetType() != typeof(global::Lorsalio.Server.AllianceRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceRequest), request.GetType());
			}
			string text = request.allianceId;
			if(text != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			ProtoWriter.AppendExtensionData(request, dest);
		}

		/// <summary>
		/// A stream without field 1 leaves allianceId as it was, or at its default on a newly built
		/// request.
		/// </summary>
		static global::Lorsalio.Server.AllianceRequest Read(global::Lorsalio.Server.AllianceRequest request, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(request == null)
					{
						request = new global::Lorsalio.Server.AllianceRequest();
						ProtoReader.NoteObject(request, source);
					}
					source.AppendExtensionData(request);
				}
				else
				{
					if(request == null)
					{
						request = new global::Lorsalio.Server.AllianceRequest();
						ProtoReader.NoteObject(request, source);
					}
					string text = source.ReadString();
					if(text != null)
					{
						request.allianceId = text;
					}
				}
			}
			if(request == null)
			{
				request = new global::Lorsalio.Server.AllianceRequest();
				ProtoReader.NoteObject(request, source);
			}
			return request;
		}

		/// <summary>
		/// The nested alliance is written as field 1 inside a length-prefixed sub-item, and only
		/// when it is non-null.
		/// </summary>
		static void Write(global::Lorsalio.Server.AllianceResult result, ProtoWriter dest)
		{
			if(result.GetType() != typeof(global::Lorsalio.Server.AllianceResult))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceResult), result.GetType());
			}
			global::Lorsalio.Server.AllianceDefinition alliance = result.alliance;
			if(alliance != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(alliance, dest);
				Write(alliance, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			ProtoWriter.AppendExtensionData(result, dest);
		}

		/// <summary>
		/// Reads the single nested alliance and routes other field numbers into extension data.
		/// </summary>
		static global::Lorsalio.Server.AllianceResult Read(global::Lorsalio.Server.AllianceResult result, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(result == null)
					{
						result = new global::Lorsalio.Server.AllianceResult();
						ProtoReader.NoteObject(result, source);
					}
					source.AppendExtensionData(result);
				}
				else
				{
					if(result == null)
					{
						result = new global::Lorsalio.Server.AllianceResult();
						ProtoReader.NoteObject(result, source);
					}
					// The existing alliance is handed to the nested reader, and its result
					// replaces the stored value only when non-null.
					global::Lorsalio.Server.AllianceDefinition alliance = result.alliance;
					SubItemToken token = ProtoReader.StartSubItem(source);
					global::Lorsalio.Server.AllianceDefinition value = Read(alliance, source);
					ProtoReader.EndSubItem(token, source);
					global::Lorsalio.Server.AllianceDefinition readAlliance = value;
					if(readAlliance != null)
					{
						result.alliance = readAlliance;
					}
				}
			}
			if(result == null)
			{
				result = new global::Lorsalio.Server.AllianceResult();
				ProtoReader.NoteObject(result, source);
			}
			return result;
		}

		/// <summary>
		/// playerId is written only when non-null. endTime (64-bit Variant) and targetRole (zigzag
		/// SignedVariant) are always written, even when zero.
		/// </summary>
		static void Write(global::Lorsalio.Server.AllianceRoleTransferDefinition transfer, ProtoWriter dest)
		{
			if(transfer.GetType() != typeof(global::Lorsalio.Server.AllianceRoleTransferDefinition))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceRoleTransferDefinition), transfer.GetType());
			}
			string text = transfer.playerId;
			if(text != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			long endTime = transfer.endTime;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(endTime, dest);
			int targetRole = transfer.targetRole;
			ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(targetRole, dest);
			ProtoWriter.AppendExtensionData(transfer, dest);
		}

		static global::Lorsalio.Server.AllianceRoleTransferDefinition Read(global::Lorsalio.Server.AllianceRoleTransferDefinition transfer, ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 3)
						{
							if(transfer == null)
							{
								transfer = new global::Lorsalio.Server.AllianceRoleTransferDefinition();
								ProtoReader.NoteObject(transfer, source);
							}
							source.AppendExtensionData(transfer);
						}
						else
						{
							if(transfer == null)
							{
								transfer = new global::Lorsalio.Server.AllianceRoleTransferDefinition();
								ProtoReader.NoteObject(transfer, source);
							}
							// This must match the writer's SignedVariant for field 3. Without it,
							// a targetRole of -1, sent as zigzag 1, would read back as 1.
							source.Hint(WireType.SignedVariant);
							int targetRole = source.ReadInt32();
							transfer.targetRole = targetRole;
						}
					}
					else
					{
						if(transfer == null)
						{
							transfer = new global::Lorsalio.Server.AllianceRoleTransferDefinition();
							ProtoReader.NoteObject(transfer, source);
						}
						// Field 2 has no hint and is read as a plain 64-bit varint, paired with
						// WriteInt64 under WireType.Variant in the writer.
						long endTime = source.ReadInt64();
						transfer.endTime = endTime;
					}
				}
				else
				{
					if(transfer == null)
					{
						transfer = new global::Lorsalio.Server.AllianceRoleTransferDefinition();
						ProtoReader.NoteObject(transfer, source);
					}
					string text = source.ReadString();
					if(text != null)
					{
						transfer.playerId = text;
					}
				}
			}
			if(transfer == null)
			{
				transfer = new global::Lorsalio.Server.AllianceRoleTransferDefinition();
				ProtoReader.NoteObject(transfer, source);
			}
			return transfer;
		}

		/// <summary>
		/// Writes arenaContestId (1), each battle log id as its own repeated field 2 entry in list
		/// order, playerId (3), and playerWon (4). Null strings are skipped, while playerWon is
		/// always written as a varint bool: false as 0, true as 1.
		/// </summary>
		static void Write(global::Lorsalio.Server.ArenaBattleFinished finished, ProtoWriter dest)
		{
			if(finished.GetType() != typeof(global::Lorsalio.Server.ArenaBattleFinished))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaBattleFinished), finished.GetType());
			}
			string text = finished.arenaContestId;
			if(text != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			List<string> list = finished.battleLogIds;
			if(list != null)
			{
				// A null or empty battleLogIds list writes nothing for field 2; two ids produce
				// two separate field 2 entries.
				List<string>.Enumerator enumerator = list.GetEnumerator();
				while(enumerator.MoveNext())
				{
					string current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter.WriteString(current, dest);
				}
			}
			string text2 = finished.playerId;
			if(text2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(text2, dest);
			}
			bool playerWon = finished.playerWon;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(playerWon, dest);
			ProtoWriter.AppendExtensionData(finished, dest);
		}
	}
}
