/*
 * Builds two lookup tables for the bus-data checker and writes each into a dictionary that the
 * caller passes by reference. The first maps each ECheck value registered here to a list of entity
 * kinds, which mixes abstract EAbstractEntity categories with concrete EEntity kinds, all stored
 * as boxed objects. The second maps each abstract category to the concrete EEntity kinds grouped
 * under it, so an abstract entry in the first table can be expanded into concrete kinds. For
 * example, Bus expands to CanBus, FlexRayBus and LinBus. Every abstract value used in the first
 * table has a key in the second. Both methods reset the dictionary before filling it, so a
 * repeated call rebuilds the same content instead of appending, and neither method needs the other
 * to have run first.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Has no fields, so all state lives in the dictionaries the caller owns. Calls that share one
    /// dictionary instance must not overlap, because Dictionary&lt;TKey,TValue&gt; does not support
    /// concurrent writes and both methods clear and refill the instance step by step.
    /// </summary>
    internal static class CheckInitializer
    {
        /// <summary>
        /// Initializes the entity dictionary which do provide the information 
        /// which entities are checked by underlaying PIL.
        /// </summary>
        /// <param name="checkedEntities">Entities which are checked by underlaying PIL.</param>
        public static void DefineCheckedEntities(ref IDictionary<ECheck, ICollection<Object>> checkedEntities)
        {
            // Because the parameter is passed by ref, a null argument is replaced with a fresh
            // dictionary that the caller's own variable then points to. A non-null argument is
            // reused in place, so the supplied implementation must accept Clear and Add.
            if (checkedEntities == null)
            {
                // The caller's variable points to this new dictionary as soon as this assignment
                // runs, before any entry is added. If a later Add throws, the caller is left
                // holding a partially filled table, not null.
                checkedEntities = new Dictionary<ECheck, ICollection<Object>>();
            }
            else
            {
                // Clearing the instance in place, instead of replacing it, lets every other holder
                // of the same reference see the rebuilt table. The clear is also required because
                // Dictionary.Add throws ArgumentException for a key that already exists, so a
                // second call without it would fail on the first Add below.
                checkedEntities.Clear();
            }

            // Each check follows the same two-step pattern: Add creates the key with an empty
            // List<Object>, and the indexer then fetches that list to append entries. The indexer
            // throws KeyNotFoundException for a missing key, so a check's Add must come before its
            // appends, and adding the same ECheck twice in this method throws ArgumentException.
            // Entries are boxed enums, and boxed-enum Equals compares both the enum type and the
            // value, so a Contains test for EAbstractEntity.Bus never matches an EEntity value.
            checkedEntities.Add(ECheck.Check_Object_Attributes_ECUModuleNames_CheckNames, new List<Object>());
            // Bus is an abstract entry. Through DefineEntityHierarchy it expands to CanBus,
            // FlexRayBus and LinBus, so this single line stands for three concrete bus kinds.
            checkedEntities[ECheck.Check_Object_Attributes_ECUModuleNames_CheckNames].Add(EAbstractEntity.Bus);
            // ECUModule expands to CanECUModule, FlexRayECUModule and LinECUModule. Together with
            // Bus, this check's two entries cover six concrete kinds.
            checkedEntities[ECheck.Check_Object_Attributes_ECUModuleNames_CheckNames].Add(EAbstractEntity.ECUModule);

            // Holds the same two abstract entries as the previous check, but in a separate List
            // instance, so a later change to one check's list does not affect the other.
            checkedEntities.Add(ECheck.Check_Object_Attributes_ECUModuleNames_CheckLength, new List<Object>());
            checkedEntities[ECheck.Check_Object_Attributes_ECUModuleNames_CheckLength].Add(EAbstractEntity.Bus);
            checkedEntities[ECheck.Check_Object_Attributes_ECUModuleNames_CheckLength].Add(EAbstractEntity.ECUModule);

            // Lists only the concrete CanBus, not the abstract Bus. A lookup for FlexRayBus or
            // LinBus therefore finds nothing here, even though both share CanBus's parent
            // category.
            checkedEntities.Add(ECheck.Check_Database_Attributes_Names_CheckLength, new List<Object>());
            checkedEntities[ECheck.Check_Database_Attributes_Names_CheckLength].Add(EEntity.CanBus);

            // Mixes concrete frame kinds with the abstract MessageFrame, which expands to
            // RemoteFrame and EthernetFrame. RemoteFrame is also listed directly below, so
            // expanding this list through the hierarchy yields RemoteFrame twice; List<Object>
            // keeps duplicates unless the reader removes them.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EAbstractEntity.MessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.RemoteMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.PgMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForceSendRule_CheckBoolean].Add(EEntity.PgiMessageFrame);

            // Lists three entries, but the abstract MessageFrame also brings in RemoteFrame and
            // EthernetFrame through the hierarchy, so after expansion the list covers four
            // concrete kinds.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_IllegalEventInputFlag_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_IllegalEventInputFlag_CheckBoolean].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_IllegalEventInputFlag_CheckBoolean].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_IllegalEventInputFlag_CheckBoolean].Add(EAbstractEntity.MessageFrame);

            // Lists only EthernetFrame, which is also one of the two children of the abstract
            // MessageFrame.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_EventControlled_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_EventControlled_CheckBoolean].Add(EEntity.EthernetFrame);

            // ProtocolDefinition expands to CaProtocolDefinition, CrpProtocolDefinition and
            // HlpProtocolDefinition. The four concrete entries plus that expansion give seven
            // concrete kinds for this check.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_FixedTiming_CheckBoolean].Add(EEntity.BlockDefinition);

            // The lower-bound and upper-bound checks on the same attribute keep separate lists.
            // CanECUModule appears only in this lower-bound list, so it is not registered for the
            // upper-bound check that follows.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_RepetitionRate_CheckLowerBound, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_RepetitionRate_CheckLowerBound].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_RepetitionRate_CheckLowerBound].Add(EEntity.CanECUModule);

            // Lists CanBus alone, a subset of the preceding lower-bound list.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_RepetitionRate_CheckUpperBound, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_RepetitionRate_CheckUpperBound].Add(EEntity.CanBus);

            // Registered with an empty list. The key exists, so ContainsKey returns true and the
            // indexer returns a list with no entries. Without this Add, an indexer lookup for the
            // check would throw KeyNotFoundException.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFrozenSignals, new List<Object>());

            // Lists four entries, one of them the abstract ProtocolDefinition, which expands to
            // three concrete protocol kinds.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsCollection, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsCollection].Add(EEntity.BlockDefinition);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsCollection].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsCollection].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsCollection].Add(EAbstractEntity.ProtocolDefinition);

            // Statement expands to DeclarationStatement, J1939Statement, PgStatement and
            // XcpStatement. SendSetupStatement and ReceiveSetupStatement are grouped under
            // MessageSetup in the hierarchy, not under Statement, so listing them directly here
            // does not overlap with the Statement expansion.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent].Add(EAbstractEntity.ECUModule);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent].Add(EAbstractEntity.Statement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent].Add(EEntity.SendSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsContent].Add(EAbstractEntity.ProtocolDefinition);

            // Lists ten entries, three of them abstract. EthernetFrame is listed directly and is
            // also a child of MessageFrame, so expanding the list yields EthernetFrame twice.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EAbstractEntity.Statement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.SendSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EAbstractEntity.MessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.EnumCell);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.EthernetFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckForbiddenMessageIdsUniqueness].Add(EEntity.UDPFrame);

            // The abstract MessageFrame adds RemoteFrame and EthernetFrame on expansion. Those two
            // are not among this check's four concrete frame-like entries.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EAbstractEntity.Statement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EEntity.SendSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EAbstractEntity.MessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckXcpMessagesFromStbl].Add(EEntity.EnumCell);

            // All five entries are concrete. PgMessageFrame is a child of J1939Frame in the
            // hierarchy, but J1939Frame itself is not listed, so its sibling J1939MessageFrame is
            // not covered by this check.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages].Add(EEntity.RemoteMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages].Add(EEntity.PgMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckSpecialJ1939Messages].Add(EEntity.PgiMessageFrame);

            // Lists three abstract entries (Bus, ECUModule, ProtocolDefinition), which together
            // expand to nine concrete kinds, plus two concrete frames and the abstract
            // MessageFrame.
            checkedEntities.Add(ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage, new List<Object>());
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EAbstractEntity.Bus);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EAbstractEntity.ECUModule);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EAbstractEntity.MessageFrame);
            checkedEntities[ECheck.Check_MessageFrame_Attributes_ForbiddenMessages_CheckFramesetMessage].Add(EEntity.ReceiveMessageFrame);

            // Holds the same six entries as the preceding check but in a different order. Any
            // reader comparing lists position by position would treat them as different, while a
            // set comparison treats them as equal.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EAbstractEntity.Bus);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EAbstractEntity.ECUModule);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksum_CheckBoolean].Add(EAbstractEntity.MessageFrame);

            // The forced-true and forced-false checksum checks below register different entity
            // sets, even though their keys differ only in the True/False part of the name.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumType, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumType].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumType].Add(EEntity.ReceiveMessageFrame);

            // Lists RemoteFrame and RemoteMessageFrame only. Neither is shared with the
            // checksum-type list registered just above.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumName, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumName].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumTrue_CheckChecksumName].Add(EEntity.RemoteMessageFrame);

            // Holds eight entries. ConstantSignal is a child of the abstract Signal in the
            // hierarchy, but it is listed here on its own without the other signal kinds.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.ConstantSignal);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.DeclarationStatement);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumType].Add(EEntity.BlockDefinition);

            // Lists two entries, one of them the abstract ProtocolDefinition, which expands to
            // three concrete protocol kinds.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumName, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumName].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ForcedChecksumFalse_CheckChecksumName].Add(EAbstractEntity.ProtocolDefinition);

            // The checksum-type and checksum-name checks on receive frames each register
            // PgiMessageFrame alone.
            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ChecksumType_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ChecksumType_CheckName].Add(EEntity.PgiMessageFrame);

            checkedEntities.Add(ECheck.Check_ReceiveMessageFrame_Attributes_ChecksumName_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_ReceiveMessageFrame_Attributes_ChecksumName_CheckName].Add(EEntity.PgiMessageFrame);

            // InfoAlive and InfoEAGTime are grouped under the abstract DataBase category in the
            // hierarchy, but they appear here as concrete entries.
            checkedEntities.Add(ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckBoolean].Add(EEntity.PgiMessageFrame);
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckBoolean].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckBoolean].Add(EEntity.InfoEAGTime);

            // EEntity.Database is a concrete kind, distinct from the EAbstractEntity.DataBase key
            // of the hierarchy, so it is not expanded. Signal expands to ConstantSignal,
            // FrozenSignal, MultiplexedSignal and MultiplexerIndexedSignal.
            checkedEntities.Add(ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckNumberOfCells, new List<Object>());
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckNumberOfCells].Add(EEntity.Database);
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckNumberOfCells].Add(EAbstractEntity.Statement);
            checkedEntities[ECheck.Check_PgReceiveMessageFrame_Attributes_SequentialInitialization_CheckNumberOfCells].Add(EAbstractEntity.Signal);

            // Holds the same three entries as the preceding check, in the same order, but in its
            // own List instance.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_SendOnEvent_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_SendOnEvent_CheckBoolean].Add(EEntity.Database);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_SendOnEvent_CheckBoolean].Add(EAbstractEntity.Statement);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_SendOnEvent_CheckBoolean].Add(EAbstractEntity.Signal);

            // Lists PgiMessageFrame alone.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_SendOnValueChange_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_SendOnValueChange_CheckBoolean].Add(EEntity.PgiMessageFrame);

            // InfoAlive and InfoPG both belong to the DataBase group in the hierarchy.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_ChecksumType_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_ChecksumType_CheckName].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_ChecksumType_CheckName].Add(EEntity.InfoPG);

            // PTPStatement is a child of the DataBase group, while UDPFrame is not listed under
            // any abstract key in the hierarchy.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_ChecksumName_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_ChecksumName_CheckName].Add(EEntity.PTPStatement);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_ChecksumName_CheckName].Add(EEntity.UDPFrame);

            // Holds the same six entries, in the same order, as the forced-checksum boolean check
            // registered earlier.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EAbstractEntity.Bus);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EAbstractEntity.ECUModule);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterType_CheckName].Add(EAbstractEntity.MessageFrame);

            // Lists four concrete frame kinds. PgMessageFrame is a J1939Frame child, while
            // PgiMessageFrame belongs to the DataBase and FibexDataBase groups.
            checkedEntities.Add(ECheck.Check_SendMessageFrame_Attributes_AliveCounterName_CheckName, new List<Object>());
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterName_CheckName].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterName_CheckName].Add(EEntity.RemoteMessageFrame);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterName_CheckName].Add(EEntity.PgMessageFrame);
            checkedEntities[ECheck.Check_SendMessageFrame_Attributes_AliveCounterName_CheckName].Add(EEntity.PgiMessageFrame);

            // ConstantSignal is listed concretely here, so the other Signal children are not
            // covered by this check.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_SignalValueType_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_SignalValueType_CheckMatches].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_Signal_Attributes_SignalValueType_CheckMatches].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_Signal_Attributes_SignalValueType_CheckMatches].Add(EEntity.ConstantSignal);

            // The minimum and maximum attribute checks register unrelated entity sets:
            // BlockDefinition here, and DeclarationStatement with ConstantSignal in the next
            // check.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Minimum_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Minimum_CheckMatches].Add(EEntity.BlockDefinition);

            checkedEntities.Add(ECheck.Check_Signal_Attributes_Maximum_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Maximum_CheckMatches].Add(EEntity.DeclarationStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_Maximum_CheckMatches].Add(EEntity.ConstantSignal);

            // The factor and offset checks share PgiMessageFrame, InfoAlive and InfoEAGTime. Only
            // the factor list adds InfoPG.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Factor_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Factor_CheckMatches].Add(EEntity.PgiMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_Factor_CheckMatches].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_Signal_Attributes_Factor_CheckMatches].Add(EEntity.InfoEAGTime);
            checkedEntities[ECheck.Check_Signal_Attributes_Factor_CheckMatches].Add(EEntity.InfoPG);

            checkedEntities.Add(ECheck.Check_Signal_Attributes_Offset_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Offset_CheckMatches].Add(EEntity.PgiMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_Offset_CheckMatches].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_Signal_Attributes_Offset_CheckMatches].Add(EEntity.InfoEAGTime);

            // Lists PgiMessageFrame alone.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Unit_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Unit_CheckMatches].Add(EEntity.PgiMessageFrame);

            // Lists four entries, one of them the abstract ProtocolDefinition, which expands to
            // three concrete protocol kinds.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Snvp_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Snvp_CheckMatches].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_Signal_Attributes_Snvp_CheckMatches].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_Signal_Attributes_Snvp_CheckMatches].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_Signal_Attributes_Snvp_CheckMatches].Add(EEntity.BlockDefinition);

            // Registered with an empty list, so the key exists but maps to no entities.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_IllegalEventInputFlag_CheckBoolean, new List<Object>());

            // Lists the abstract ProtocolDefinition and the concrete BlockDefinition.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_EventControlled_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_EventControlled_CheckBoolean].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_Signal_Attributes_EventControlled_CheckBoolean].Add(EEntity.BlockDefinition);

            // This check and the next one are both registered with empty lists, so both keys exist
            // but map to no entities.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Multiplexed_CheckMatches, new List<Object>());

            checkedEntities.Add(ECheck.Check_Signal_Attributes_MultiplexerIndex_CheckMatches, new List<Object>());

            // With eleven entries, this is the longest list in this method. ProtocolDefinition is
            // the only abstract entry, so expansion through the hierarchy replaces it with three
            // concrete protocol kinds.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.DeclarationStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.EnumCell);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.BlockDefinition);
            checkedEntities[ECheck.Check_Signal_Attributes_RefFixedValue_CheckMatches].Add(EEntity.CaFunctionDefinition);

            // Lists the same four concrete frame kinds as the alive-counter-name check, in the
            // same order.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_ABoolean_CheckDifferent, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_ABoolean_CheckDifferent].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_ABoolean_CheckDifferent].Add(EEntity.RemoteMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_ABoolean_CheckDifferent].Add(EEntity.PgMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_ABoolean_CheckDifferent].Add(EEntity.PgiMessageFrame);

            // IPv4Statement and PTPStatement are DataBase children in the hierarchy. EthernetFrame
            // is a MessageFrame child but is listed concretely here.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Byte_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Byte_CheckMatches].Add(EEntity.IPv4Statement);
            checkedEntities[ECheck.Check_Signal_Attributes_Byte_CheckMatches].Add(EEntity.EthernetFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_Byte_CheckMatches].Add(EEntity.PTPStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_Byte_CheckMatches].Add(EEntity.UDPFrame);

            // Lists three concrete kinds, all of them children of the DataBase group.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_Bit_CheckMatches, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_Bit_CheckMatches].Add(EEntity.PgiMessageFrame);
            checkedEntities[ECheck.Check_Signal_Attributes_Bit_CheckMatches].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_Signal_Attributes_Bit_CheckMatches].Add(EEntity.InfoPG);

            // Uses the concrete EEntity.Database rather than the abstract DataBase category, so
            // none of the DataBase group's other children are covered by this check.
            checkedEntities.Add(ECheck.Check_Signal_Attributes_EnumName_CheckBoolean, new List<Object>());
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EEntity.Database);
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EEntity.ConstantSignal);
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EEntity.DeclarationStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EEntity.ReceiveSetupStatement);
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_Signal_Attributes_EnumName_CheckBoolean].Add(EEntity.BlockDefinition);

            // Registered with an empty list, so the key exists but maps to no entities.
            checkedEntities.Add(ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckUnhandledSetupElement, new List<Object>());

            // Lists four entries, one of them the abstract ProtocolDefinition.
            checkedEntities.Add(ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckDoubleNames, new List<Object>());
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckDoubleNames].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckDoubleNames].Add(EEntity.ConstantSignal);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckDoubleNames].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckDoubleNames].Add(EEntity.BlockDefinition);

            // Lists IPv4Statement alone.
            checkedEntities.Add(ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSenderName, new List<Object>());
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSenderName].Add(EEntity.IPv4Statement);

            // Lists the same four concrete kinds as the factor check, in the same order.
            checkedEntities.Add(ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSetupMethodSignificance, new List<Object>());
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSetupMethodSignificance].Add(EEntity.PgiMessageFrame);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSetupMethodSignificance].Add(EEntity.InfoAlive);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSetupMethodSignificance].Add(EEntity.InfoEAGTime);
            checkedEntities[ECheck.Check_SetupStatement_Attributes_SetupMethod_CheckSetupMethodSignificance].Add(EEntity.InfoPG);

            // Lists seven entries. The next check's list drops ReceiveMessageFrame and
            // EthernetFrame from this set and keeps the other five in a different order.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.ReceiveMessageFrame);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.EthernetFrame);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitches].Add(EEntity.BlockDefinition);

            // Lists the five entries noted above, with ProtocolDefinition as the only abstract
            // one.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchName].Add(EEntity.BlockDefinition);

            // Every entry here is abstract. On expansion, Bus yields three kinds, ECUModule three
            // and Signal four, for ten concrete kinds in total.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchesValues, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchesValues].Add(EAbstractEntity.Bus);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchesValues].Add(EAbstractEntity.ECUModule);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSingleSwitchesValues].Add(EAbstractEntity.Signal);

            // Lists two FlexRay-specific kinds only, so the CAN and LIN siblings under Bus and
            // ECUModule are not covered.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSignalCondition, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSignalCondition].Add(EEntity.FlexRayBus);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSignalCondition].Add(EEntity.FlexRayECUModule);

            // Lists three entries, one of them the abstract ProtocolDefinition.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSwitchLevels, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSwitchLevels].Add(EEntity.FlexRayECUModule);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSwitchLevels].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_Switches_CheckSwitchLevels].Add(EEntity.SendMessageFrame);

            // Lists FlexRayBus alone.
            checkedEntities.Add(ECheck.Check_FrameswitchStatement_Attributes_SetupStatements_CheckSetupStatementsCount, new List<Object>());
            checkedEntities[ECheck.Check_FrameswitchStatement_Attributes_SetupStatements_CheckSetupStatementsCount].Add(EEntity.FlexRayBus);

            // This check and several of the data-type-mapping checks below each register
            // FrozenSignal alone.
            checkedEntities.Add(ECheck.Check_ProtocolDefinition_Attributes_DecodingOnly_CheckTypeCaDecodingOnly, new List<Object>());
            checkedEntities[ECheck.Check_ProtocolDefinition_Attributes_DecodingOnly_CheckTypeCaDecodingOnly].Add(EEntity.FrozenSignal);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCaBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCaBusMapping].Add(EEntity.FrozenSignal);

            // The Crp and Cmp data-type checks register the same two entries, FlexRayECUModule and
            // ProtocolDefinition, each in its own list.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCrpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCrpBusMapping].Add(EEntity.FlexRayECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCrpBusMapping].Add(EAbstractEntity.ProtocolDefinition);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCmpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCmpBusMapping].Add(EEntity.FlexRayECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeCmpBusMapping].Add(EAbstractEntity.ProtocolDefinition);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeHlpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeHlpBusMapping].Add(EEntity.FrozenSignal);

            // Adds SendMessageFrame to the pair used by the Crp and Cmp data-type checks.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinBusMapping].Add(EEntity.FlexRayECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinBusMapping].Add(EAbstractEntity.ProtocolDefinition);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinBusMapping].Add(EEntity.SendMessageFrame);

            // The Lin slave and Lin master data-type checks register different single entries,
            // EthernetFrame and SendMessageFrame.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinSlaveBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinSlaveBusMapping].Add(EEntity.EthernetFrame);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinMasterBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_Datatype_CheckAgainstTypeLinMasterBusMapping].Add(EEntity.SendMessageFrame);

            // MultiplexedSignal and MultiplexerIndexedSignal are both children of the abstract
            // Signal, which is also listed here, so expanding this list yields each of them twice.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCaBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCaBusMapping].Add(EEntity.LinECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCaBusMapping].Add(EAbstractEntity.Signal);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCaBusMapping].Add(EEntity.MultiplexedSignal);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCaBusMapping].Add(EEntity.MultiplexerIndexedSignal);

            // Lists LinBus alone, a concrete child of the abstract Bus.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCrpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCrpBusMapping].Add(EEntity.LinBus);

            // HlpProtocolDefinition is a concrete child of ProtocolDefinition, listed here without
            // its two siblings.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCmpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCmpBusMapping].Add(EEntity.LinECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeCmpBusMapping].Add(EEntity.HlpProtocolDefinition);

            // Lin is the only abstract entry in this table with nine children, running from
            // LinErrorFunctionDefinition through LinSlave. With LinECUModule and
            // LINScheduleStatement, the expanded list covers eleven concrete kinds.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeHlpBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeHlpBusMapping].Add(EEntity.LinECUModule);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeHlpBusMapping].Add(EEntity.LINScheduleStatement);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeHlpBusMapping].Add(EAbstractEntity.Lin);

            // The three default-datatype checks for Lin, Lin slave and Lin master bus mappings
            // register the same two entries, each in its own list.
            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinBusMapping].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinBusMapping].Add(EEntity.HlpProtocolDefinition);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinSlaveBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinSlaveBusMapping].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinSlaveBusMapping].Add(EEntity.HlpProtocolDefinition);

            checkedEntities.Add(ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinMasterBusMapping, new List<Object>());
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinMasterBusMapping].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_DataTypeMapping_Attributes_DefaultDatatype_CheckAgainstTypeLinMasterBusMapping].Add(EEntity.HlpProtocolDefinition);

            // CrpBusMapping, CmpBusMapping and CaBusMapping are the three children of the abstract
            // BusMapping, but they are listed individually here instead of through that key.
            checkedEntities.Add(ECheck.Check_AliveConfig_CheckOk, new List<Object>());
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.LinBus);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.LinECUModule);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.HlpProtocolDefinition);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.SendMessageFrame);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.CrpBusMapping);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.CmpBusMapping);
            checkedEntities[ECheck.Check_AliveConfig_CheckOk].Add(EEntity.CaBusMapping);

            // LinErrorFunctionDefinition appears under both the Lin and TypeLin keys in the
            // hierarchy, and it is listed concretely here.
            checkedEntities.Add(ECheck.Check_J1939MH_Attributes_DLC_CheckPairs, new List<Object>());
            checkedEntities[ECheck.Check_J1939MH_Attributes_DLC_CheckPairs].Add(EEntity.LinErrorFunctionDefinition);

            // Lists three concrete kinds. Of these, only EthernetFrame has a parent (MessageFrame)
            // in the hierarchy, and PTPStatement is a DataBase child.
            checkedEntities.Add(ECheck.Check_J1939TPTxRx_Attributes_DLC_CheckMinimum, new List<Object>());
            checkedEntities[ECheck.Check_J1939TPTxRx_Attributes_DLC_CheckMinimum].Add(EEntity.EthernetFrame);
            checkedEntities[ECheck.Check_J1939TPTxRx_Attributes_DLC_CheckMinimum].Add(EEntity.PTPStatement);
            checkedEntities[ECheck.Check_J1939TPTxRx_Attributes_DLC_CheckMinimum].Add(EEntity.UDPFrame);

            // CaProtocolDefinition is a concrete child of ProtocolDefinition, so this check covers
            // only that one protocol kind.
            checkedEntities.Add(ECheck.Check_J1939TPBAMTx_Attributes_DLC_CheckMinimum, new List<Object>());
            checkedEntities[ECheck.Check_J1939TPBAMTx_Attributes_DLC_CheckMinimum].Add(EEntity.BlockDefinition);
            checkedEntities[ECheck.Check_J1939TPBAMTx_Attributes_DLC_CheckMinimum].Add(EEntity.CanECUModule);
            checkedEntities[ECheck.Check_J1939TPBAMTx_Attributes_DLC_CheckMinimum].Add(EEntity.CanBus);
            checkedEntities[ECheck.Check_J1939TPBAMTx_Attributes_DLC_CheckMinimum].Add(EEntity.CaProtocolDefinition);

            // Lists BlockDefinition alone.
            checkedEntities.Add(ECheck.Check_J1939TPxT_Attributes_J1939PDUType_CheckSingleMessages, new List<Object>());
            checkedEntities[ECheck.Check_J1939TPxT_Attributes_J1939PDUType_CheckSingleMessages].Add(EEntity.BlockDefinition);

            // The calculated-ID and measured-ID checks share J1939MessageFrame and RemoteFrame.
            // Only the calculated-ID list adds SwitchesStatement.
            checkedEntities.Add(ECheck.Check_PdaSignals_UcBusCalculatedSignalIDs, new List<Object>());
            checkedEntities[ECheck.Check_PdaSignals_UcBusCalculatedSignalIDs].Add(EEntity.J1939MessageFrame);
            checkedEntities[ECheck.Check_PdaSignals_UcBusCalculatedSignalIDs].Add(EEntity.RemoteFrame);
            checkedEntities[ECheck.Check_PdaSignals_UcBusCalculatedSignalIDs].Add(EEntity.SwitchesStatement);

            checkedEntities.Add(ECheck.Check_PdaSignals_UcBusMeasuredSignalIDs, new List<Object>());
            checkedEntities[ECheck.Check_PdaSignals_UcBusMeasuredSignalIDs].Add(EEntity.J1939MessageFrame);
            checkedEntities[ECheck.Check_PdaSignals_UcBusMeasuredSignalIDs].Add(EEntity.RemoteFrame);

            // CaFunctionDefinition, CrpFunctionDefinition and CmpFunctionDefinition are the three
            // children of the abstract FunctionDefinition, listed one by one here.
            checkedEntities.Add(ECheck.Check_PdaSignals_Backup, new List<Object>());
            checkedEntities[ECheck.Check_PdaSignals_Backup].Add(EEntity.EthernetFrame);
            checkedEntities[ECheck.Check_PdaSignals_Backup].Add(EEntity.EnumCell);
            checkedEntities[ECheck.Check_PdaSignals_Backup].Add(EEntity.CaFunctionDefinition);
            checkedEntities[ECheck.Check_PdaSignals_Backup].Add(EEntity.CrpFunctionDefinition);
            checkedEntities[ECheck.Check_PdaSignals_Backup].Add(EEntity.CmpFunctionDefinition);
        }

        /// <summary>
        /// Initializes the hierarchy tree which contains the entity hierarchy of the project.
        /// Each dictionary key represents an abstract entity. 
        /// This abstract entity has one or more descendant EEntity entities, that means that this abstract
        /// entity has this EEntity asections. This information can be used to find all descendant nodes
        /// of an abstract entity.
        /// </summary>
        /// <param name="hierarchy">The hierarchy tree which contains the entity hierarchy of the project.</param>
        public static void DefineEntityHierarchy(ref IDictionary<EAbstractEntity, ICollection<EEntity>> hierarchy)
        {
            // Uses the same null-or-clear pattern as DefineCheckedEntities. A null argument gets a
            // new dictionary through the ref parameter, and an existing one is emptied in place so
            // that the Adds below do not hit existing keys.
            if (hierarchy == null)
            {
                // The caller's variable points to this dictionary from here on, so an exception in
                // a later Add leaves the caller with a partially built hierarchy.
                hierarchy = new Dictionary<EAbstractEntity, ICollection<EEntity>>();
            }
            else
            {
                // Without this clear, Dictionary.Add would throw ArgumentException at the first
                // key of a second call on the same instance.
                hierarchy.Clear();
            }

            // Values are typed ICollection<EEntity>, so every child is a concrete kind and no
            // abstract key nests another. Finding the descendants of a category is therefore a
            // single dictionary read with no recursion. The EAbstractEntity.DataBase key is a
            // different value from EEntity.Database, which is one of its children.
            hierarchy.Add(EAbstractEntity.DataBase, new List<EEntity>());
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.Database);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.SendMessageFrame);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.Workspace);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.FrameswitchStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.PgiMessageFrame);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.SetupStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoStandModuleTable);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.LINScheduleStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.ConstantSignal);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.FrozenSignal);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.DeclarationStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.J1939Statement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.PgStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.XcpStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.IPv4Statement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.PTPStatement);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.ReferenceTime);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoAlive);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoAssignments);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoAuto);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoCurrentTarget);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoEAGTime);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoSignals);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoSNVP);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoSP);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.InfoDirect);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.MapEntry);
            hierarchy[EAbstractEntity.DataBase].Add(EEntity.SwitchesStatement);

            // Shares six children with the DataBase group: Database, SendMessageFrame, Workspace,
            // FrameswitchStatement, PgiMessageFrame and SetupStatement. A concrete kind can belong
            // to several categories, so a reverse lookup from a child to its parent does not give
            // a single answer.
            hierarchy.Add(EAbstractEntity.FibexDataBase, new List<EEntity>());
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.CanBus);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.FlexRayBus);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.LinBus);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.CanECUModule);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.FlexRayECUModule);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.LinECUModule);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.LinMaster);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.LinSlave);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.Database);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.SendMessageFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.Workspace);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.RemoteFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.EthernetFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.PgMessageFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.J1939MessageFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.InfoGlobalJ1939);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.InfoGlobalLIN);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.FrameswitchStatement);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.PgiMessageFrame);
            hierarchy[EAbstractEntity.FibexDataBase].Add(EEntity.SetupStatement);

            // This is the expansion behind every abstract Bus entry in the checked-entities table.
            // The same three kinds also appear under FibexDataBase.
            hierarchy.Add(EAbstractEntity.Bus, new List<EEntity>());
            hierarchy[EAbstractEntity.Bus].Add(EEntity.CanBus);
            hierarchy[EAbstractEntity.Bus].Add(EEntity.FlexRayBus);
            hierarchy[EAbstractEntity.Bus].Add(EEntity.LinBus);

            // This is the expansion behind every abstract ECUModule entry in the checked-entities
            // table.
            hierarchy.Add(EAbstractEntity.ECUModule, new List<EEntity>());
            hierarchy[EAbstractEntity.ECUModule].Add(EEntity.CanECUModule);
            hierarchy[EAbstractEntity.ECUModule].Add(EEntity.FlexRayECUModule);
            hierarchy[EAbstractEntity.ECUModule].Add(EEntity.LinECUModule);

            // The first seven children match TypeLin in the same order. LinMaster and LinSlave
            // appear only here and under FibexDataBase.
            hierarchy.Add(EAbstractEntity.Lin, new List<EEntity>());
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinErrorFunctionDefinition);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinMessageFunctionDefinition);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinProtocolDefinition);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinSlaveFunctionDefinition);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinMasterFunctionDefinition);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinSlaveMapping);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinMasterMapping);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinMaster);
            hierarchy[EAbstractEntity.Lin].Add(EEntity.LinSlave);

            // Holds seven children, all of which are also children of Lin.
            hierarchy.Add(EAbstractEntity.TypeLin, new List<EEntity>());
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinErrorFunctionDefinition);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinMessageFunctionDefinition);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinProtocolDefinition);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinSlaveFunctionDefinition);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinMasterFunctionDefinition);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinSlaveMapping);
            hierarchy[EAbstractEntity.TypeLin].Add(EEntity.LinMasterMapping);

            // MultiplexedSignal and MultiplexerIndexedSignal belong to both Signal and
            // MultiplexSignal, so removing one of these lines would not remove the kind from the
            // other category.
            hierarchy.Add(EAbstractEntity.Signal, new List<EEntity>());
            hierarchy[EAbstractEntity.Signal].Add(EEntity.ConstantSignal);
            hierarchy[EAbstractEntity.Signal].Add(EEntity.FrozenSignal);
            hierarchy[EAbstractEntity.Signal].Add(EEntity.MultiplexedSignal);
            hierarchy[EAbstractEntity.Signal].Add(EEntity.MultiplexerIndexedSignal);

            hierarchy.Add(EAbstractEntity.MultiplexSignal, new List<EEntity>());
            hierarchy[EAbstractEntity.MultiplexSignal].Add(EEntity.MultiplexedSignal);
            hierarchy[EAbstractEntity.MultiplexSignal].Add(EEntity.MultiplexerIndexedSignal);

            // Holds no setup statements. Those are grouped under MessageSetup, so an abstract
            // Statement entry never expands to SendSetupStatement or ReceiveSetupStatement.
            hierarchy.Add(EAbstractEntity.Statement, new List<EEntity>());
            hierarchy[EAbstractEntity.Statement].Add(EEntity.DeclarationStatement);
            hierarchy[EAbstractEntity.Statement].Add(EEntity.J1939Statement);
            hierarchy[EAbstractEntity.Statement].Add(EEntity.PgStatement);
            hierarchy[EAbstractEntity.Statement].Add(EEntity.XcpStatement);

            // SendSetupStatement and ReceiveSetupStatement are distinct from the
            // EEntity.SetupStatement listed under the DataBase and FibexDataBase groups.
            hierarchy.Add(EAbstractEntity.MessageSetup, new List<EEntity>());
            hierarchy[EAbstractEntity.MessageSetup].Add(EEntity.SendSetupStatement);
            hierarchy[EAbstractEntity.MessageSetup].Add(EEntity.ReceiveSetupStatement);

            // This is the expansion behind every abstract ProtocolDefinition entry in the
            // checked-entities table.
            hierarchy.Add(EAbstractEntity.ProtocolDefinition, new List<EEntity>());
            hierarchy[EAbstractEntity.ProtocolDefinition].Add(EEntity.CaProtocolDefinition);
            hierarchy[EAbstractEntity.ProtocolDefinition].Add(EEntity.CrpProtocolDefinition);
            hierarchy[EAbstractEntity.ProtocolDefinition].Add(EEntity.HlpProtocolDefinition);

            // This key is not referenced in the checked-entities table, which lists these three
            // function kinds individually.
            hierarchy.Add(EAbstractEntity.FunctionDefinition, new List<EEntity>());
            hierarchy[EAbstractEntity.FunctionDefinition].Add(EEntity.CaFunctionDefinition);
            hierarchy[EAbstractEntity.FunctionDefinition].Add(EEntity.CrpFunctionDefinition);
            hierarchy[EAbstractEntity.FunctionDefinition].Add(EEntity.CmpFunctionDefinition);

            // The three children here match the three bus-mapping kinds listed concretely in the
            // alive-config check.
            hierarchy.Add(EAbstractEntity.BusMapping, new List<EEntity>());
            hierarchy[EAbstractEntity.BusMapping].Add(EEntity.CaBusMapping);
            hierarchy[EAbstractEntity.BusMapping].Add(EEntity.CrpBusMapping);
            hierarchy[EAbstractEntity.BusMapping].Add(EEntity.CmpBusMapping);

            // Holds only RemoteFrame and EthernetFrame, so an abstract MessageFrame entry does not
            // expand to SendMessageFrame, ReceiveMessageFrame or the Pg frame kinds.
            hierarchy.Add(EAbstractEntity.MessageFrame, new List<EEntity>());
            hierarchy[EAbstractEntity.MessageFrame].Add(EEntity.RemoteFrame);
            hierarchy[EAbstractEntity.MessageFrame].Add(EEntity.EthernetFrame);

            // PgMessageFrame and J1939MessageFrame are both also children of FibexDataBase.
            hierarchy.Add(EAbstractEntity.J1939Frame, new List<EEntity>());
            hierarchy[EAbstractEntity.J1939Frame].Add(EEntity.PgMessageFrame);
            hierarchy[EAbstractEntity.J1939Frame].Add(EEntity.J1939MessageFrame);

            // Both InfoGlobal children also appear under FibexDataBase.
            hierarchy.Add(EAbstractEntity.InfoGlobal, new List<EEntity>());
            hierarchy[EAbstractEntity.InfoGlobal].Add(EEntity.InfoGlobalJ1939);
            hierarchy[EAbstractEntity.InfoGlobal].Add(EEntity.InfoGlobalLIN);

            // The categories that the gateway's connect calls pass for an element of several kinds.
            hierarchy.Add(EAbstractEntity.Cluster, new List<EEntity>());
            // Each of the cluster, channel, frame-triggering and connector categories from here on
            // lists one child per bus family.
            hierarchy[EAbstractEntity.Cluster].Add(EEntity.FlexRayCluster);
            hierarchy[EAbstractEntity.Cluster].Add(EEntity.CANCluster);
            hierarchy[EAbstractEntity.Cluster].Add(EEntity.LINCluster);

            hierarchy.Add(EAbstractEntity.Channel, new List<EEntity>());
            hierarchy[EAbstractEntity.Channel].Add(EEntity.FlexRayChannel);
            hierarchy[EAbstractEntity.Channel].Add(EEntity.CANChannel);
            hierarchy[EAbstractEntity.Channel].Add(EEntity.LINChannel);

            hierarchy.Add(EAbstractEntity.CommunicationController, new List<EEntity>());
            hierarchy[EAbstractEntity.CommunicationController].Add(EEntity.FlexRayCommunicationController);
            hierarchy[EAbstractEntity.CommunicationController].Add(EEntity.CANCommunicationController);
            // LINMaster and LINSlave are separate identifiers from the LinMaster and LinSlave used
            // under FibexDataBase and Lin, because C# identifiers are case-sensitive. A lookup for
            // one spelling never matches the other.
            hierarchy[EAbstractEntity.CommunicationController].Add(EEntity.LINMaster);
            hierarchy[EAbstractEntity.CommunicationController].Add(EEntity.LINSlave);

            // Holds four children, one more than the related cluster and channel categories,
            // because it adds UnspecifiedECUConnector.
            hierarchy.Add(EAbstractEntity.ECUConnector, new List<EEntity>());
            hierarchy[EAbstractEntity.ECUConnector].Add(EEntity.FlexRayECUConnector);
            hierarchy[EAbstractEntity.ECUConnector].Add(EEntity.CANECUConnector);
            hierarchy[EAbstractEntity.ECUConnector].Add(EEntity.LINECUConnector);
            hierarchy[EAbstractEntity.ECUConnector].Add(EEntity.UnspecifiedECUConnector);

            // Lists one frame-triggering kind for each of FlexRay, CAN and LIN.
            hierarchy.Add(EAbstractEntity.FrameTriggering, new List<EEntity>());
            hierarchy[EAbstractEntity.FrameTriggering].Add(EEntity.FlexRayFrameTriggering);
            hierarchy[EAbstractEntity.FrameTriggering].Add(EEntity.CANFrameTriggering);
            hierarchy[EAbstractEntity.FrameTriggering].Add(EEntity.LINFrameTriggering);

            // Lists three LIN frame kinds.
            hierarchy.Add(EAbstractEntity.LINFrame, new List<EEntity>());
            hierarchy[EAbstractEntity.LINFrame].Add(EEntity.UnconditionalFrame);
            hierarchy[EAbstractEntity.LINFrame].Add(EEntity.SporadicFrame);
            hierarchy[EAbstractEntity.LINFrame].Add(EEntity.EventTriggeredFrame);

            // The eight children here reappear in the same order under LINScheduleTableEntry, so a
            // change to one list usually needs a matching change to the other.
            hierarchy.Add(EAbstractEntity.LINConfigurationEntry, new List<EEntity>());
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.AssignNadEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.ConditionalChangeNadEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.AssignFrameIDEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.UnAssignFrameIDEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.AssignFrameIdRangeEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.SaveConfigurationEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.DataDumpEntry);
            hierarchy[EAbstractEntity.LINConfigurationEntry].Add(EEntity.FreeFormatEntry);

            // Holds ApplicationEntry followed by the eight LINConfigurationEntry children, for
            // nine entries.
            hierarchy.Add(EAbstractEntity.LINScheduleTableEntry, new List<EEntity>());
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.ApplicationEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.AssignNadEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.ConditionalChangeNadEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.AssignFrameIDEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.UnAssignFrameIDEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.AssignFrameIdRangeEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.SaveConfigurationEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.DataDumpEntry);
            hierarchy[EAbstractEntity.LINScheduleTableEntry].Add(EEntity.FreeFormatEntry);

            // Maps this key to two PDU kinds, StandardIPDU and MultiplexedIPDU.
            hierarchy.Add(EAbstractEntity.T_FRM_PDU, new List<EEntity>());
            hierarchy[EAbstractEntity.T_FRM_PDU].Add(EEntity.StandardIPDU);
            hierarchy[EAbstractEntity.T_FRM_PDU].Add(EEntity.MultiplexedIPDU);

            // Maps this key to two signal kinds, ISignal and ISignalGroup.
            hierarchy.Add(EAbstractEntity.T_FRM_SGNL, new List<EEntity>());
            hierarchy[EAbstractEntity.T_FRM_SGNL].Add(EEntity.ISignal);
            hierarchy[EAbstractEntity.T_FRM_SGNL].Add(EEntity.ISignalGroup);
        }
    }
}
