/*
 * Gives the serializer model an encoder and a decoder for each of 84 enums, 80 from the data
 * namespace and 4 from the protocol namespace, so that a lone enum value travels as a one-field
 * message. Each writer takes the value boxed as object, unboxes it to its exact enum type, widens
 * it to int and emits field 1 with the varint wire type. Each reader ignores its obj argument and
 * returns a freshly boxed enum built from the reader's current integer. The routines are static
 * and share no state; they rely only on the writer or reader the caller hands them being
 * positioned at the right place. The pairs sit in name order ignoring case, data enums first and
 * then protocol ones.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    // Enums are written as the model writes a root enum value: field 1 as a varint of the int value.
    // The reader is listed in the tables only; TypeModel reads a root enum itself.
    protected static void WriteEActivityType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EActivityType)obj, writer); }
    /// <summary>
    /// Reads no field header itself. ReadInt32 decodes the value under whatever wire type the
    /// caller's header read left on the reader, which is Variant for what the writers emit. The obj
    /// argument, any value already held, is ignored, so the result always replaces an existing
    /// value rather than merging with it.
    /// </summary>
    protected static object ReadEActivityType(object obj, ProtoReader reader) { return (data.EActivityType)reader.ReadInt32(); }
    /// <summary>
    /// Worked bytes: EAttackType value 3 is written as 0x08 0x03. The 0x08 is field 1 shifted left
    /// three bits OR'd with wire type 0 (Variant), and 0x03 is the one-byte varint of the value.
    /// </summary>
    protected static void WriteEAttackType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EAttackType)obj, writer); }
    /// <summary>
    /// The cast from int to the enum checks nothing, so an integer that names no member of
    /// EAttackType still comes back as that enum, holding the raw number unchanged.
    /// </summary>
    protected static object ReadEAttackType(object obj, ProtoReader reader) { return (data.EAttackType)reader.ReadInt32(); }
    /// <summary>
    /// A value of 300 needs two varint bytes. Its low seven bits, 44, plus the continuation bit
    /// give 0xAC; then 300 &gt;&gt; 7 = 2 gives 0x02. The whole message is 0x08 0xAC 0x02.
    /// </summary>
    protected static void WriteEBagType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EBagType)obj, writer); }
    /// <summary>
    /// The result is the enum boxed as object, so each call allocates a box. The caller has to
    /// unbox it to EBagType to use it.
    /// </summary>
    protected static object ReadEBagType(object obj, ProtoReader reader) { return (data.EBagType)reader.ReadInt32(); }
    /// <summary>
    /// The header is written before the argument is unboxed. A null obj therefore throws
    /// NullReferenceException only after field 1's header is already in the writer, leaving a
    /// header with no value after it.
    /// </summary>
    protected static void WriteEBloodFightRankType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EBloodFightRankType)obj, writer); }
    protected static object ReadEBloodFightRankType(object obj, ProtoReader reader) { return (data.EBloodFightRankType)reader.ReadInt32(); }
    /// <summary>
    /// Negative values are costly. -1 takes the header plus ten bytes, nine 0xFF and a final 0x01,
    /// because a negative int32 written as a varint is sign-extended to 64 bits first.
    /// </summary>
    protected static void WriteEBloodFightSpotType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EBloodFightSpotType)obj, writer); }
    /// <summary>
    /// Reading that ten-byte varint back, ReadInt32 keeps the low 32 bits, so -1 returns as -1 and
    /// negative enum values round-trip intact.
    /// </summary>
    protected static object ReadEBloodFightSpotType(object obj, ProtoReader reader) { return (data.EBloodFightSpotType)reader.ReadInt32(); }
    /// <summary>
    /// Zero is written too, because the header is emitted unconditionally. EChatType value 0 still
    /// costs two bytes, 0x08 0x00, so the encoded message is never empty.
    /// </summary>
    protected static void WriteEChatType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EChatType)obj, writer); }
    protected static object ReadEChatType(object obj, ProtoReader reader) { return (data.EChatType)reader.ReadInt32(); }
    /// <summary>
    /// Every writer here uses field number 1 and the same wire type. An EClientType and any other
    /// enum holding the same number therefore produce identical bytes, so which enum to decode must
    /// come from the caller, not from the data.
    /// </summary>
    protected static void WriteEClientType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EClientType)obj, writer); }
    /// <summary>
    /// Like every reader here, it accepts any 32-bit result that ReadInt32 yields for the current
    /// field. No range of the enum is enforced.
    /// </summary>
    protected static object ReadEClientType(object obj, ProtoReader reader) { return (data.EClientType)reader.ReadInt32(); }
    /// <summary>
    /// The write and read of each pair must change together. The writer's Variant wire type and
    /// Int32 value are exactly what the reader's ReadInt32 expects to decode.
    /// </summary>
    protected static void WriteEConsumptionParams(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EConsumptionParams)obj, writer); }
    protected static object ReadEConsumptionParams(object obj, ProtoReader reader) { return (data.EConsumptionParams)reader.ReadInt32(); }
    protected static void WriteEDailyTargetType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EDailyTargetType)obj, writer); }
    protected static object ReadEDailyTargetType(object obj, ProtoReader reader) { return (data.EDailyTargetType)reader.ReadInt32(); }
    /// <summary>
    /// Two separate casts happen here. (data.EEquipType)obj unboxes the object, and (int) then
    /// converts the enum to the integer that WriteInt32 takes.
    /// </summary>
    protected static void WriteEEquipType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EEquipType)obj, writer); }
    protected static object ReadEEquipType(object obj, ProtoReader reader) { return (data.EEquipType)reader.ReadInt32(); }
    protected static void WriteEExpertAdviceType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EExpertAdviceType)obj, writer); }
    protected static object ReadEExpertAdviceType(object obj, ProtoReader reader) { return (data.EExpertAdviceType)reader.ReadInt32(); }
    /// <summary>
    /// The one-byte boundary: value 127 encodes as the single varint byte 0x7F, while 128 already
    /// needs 0x80 0x01. Messages for values up to 127 are therefore two bytes in all.
    /// </summary>
    protected static void WriteEFakeRandomType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFakeRandomType)obj, writer); }
    protected static object ReadEFakeRandomType(object obj, ProtoReader reader) { return (data.EFakeRandomType)reader.ReadInt32(); }
    protected static void WriteEFastBuyType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFastBuyType)obj, writer); }
    protected static object ReadEFastBuyType(object obj, ProtoReader reader) { return (data.EFastBuyType)reader.ReadInt32(); }
    /// <summary>
    /// WriteFieldHeader and WriteInt32 are static calls that take the writer as their last
    /// argument. The writer instance carries the output position between the two calls, so their
    /// order fixes header-then-value on the wire.
    /// </summary>
    protected static void WriteEFightBasePro(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFightBasePro)obj, writer); }
    protected static object ReadEFightBasePro(object obj, ProtoReader reader) { return (data.EFightBasePro)reader.ReadInt32(); }
    protected static void WriteEFightBuffParams(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFightBuffParams)obj, writer); }
    protected static object ReadEFightBuffParams(object obj, ProtoReader reader) { return (data.EFightBuffParams)reader.ReadInt32(); }
    protected static void WriteEFightReason(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFightReason)obj, writer); }
    protected static object ReadEFightReason(object obj, ProtoReader reader) { return (data.EFightReason)reader.ReadInt32(); }
    protected static void WriteEFormationRelation(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFormationRelation)obj, writer); }
    protected static object ReadEFormationRelation(object obj, ProtoReader reader) { return (data.EFormationRelation)reader.ReadInt32(); }
    /// <summary>
    /// The largest int, 2147483647, needs five varint bytes: four 0xFF for its lower 28 bits and
    /// then 0x07 for the top three bits. That gives a six-byte message.
    /// </summary>
    protected static void WriteEFunctionLevelActivityType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFunctionLevelActivityType)obj, writer); }
    protected static object ReadEFunctionLevelActivityType(object obj, ProtoReader reader) { return (data.EFunctionLevelActivityType)reader.ReadInt32(); }
    protected static void WriteEFunctionLevelOpenType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EFunctionLevelOpenType)obj, writer); }
    protected static object ReadEFunctionLevelOpenType(object obj, ProtoReader reader) { return (data.EFunctionLevelOpenType)reader.ReadInt32(); }
    /// <summary>
    /// int.MinValue becomes ten varint bytes after sign extension: 0x80 four times, then 0xF8, then
    /// 0xFF four times, then 0x01. With the header, that is eleven bytes, the longest any writer
    /// here produces.
    /// </summary>
    protected static void WriteEGameSettingIds(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EGameSettingIds)obj, writer); }
    protected static object ReadEGameSettingIds(object obj, ProtoReader reader) { return (data.EGameSettingIds)reader.ReadInt32(); }
    protected static void WriteEGemType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EGemType)obj, writer); }
    protected static object ReadEGemType(object obj, ProtoReader reader) { return (data.EGemType)reader.ReadInt32(); }
    protected static void WriteEGiftType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EGiftType)obj, writer); }
    protected static object ReadEGiftType(object obj, ProtoReader reader) { return (data.EGiftType)reader.ReadInt32(); }
    /// <summary>
    /// The pairs are ordered ignoring case, so EGMType follows EGiftType. A plain ordinal sort
    /// would put it before EGemType, because capital M sorts below small e and i there.
    /// </summary>
    protected static void WriteEGMType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EGMType)obj, writer); }
    protected static object ReadEGMType(object obj, ProtoReader reader) { return (data.EGMType)reader.ReadInt32(); }
    /// <summary>
    /// Message length ranges from two bytes, for values 0 through 127, up to six for large
    /// non-negative values and eleven for any negative value. The length is the header byte plus
    /// the varint.
    /// </summary>
    protected static void WriteEHeroType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EHeroType)obj, writer); }
    protected static object ReadEHeroType(object obj, ProtoReader reader) { return (data.EHeroType)reader.ReadInt32(); }
    protected static void WriteEHttpGiftType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EHttpGiftType)obj, writer); }
    protected static object ReadEHttpGiftType(object obj, ProtoReader reader) { return (data.EHttpGiftType)reader.ReadInt32(); }
    protected static void WriteEInnFakeRandomRegulationType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInnFakeRandomRegulationType)obj, writer); }
    protected static object ReadEInnFakeRandomRegulationType(object obj, ProtoReader reader) { return (data.EInnFakeRandomRegulationType)reader.ReadInt32(); }
    protected static void WriteEInnType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInnType)obj, writer); }
    protected static object ReadEInnType(object obj, ProtoReader reader) { return (data.EInnType)reader.ReadInt32(); }
    /// <summary>
    /// This write cannot fail on the value itself. Any int the enum holds has an encoding, so the
    /// only failure at this step is at the unboxing of obj.
    /// </summary>
    protected static void WriteEInstanceFirstFightResult(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInstanceFirstFightResult)obj, writer); }
    protected static object ReadEInstanceFirstFightResult(object obj, ProtoReader reader) { return (data.EInstanceFirstFightResult)reader.ReadInt32(); }
    protected static void WriteEInstanceFirstWinLoot(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInstanceFirstWinLoot)obj, writer); }
    protected static object ReadEInstanceFirstWinLoot(object obj, ProtoReader reader) { return (data.EInstanceFirstWinLoot)reader.ReadInt32(); }
    protected static void WriteEInstanceObjectType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInstanceObjectType)obj, writer); }
    protected static object ReadEInstanceObjectType(object obj, ProtoReader reader) { return (data.EInstanceObjectType)reader.ReadInt32(); }
    protected static void WriteEInstanceType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EInstanceType)obj, writer); }
    protected static object ReadEInstanceType(object obj, ProtoReader reader) { return (data.EInstanceType)reader.ReadInt32(); }
    protected static void WriteEItemQuality(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EItemQuality)obj, writer); }
    protected static object ReadEItemQuality(object obj, ProtoReader reader) { return (data.EItemQuality)reader.ReadInt32(); }
    /// <summary>
    /// The reader keeps no reference to the reader's buffer or to obj. The boxed enum it returns is
    /// independent of the stream after the call.
    /// </summary>
    protected static void WriteEItemType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EItemType)obj, writer); }
    protected static object ReadEItemType(object obj, ProtoReader reader) { return (data.EItemType)reader.ReadInt32(); }
    protected static void WriteEKarmaEffectType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EKarmaEffectType)obj, writer); }
    protected static object ReadEKarmaEffectType(object obj, ProtoReader reader) { return (data.EKarmaEffectType)reader.ReadInt32(); }
    protected static void WriteEKarmaTargetType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EKarmaTargetType)obj, writer); }
    protected static object ReadEKarmaTargetType(object obj, ProtoReader reader) { return (data.EKarmaTargetType)reader.ReadInt32(); }
    protected static void WriteEManufactureType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EManufactureType)obj, writer); }
    protected static object ReadEManufactureType(object obj, ProtoReader reader) { return (data.EManufactureType)reader.ReadInt32(); }
    protected static void WriteEMessageLinkType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EMessageLinkType)obj, writer); }
    protected static object ReadEMessageLinkType(object obj, ProtoReader reader) { return (data.EMessageLinkType)reader.ReadInt32(); }
    protected static void WriteENpcShopType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ENpcShopType)obj, writer); }
    protected static object ReadENpcShopType(object obj, ProtoReader reader) { return (data.ENpcShopType)reader.ReadInt32(); }
    protected static void WriteEParamAwardType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EParamAwardType)obj, writer); }
    protected static object ReadEParamAwardType(object obj, ProtoReader reader) { return (data.EParamAwardType)reader.ReadInt32(); }
    /// <summary>
    /// Method names join Write or Read to the enum's simple name only. The namespace plays no part
    /// in the name of the routine.
    /// </summary>
    protected static void WriteEPayType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EPayType)obj, writer); }
    protected static object ReadEPayType(object obj, ProtoReader reader) { return (data.EPayType)reader.ReadInt32(); }
    protected static void WriteEPlatformType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EPlatformType)obj, writer); }
    protected static object ReadEPlatformType(object obj, ProtoReader reader) { return (data.EPlatformType)reader.ReadInt32(); }
    protected static void WriteEPlayBehaviorType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EPlayBehaviorType)obj, writer); }
    protected static object ReadEPlayBehaviorType(object obj, ProtoReader reader) { return (data.EPlayBehaviorType)reader.ReadInt32(); }
    /// <summary>
    /// ERankListType sits before ERankType because, comparing letter by letter, l comes before t
    /// after the shared "ERank". A new pair should go where this same ordering places it.
    /// </summary>
    protected static void WriteERankListType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERankListType)obj, writer); }
    protected static object ReadERankListType(object obj, ProtoReader reader) { return (data.ERankListType)reader.ReadInt32(); }
    protected static void WriteERankType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERankType)obj, writer); }
    protected static object ReadERankType(object obj, ProtoReader reader) { return (data.ERankType)reader.ReadInt32(); }
    protected static void WriteERechargeTemplate(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERechargeTemplate)obj, writer); }
    protected static object ReadERechargeTemplate(object obj, ProtoReader reader) { return (data.ERechargeTemplate)reader.ReadInt32(); }
    protected static void WriteERoleDailyTimingRecoverVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleDailyTimingRecoverVars)obj, writer); }
    protected static object ReadERoleDailyTimingRecoverVars(object obj, ProtoReader reader) { return (data.ERoleDailyTimingRecoverVars)reader.ReadInt32(); }
    protected static void WriteERoleDailyVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleDailyVars)obj, writer); }
    protected static object ReadERoleDailyVars(object obj, ProtoReader reader) { return (data.ERoleDailyVars)reader.ReadInt32(); }
    protected static void WriteERoleGender(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleGender)obj, writer); }
    protected static object ReadERoleGender(object obj, ProtoReader reader) { return (data.ERoleGender)reader.ReadInt32(); }
    protected static void WriteERoleIntVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleIntVars)obj, writer); }
    protected static object ReadERoleIntVars(object obj, ProtoReader reader) { return (data.ERoleIntVars)reader.ReadInt32(); }
    /// <summary>
    /// The ordering of the pairs has no effect on behaviour within these members, since none of
    /// them calls another. It only keeps the list searchable.
    /// </summary>
    protected static void WriteERoleJob(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleJob)obj, writer); }
    protected static object ReadERoleJob(object obj, ProtoReader reader) { return (data.ERoleJob)reader.ReadInt32(); }
    protected static void WriteERoleLimitedIntVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleLimitedIntVars)obj, writer); }
    protected static object ReadERoleLimitedIntVars(object obj, ProtoReader reader) { return (data.ERoleLimitedIntVars)reader.ReadInt32(); }
    protected static void WriteERolePropTypes(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERolePropTypes)obj, writer); }
    protected static object ReadERolePropTypes(object obj, ProtoReader reader) { return (data.ERolePropTypes)reader.ReadInt32(); }
    protected static void WriteERoleStringVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleStringVars)obj, writer); }
    protected static object ReadERoleStringVars(object obj, ProtoReader reader) { return (data.ERoleStringVars)reader.ReadInt32(); }
    protected static void WriteERoleTimedRecoverVars(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ERoleTimedRecoverVars)obj, writer); }
    protected static object ReadERoleTimedRecoverVars(object obj, ProtoReader reader) { return (data.ERoleTimedRecoverVars)reader.ReadInt32(); }
    /// <summary>
    /// Because enum casts do not validate, a value outside the enum's declared members written here
    /// is read back bit-for-bit the same on the other side. Any range check has to happen in the
    /// code that uses the value.
    /// </summary>
    protected static void WriteEServerIntegerConstants(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EServerIntegerConstants)obj, writer); }
    protected static object ReadEServerIntegerConstants(object obj, ProtoReader reader) { return (data.EServerIntegerConstants)reader.ReadInt32(); }
    protected static void WriteEServerJsonConstants(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EServerJsonConstants)obj, writer); }
    protected static object ReadEServerJsonConstants(object obj, ProtoReader reader) { return (data.EServerJsonConstants)reader.ReadInt32(); }
    protected static void WriteESkillAttackRow(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESkillAttackRow)obj, writer); }
    protected static object ReadESkillAttackRow(object obj, ProtoReader reader) { return (data.ESkillAttackRow)reader.ReadInt32(); }
    protected static void WriteESkillEffectType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESkillEffectType)obj, writer); }
    protected static object ReadESkillEffectType(object obj, ProtoReader reader) { return (data.ESkillEffectType)reader.ReadInt32(); }
    protected static void WriteESkillType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESkillType)obj, writer); }
    protected static object ReadESkillType(object obj, ProtoReader reader) { return (data.ESkillType)reader.ReadInt32(); }
    /// <summary>
    /// Reads and writes keep no state between calls. One writer can receive several of these
    /// messages in sequence, each starting with its own field-1 header.
    /// </summary>
    protected static void WriteESlotType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESlotType)obj, writer); }
    protected static object ReadESlotType(object obj, ProtoReader reader) { return (data.ESlotType)reader.ReadInt32(); }
    protected static void WriteESnatchActivityType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESnatchActivityType)obj, writer); }
    protected static object ReadESnatchActivityType(object obj, ProtoReader reader) { return (data.ESnatchActivityType)reader.ReadInt32(); }
    protected static void WriteEStatusType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EStatusType)obj, writer); }
    protected static object ReadEStatusType(object obj, ProtoReader reader) { return (data.EStatusType)reader.ReadInt32(); }
    protected static void WriteESysIconType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ESysIconType)obj, writer); }
    protected static object ReadESysIconType(object obj, ProtoReader reader) { return (data.ESysIconType)reader.ReadInt32(); }
    protected static void WriteETargetType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ETargetType)obj, writer); }
    protected static object ReadETargetType(object obj, ProtoReader reader) { return (data.ETargetType)reader.ReadInt32(); }
    protected static void WriteETaskTargetType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ETaskTargetType)obj, writer); }
    protected static object ReadETaskTargetType(object obj, ProtoReader reader) { return (data.ETaskTargetType)reader.ReadInt32(); }
    protected static void WriteETimingRewardType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ETimingRewardType)obj, writer); }
    protected static object ReadETimingRewardType(object obj, ProtoReader reader) { return (data.ETimingRewardType)reader.ReadInt32(); }
    /// <summary>
    /// The obj argument is typed object only so that all writers share one signature. Passing a
    /// boxed value of the declared enum is the precondition for the unboxing to succeed.
    /// </summary>
    protected static void WriteETitleCondType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.ETitleCondType)obj, writer); }
    protected static object ReadETitleCondType(object obj, ProtoReader reader) { return (data.ETitleCondType)reader.ReadInt32(); }
    protected static void WriteEVIPControlType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EVIPControlType)obj, writer); }
    protected static object ReadEVIPControlType(object obj, ProtoReader reader) { return (data.EVIPControlType)reader.ReadInt32(); }
    protected static void WriteEVIPControlVarType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EVIPControlVarType)obj, writer); }
    protected static object ReadEVIPControlVarType(object obj, ProtoReader reader) { return (data.EVIPControlVarType)reader.ReadInt32(); }
    /// <summary>
    /// The decoded value is exactly what ReadInt32 returns. Duplicate field-1 entries are not
    /// combined here; each call yields only the integer currently under the reader.
    /// </summary>
    protected static void WriteEWarriorIntProps(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EWarriorIntProps)obj, writer); }
    protected static object ReadEWarriorIntProps(object obj, ProtoReader reader) { return (data.EWarriorIntProps)reader.ReadInt32(); }
    protected static void WriteEWarriorPropTypes(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EWarriorPropTypes)obj, writer); }
    protected static object ReadEWarriorPropTypes(object obj, ProtoReader reader) { return (data.EWarriorPropTypes)reader.ReadInt32(); }
    protected static void WriteEWarriorStringProps(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EWarriorStringProps)obj, writer); }
    protected static object ReadEWarriorStringProps(object obj, ProtoReader reader) { return (data.EWarriorStringProps)reader.ReadInt32(); }
    protected static void WriteEWarriorTraits(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EWarriorTraits)obj, writer); }
    protected static object ReadEWarriorTraits(object obj, ProtoReader reader) { return (data.EWarriorTraits)reader.ReadInt32(); }
    protected static void WriteEWrestSlotExpLevel(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EWrestSlotExpLevel)obj, writer); }
    protected static object ReadEWrestSlotExpLevel(object obj, ProtoReader reader) { return (data.EWrestSlotExpLevel)reader.ReadInt32(); }
    /// <summary>
    /// The same encoding holds for every enum in the data namespace down to this point. Only the
    /// type in the two casts differs from pair to pair.
    /// </summary>
    protected static void WriteEZillinareChooseMod(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareChooseMod)obj, writer); }
    protected static object ReadEZillinareChooseMod(object obj, ProtoReader reader) { return (data.EZillinareChooseMod)reader.ReadInt32(); }
    protected static void WriteEZillinareEventType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareEventType)obj, writer); }
    protected static object ReadEZillinareEventType(object obj, ProtoReader reader) { return (data.EZillinareEventType)reader.ReadInt32(); }
    protected static void WriteEZillinareRewardNotifyType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareRewardNotifyType)obj, writer); }
    protected static object ReadEZillinareRewardNotifyType(object obj, ProtoReader reader) { return (data.EZillinareRewardNotifyType)reader.ReadInt32(); }
    /// <summary>
    /// Reading 0x08 0x05 yields EZillinareSpotState value 5. Once the caller has consumed the 0x08
    /// header, ReadInt32 takes the single byte 0x05 as the varint.
    /// </summary>
    protected static void WriteEZillinareSpotState(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareSpotState)obj, writer); }
    protected static object ReadEZillinareSpotState(object obj, ProtoReader reader) { return (data.EZillinareSpotState)reader.ReadInt32(); }
    protected static void WriteEZillinareSpotType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareSpotType)obj, writer); }
    protected static object ReadEZillinareSpotType(object obj, ProtoReader reader) { return (data.EZillinareSpotType)reader.ReadInt32(); }
    protected static void WriteEZillinareTreasureCardMod(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(data.EZillinareTreasureCardMod)obj, writer); }
    protected static object ReadEZillinareTreasureCardMod(object obj, ProtoReader reader) { return (data.EZillinareTreasureCardMod)reader.ReadInt32(); }
    /// <summary>
    /// From here the casts name the protocol namespace. Since the method names drop the namespace,
    /// a protocol enum sharing a simple name with a data enum would produce two methods with the
    /// same signature, and the class would not compile.
    /// </summary>
    protected static void WriteEMessageType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(protocol.EMessageType)obj, writer); }
    protected static object ReadEMessageType(object obj, ProtoReader reader) { return (protocol.EMessageType)reader.ReadInt32(); }
    /// <summary>
    /// Protocol enums travel exactly like data enums: field 1, varint wire type and the int value.
    /// Their bytes cannot be told apart from a data enum holding the same number.
    /// </summary>
    protected static void WriteESystemInteractionType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(protocol.ESystemInteractionType)obj, writer); }
    protected static object ReadESystemInteractionType(object obj, ProtoReader reader) { return (protocol.ESystemInteractionType)reader.ReadInt32(); }
    /// <summary>
    /// This reader, like the data-namespace readers, ignores obj and does not check that the
    /// integer names a member of ESystemMessageType.
    /// </summary>
    protected static void WriteESystemMessageType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(protocol.ESystemMessageType)obj, writer); }
    protected static object ReadESystemMessageType(object obj, ProtoReader reader) { return (protocol.ESystemMessageType)reader.ReadInt32(); }
    /// <summary>
    /// This last writer follows the same header-then-value order as the rest. ETransmissionType
    /// value 2, for example, is written as 0x08 0x02.
    /// </summary>
    protected static void WriteETransmissionType(object obj, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32((int)(protocol.ETransmissionType)obj, writer); }
    /// <summary>
    /// The last reader likewise hands back a fresh boxed ETransmissionType for every call. The
    /// caller must unbox it to the exact enum type.
    /// </summary>
    protected static object ReadETransmissionType(object obj, ProtoReader reader) { return (protocol.ETransmissionType)reader.ReadInt32(); }
}
