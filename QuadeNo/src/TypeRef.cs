/// <summary>
/// Keeps one shared Hashtable that maps a string name to a System.Type, and fills it with 420
/// protocol message types in the static constructor. The TpRef property creates the table on its
/// first read. add inserts one entry through that property. The static constructor calls add once
/// for each registered type. The runtime runs that constructor before any static member of TypeRef
/// is used, so outside code always finds every entry in place. Callers look up a type by its string
/// key and cast the result, because Hashtable stores its values as object.
/// </summary>
public class TypeRef
{
    /// <summary>
    /// Backing store for TpRef. It has no initializer, so it is null when the static constructor
    /// starts. The first add call inside that constructor goes through TpRef, and that is what
    /// creates the table. Once set, the field is never reassigned anywhere in this class. Every
    /// reader therefore shares this one instance for the life of the application domain.
    /// </summary>
    private static System.Collections.Hashtable _TpRef;
    /// <summary>
    /// Returns the live table, not a copy, so any caller can Add, Remove or Clear entries and
    /// change what every other caller sees. Keys are strings and values are boxed as object, so a
    /// lookup must be cast to System.Type. Hashtable's indexer returns null for a key that was
    /// never added, so a misspelled name yields null rather than an exception. Use ContainsKey to
    /// tell "absent" apart from a stored null.
    /// </summary>
    public static System.Collections.Hashtable TpRef
    {
        // The getter has no other side effect. Besides the one-time creation, reading TpRef twice
        // hands back the same reference, so a caller may keep the result instead of re-reading the
        // property.
        get
        {
            // This check is what lets the static constructor work at all. When the first add call
            // runs, no table exists yet. Without the check, that call would throw
            // NullReferenceException, the static constructor would fail, and TypeRef would become
            // unusable. On every later read the field is non-null and the branch is skipped.
            if (TypeRef._TpRef == null)
            {
                // Uses the default Hashtable constructor. String keys are therefore hashed and
                // compared with string's own GetHashCode and Equals, which are ordinal and
                // case-sensitive. The table grows its bucket array by itself as the 420 entries
                // arrive, so no initial capacity is needed for correctness.
                TypeRef._TpRef = new System.Collections.Hashtable();
            }
            // Always returns the same reference once it exists. Because the runtime finishes the
            // static constructor before any outside access, a caller outside the class can never
            // see this table empty or partly filled by that constructor.
            return TypeRef._TpRef;
        }
    }
    /// <summary>
    /// Registers one name-to-type pair and is public, so code outside this class can extend the
    /// table after the static constructor has run. Hashtable.Add throws ArgumentException when the
    /// key is already present; for example, a second add("protocol.CGLoginReq", ...) fails rather
    /// than overwriting. It throws ArgumentNullException for a null name. A null type is stored
    /// without complaint, because Hashtable accepts null values. To replace an existing mapping, a
    /// caller would have to use the TpRef indexer instead.
    /// </summary>
    public static void add(string name, System.Type type)
    {
        // Going through the TpRef property rather than the field is required here. The property is
        // the only place that creates the table, so the very first add gets a fresh Hashtable
        // instead of dereferencing null.
        TypeRef.TpRef.Add(name, type);
    }

    /// <summary>
    /// Runs exactly once per application domain, before the first use of TpRef or add, so even a
    /// first outside call to add sees all entries already present. If any add below throws, for
    /// instance because two lines share one key string, the whole constructor fails. Every later
    /// access to TypeRef then throws TypeInitializationException, and no lookup of any type works.
    /// Any new line must use a key not already present in this list.
    /// </summary>
    static TypeRef()
    {
        // Each key is a string literal that repeats the qualified name written inside the matching
        // typeof. The compiler checks the typeof part but not the string. Renaming
        // protocol.CGLoginReq would still compile while leaving the old key in place, and callers
        // using the new name would get null from the table. Both halves of a line have to be
        // edited together.
        TypeRef.add("protocol.CGLoginReq", typeof(protocol.CGLoginReq));
        TypeRef.add("protocol.GCLoginAck", typeof(protocol.GCLoginAck));
        TypeRef.add("protocol.CGReloginReq", typeof(protocol.CGReloginReq));
        TypeRef.add("protocol.GCReloginAck", typeof(protocol.GCReloginAck));
        TypeRef.add("protocol.CGSetAuthStateReq", typeof(protocol.CGSetAuthStateReq));
        TypeRef.add("protocol.CGDeamonReq", typeof(protocol.CGDeamonReq));
        // Not every registered name ends in Req, Ack or Ntf; this one and a few others, such as
        // the PB- and Item-prefixed entries, are registered the same way. The table applies no
        // rule about a name's shape or kind. Any type added through add is stored and found
        // identically.
        TypeRef.add("protocol.PBLoginRoleListItemTransfer", typeof(protocol.PBLoginRoleListItemTransfer));
        TypeRef.add("protocol.CGGetRoleListReq", typeof(protocol.CGGetRoleListReq));
        TypeRef.add("protocol.GCGetRoleListAck", typeof(protocol.GCGetRoleListAck));
        TypeRef.add("protocol.CGCreateRoleReq", typeof(protocol.CGCreateRoleReq));
        TypeRef.add("protocol.GCCreateRoleAck", typeof(protocol.GCCreateRoleAck));
        TypeRef.add("protocol.CGChooseRoleReq", typeof(protocol.CGChooseRoleReq));
        TypeRef.add("protocol.GCChooseRoleAck", typeof(protocol.GCChooseRoleAck));
        TypeRef.add("protocol.CGLoadRoleDataReq", typeof(protocol.CGLoadRoleDataReq));
        TypeRef.add("protocol.GCLoadRoleDataAck", typeof(protocol.GCLoadRoleDataAck));
        TypeRef.add("protocol.CGSyncTimeReq", typeof(protocol.CGSyncTimeReq));
        TypeRef.add("protocol.GCSyncTimeAck", typeof(protocol.GCSyncTimeAck));
        TypeRef.add("protocol.CGDailyTargetRewardReq", typeof(protocol.CGDailyTargetRewardReq));
        TypeRef.add("protocol.GCDailyTargetRewardAck", typeof(protocol.GCDailyTargetRewardAck));
        // Nothing links one entry to another. A key may have no neighbouring counterpart, like
        // this one following its Req/Ack pair. A lookup succeeds or fails purely on whether the
        // exact string was added.
        TypeRef.add("protocol.GCDailyTargetNtf", typeof(protocol.GCDailyTargetNtf));
        TypeRef.add("protocol.CGChangeNameReq", typeof(protocol.CGChangeNameReq));
        TypeRef.add("protocol.GCChangeNameAck", typeof(protocol.GCChangeNameAck));
        TypeRef.add("protocol.CGChangeIconReq", typeof(protocol.CGChangeIconReq));
        TypeRef.add("protocol.GCChangeIconAck", typeof(protocol.GCChangeIconAck));
        TypeRef.add("protocol.CGChangeIconStatusReq", typeof(protocol.CGChangeIconStatusReq));
        TypeRef.add("protocol.GCChangeIconStatusAck", typeof(protocol.GCChangeIconStatusAck));
        TypeRef.add("protocol.CGSoulRecuitReq", typeof(protocol.CGSoulRecuitReq));
        TypeRef.add("protocol.GCSoulRecuitAck", typeof(protocol.GCSoulRecuitAck));
        TypeRef.add("protocol.CGStarUpgradeReq", typeof(protocol.CGStarUpgradeReq));
        TypeRef.add("protocol.GCStarUpgradeAck", typeof(protocol.GCStarUpgradeAck));
        TypeRef.add("protocol.CGUpQualityReq", typeof(protocol.CGUpQualityReq));
        TypeRef.add("protocol.GCUpQualityAck", typeof(protocol.GCUpQualityAck));
        // Every key in this list begins with the "protocol." prefix. A lookup must include that
        // prefix: asking for "PBRolePropertiesTransfer" alone returns null even though the type is
        // registered under "protocol.PBRolePropertiesTransfer".
        TypeRef.add("protocol.PBRolePropertiesTransfer", typeof(protocol.PBRolePropertiesTransfer));
        TypeRef.add("protocol.GCSyncPropNtf", typeof(protocol.GCSyncPropNtf));
        TypeRef.add("protocol.GCSynFakeRandomInfosNtf", typeof(protocol.GCSynFakeRandomInfosNtf));
        TypeRef.add("protocol.GCBagsAddEquipNtf", typeof(protocol.GCBagsAddEquipNtf));
        TypeRef.add("protocol.GCBagsDelEquipNtf", typeof(protocol.GCBagsDelEquipNtf));
        TypeRef.add("protocol.GCEquipSlotsAddEquipNtf", typeof(protocol.GCEquipSlotsAddEquipNtf));
        TypeRef.add("protocol.GCEquipSlotsDelEquipNtf", typeof(protocol.GCEquipSlotsDelEquipNtf));
        TypeRef.add("protocol.GCUpdateEquipNtf", typeof(protocol.GCUpdateEquipNtf));
        TypeRef.add("protocol.GCBagsAddSkillNtf", typeof(protocol.GCBagsAddSkillNtf));
        TypeRef.add("protocol.GCBagsDelSkillNtf", typeof(protocol.GCBagsDelSkillNtf));
        TypeRef.add("protocol.GCSkillSlotsAddSkillNtf", typeof(protocol.GCSkillSlotsAddSkillNtf));
        TypeRef.add("protocol.GCSkillSlotsDelSkillNtf", typeof(protocol.GCSkillSlotsDelSkillNtf));
        TypeRef.add("protocol.GCUpdateSkillNtf", typeof(protocol.GCUpdateSkillNtf));
        TypeRef.add("protocol.GCBagsAddCardWarriorNtf", typeof(protocol.GCBagsAddCardWarriorNtf));
        TypeRef.add("protocol.GCBagsDelCardWarriorNtf", typeof(protocol.GCBagsDelCardWarriorNtf));
        TypeRef.add("protocol.GCUpdateCardWarriorNtf", typeof(protocol.GCUpdateCardWarriorNtf));
        // Because typeof binds to the type at compile time, every type named in this constructor
        // must exist in the build. Deleting or moving one of these classes breaks compilation here
        // rather than at run time, and this list has to be edited at the same moment.
        TypeRef.add("protocol.ItemAcupointEngulf", typeof(protocol.ItemAcupointEngulf));
        TypeRef.add("protocol.CGAcupointEngulfReq", typeof(protocol.CGAcupointEngulfReq));
        TypeRef.add("protocol.GCAcupointEngulfAck", typeof(protocol.GCAcupointEngulfAck));
        TypeRef.add("protocol.CGChangeAcupointReq", typeof(protocol.CGChangeAcupointReq));
        TypeRef.add("protocol.GCChangeAcupointAck", typeof(protocol.GCChangeAcupointAck));
        TypeRef.add("protocol.CGAcupointSaveReq", typeof(protocol.CGAcupointSaveReq));
        TypeRef.add("protocol.GCAcupointSaveAck", typeof(protocol.GCAcupointSaveAck));
        TypeRef.add("protocol.GCMeridiansChangeNtf", typeof(protocol.GCMeridiansChangeNtf));
        TypeRef.add("protocol.GCBagsAddOrgAirNtf", typeof(protocol.GCBagsAddOrgAirNtf));
        TypeRef.add("protocol.GCBagsDelOrgAirNtf", typeof(protocol.GCBagsDelOrgAirNtf));
        TypeRef.add("protocol.GCOrgAirSlotsAddOrgAirNtf", typeof(protocol.GCOrgAirSlotsAddOrgAirNtf));
        TypeRef.add("protocol.GCOrgAirSlotsDelOrgAirNtf", typeof(protocol.GCOrgAirSlotsDelOrgAirNtf));
        TypeRef.add("protocol.GCUpdateOrgAirNtf", typeof(protocol.GCUpdateOrgAirNtf));
        TypeRef.add("protocol.GCBagsAddFormBookNtf", typeof(protocol.GCBagsAddFormBookNtf));
        TypeRef.add("protocol.GCBagsDelFormBookNtf", typeof(protocol.GCBagsDelFormBookNtf));
        TypeRef.add("protocol.GCUpdateFormBookNtf", typeof(protocol.GCUpdateFormBookNtf));
        TypeRef.add("protocol.CGInstallFormBookReq", typeof(protocol.CGInstallFormBookReq));
        TypeRef.add("protocol.GCInstallFormBookAck", typeof(protocol.GCInstallFormBookAck));
        TypeRef.add("protocol.CGUpgradeFormBookReq", typeof(protocol.CGUpgradeFormBookReq));
        TypeRef.add("protocol.GCUpgradeFormBookAck", typeof(protocol.GCUpgradeFormBookAck));
        TypeRef.add("protocol.GCBagsAddWordsNtf", typeof(protocol.GCBagsAddWordsNtf));
        TypeRef.add("protocol.GCBagsDelWordsNtf", typeof(protocol.GCBagsDelWordsNtf));
        TypeRef.add("protocol.GCUpdateWordsNtf", typeof(protocol.GCUpdateWordsNtf));
        TypeRef.add("protocol.GCBagsAddTemplateItemNtf", typeof(protocol.GCBagsAddTemplateItemNtf));
        TypeRef.add("protocol.GCBagsDelTemplateItemNtf", typeof(protocol.GCBagsDelTemplateItemNtf));
        // The table maps only from name to type. Two different keys could point at the same Type
        // without any error, since values are not checked for uniqueness. Finding the key for a
        // known Type means scanning the table's entries, as Hashtable offers no reverse index.
        TypeRef.add("protocol.GCAddFightCardWarriorNtf", typeof(protocol.GCAddFightCardWarriorNtf));
        TypeRef.add("protocol.GCDelFightCardWarriorNtf", typeof(protocol.GCDelFightCardWarriorNtf));
        TypeRef.add("protocol.GCAddFiveElementWarriorNtf", typeof(protocol.GCAddFiveElementWarriorNtf));
        TypeRef.add("protocol.GCDelFiveElementWarriorNtf", typeof(protocol.GCDelFiveElementWarriorNtf));
        TypeRef.add("protocol.GCHeroWarriorPosChangeNtf", typeof(protocol.GCHeroWarriorPosChangeNtf));
        TypeRef.add("protocol.GCUpdateHeroWarriorNtf", typeof(protocol.GCUpdateHeroWarriorNtf));
        TypeRef.add("protocol.GCUpdateBaseWarriorIntPropNtf", typeof(protocol.GCUpdateBaseWarriorIntPropNtf));
        TypeRef.add("protocol.GCBagsAddGemNtf", typeof(protocol.GCBagsAddGemNtf));
        TypeRef.add("protocol.GCBagsDelGemNtf", typeof(protocol.GCBagsDelGemNtf));
        TypeRef.add("protocol.GCUpdateGemNtf", typeof(protocol.GCUpdateGemNtf));
        TypeRef.add("protocol.CGGetRoleBaseInfoReq", typeof(protocol.CGGetRoleBaseInfoReq));
        TypeRef.add("protocol.GCGetRoleBaseInfoAck", typeof(protocol.GCGetRoleBaseInfoAck));
        TypeRef.add("protocol.CGGetRoleInfoReq", typeof(protocol.CGGetRoleInfoReq));
        TypeRef.add("protocol.GCGetRoleInfoAck", typeof(protocol.GCGetRoleInfoAck));
        TypeRef.add("protocol.CGNewConsecrateReq", typeof(protocol.CGNewConsecrateReq));
        TypeRef.add("protocol.GCNewConsecrateAck", typeof(protocol.GCNewConsecrateAck));
        TypeRef.add("protocol.CGNewConsecrateInfoReq", typeof(protocol.CGNewConsecrateInfoReq));
        TypeRef.add("protocol.GCNewConsecrateInfoAck", typeof(protocol.GCNewConsecrateInfoAck));
        TypeRef.add("protocol.CGLoginRaffleInfoReq", typeof(protocol.CGLoginRaffleInfoReq));
        TypeRef.add("protocol.GCLoginRaffleInfoAck", typeof(protocol.GCLoginRaffleInfoAck));
        TypeRef.add("protocol.CGGetLoginRaffleLootReq", typeof(protocol.CGGetLoginRaffleLootReq));
        TypeRef.add("protocol.GCGetLoginRaffleLootAck", typeof(protocol.GCGetLoginRaffleLootAck));
        TypeRef.add("protocol.CGChangeMapReq", typeof(protocol.CGChangeMapReq));
        TypeRef.add("protocol.GCChangeMapAck", typeof(protocol.GCChangeMapAck));
        TypeRef.add("protocol.GCSyncChangeMapCoordinateNtf", typeof(protocol.GCSyncChangeMapCoordinateNtf));
        TypeRef.add("protocol.GCSyncDeleteFromMapNtf", typeof(protocol.GCSyncDeleteFromMapNtf));
        TypeRef.add("protocol.CGGetMapRolesCoordinateReq", typeof(protocol.CGGetMapRolesCoordinateReq));
        TypeRef.add("protocol.CGSetHideStateReq", typeof(protocol.CGSetHideStateReq));
        TypeRef.add("protocol.GCAddRespectNtf", typeof(protocol.GCAddRespectNtf));
        TypeRef.add("protocol.GCDelRespectNtf", typeof(protocol.GCDelRespectNtf));
        TypeRef.add("protocol.GCAddFanNtf", typeof(protocol.GCAddFanNtf));
        TypeRef.add("protocol.GCDelFanNtf", typeof(protocol.GCDelFanNtf));
        TypeRef.add("protocol.GCAddEnemyNtf", typeof(protocol.GCAddEnemyNtf));
        TypeRef.add("protocol.GCModEnemyNtf", typeof(protocol.GCModEnemyNtf));
        TypeRef.add("protocol.GCDelEnemyNtf", typeof(protocol.GCDelEnemyNtf));
        TypeRef.add("protocol.CGAddEnemyReq", typeof(protocol.CGAddEnemyReq));
        TypeRef.add("protocol.GCAddEnemyAck", typeof(protocol.GCAddEnemyAck));
        TypeRef.add("protocol.CGRespectReq", typeof(protocol.CGRespectReq));
        TypeRef.add("protocol.GCRespectAck", typeof(protocol.GCRespectAck));
        TypeRef.add("protocol.CGDespiseReq", typeof(protocol.CGDespiseReq));
        TypeRef.add("protocol.GCDespiseAck", typeof(protocol.GCDespiseAck));
        TypeRef.add("protocol.CGLockEnemyReq", typeof(protocol.CGLockEnemyReq));
        TypeRef.add("protocol.GCLockEnemyAck", typeof(protocol.GCLockEnemyAck));
        TypeRef.add("protocol.CGDelEnemyReq", typeof(protocol.CGDelEnemyReq));
        TypeRef.add("protocol.GCDelEnemyAck", typeof(protocol.GCDelEnemyAck));
        TypeRef.add("protocol.CGSearchFriendReq", typeof(protocol.CGSearchFriendReq));
        TypeRef.add("protocol.GCSearchFriendAck", typeof(protocol.GCSearchFriendAck));
        TypeRef.add("protocol.CGRevengeReq", typeof(protocol.CGRevengeReq));
        TypeRef.add("protocol.GCRevengeAck", typeof(protocol.GCRevengeAck));
        TypeRef.add("protocol.GCFriendLevelNtf", typeof(protocol.GCFriendLevelNtf));
        TypeRef.add("protocol.CGSendMessageReq", typeof(protocol.CGSendMessageReq));
        TypeRef.add("protocol.GCSendMessageAck", typeof(protocol.GCSendMessageAck));
        TypeRef.add("protocol.CGLoadOfflineMessageReq", typeof(protocol.CGLoadOfflineMessageReq));
        TypeRef.add("protocol.GCRecvMessageNtf", typeof(protocol.GCRecvMessageNtf));
        // Keys are matched exactly, with case counting. "protocol.cggetrechargeoptionlistreq"
        // would not find the entry registered here, so callers must build names with the same
        // capitalisation used in these literals.
        TypeRef.add("protocol.CGGetRechargeOptionListReq", typeof(protocol.CGGetRechargeOptionListReq));
        TypeRef.add("protocol.GCGetRechargeOptionListAck", typeof(protocol.GCGetRechargeOptionListAck));
        TypeRef.add("protocol.CGGetRechargeBillnoReq", typeof(protocol.CGGetRechargeBillnoReq));
        TypeRef.add("protocol.GCGetRechargeBillnoAck", typeof(protocol.GCGetRechargeBillnoAck));
        TypeRef.add("protocol.CGGetAppStoreBillStatusReq", typeof(protocol.CGGetAppStoreBillStatusReq));
        TypeRef.add("protocol.GCGetAppStoreBillStatusAck", typeof(protocol.GCGetAppStoreBillStatusAck));
        TypeRef.add("protocol.CGGetChangyouBillStatusReq", typeof(protocol.CGGetChangyouBillStatusReq));
        TypeRef.add("protocol.GCGetChangyouBillStatusAck", typeof(protocol.GCGetChangyouBillStatusAck));
        TypeRef.add("protocol.CGGetGFanBillStatusReq", typeof(protocol.CGGetGFanBillStatusReq));
        TypeRef.add("protocol.GCGetGFanBillStatusAck", typeof(protocol.GCGetGFanBillStatusAck));
        TypeRef.add("protocol.CGGetOtherBillStatusReq", typeof(protocol.CGGetOtherBillStatusReq));
        TypeRef.add("protocol.GCGetOtherBillStatusAck", typeof(protocol.GCGetOtherBillStatusAck));
        TypeRef.add("protocol.CGGetRechargeResultReq", typeof(protocol.CGGetRechargeResultReq));
        TypeRef.add("protocol.GCGetRechargeResultAck", typeof(protocol.GCGetRechargeResultAck));
        TypeRef.add("protocol.CGGetStoreConfigReq", typeof(protocol.CGGetStoreConfigReq));
        TypeRef.add("protocol.GCGetStoreConfigAck", typeof(protocol.GCGetStoreConfigAck));
        TypeRef.add("protocol.CGBuyReq", typeof(protocol.CGBuyReq));
        TypeRef.add("protocol.GCBuyAck", typeof(protocol.GCBuyAck));
        TypeRef.add("protocol.CGGetTimingSaleListReq", typeof(protocol.CGGetTimingSaleListReq));
        // Where a line sits in this constructor has no effect on lookups. Hashtable does not keep
        // insertion order, either for lookups or when its entries are enumerated. This item sits
        // between a Req key and its Ack key, which appears much further down, and both still
        // resolve normally.
        TypeRef.add("protocol.PBTimingSaleListItem", typeof(protocol.PBTimingSaleListItem));
        TypeRef.add("protocol.CGExchangeReq", typeof(protocol.CGExchangeReq));
        TypeRef.add("protocol.GCExchangeAck", typeof(protocol.GCExchangeAck));
        TypeRef.add("protocol.GCAppearNpcShopNtf", typeof(protocol.GCAppearNpcShopNtf));
        TypeRef.add("protocol.CGNpcShopInfoReq", typeof(protocol.CGNpcShopInfoReq));
        TypeRef.add("protocol.GCNpcShopInfoAck", typeof(protocol.GCNpcShopInfoAck));
        TypeRef.add("protocol.CGRefreshNpcShopReq", typeof(protocol.CGRefreshNpcShopReq));
        TypeRef.add("protocol.GCRefreshNpcShopAck", typeof(protocol.GCRefreshNpcShopAck));
        TypeRef.add("protocol.CGBuyNpcShopReq", typeof(protocol.CGBuyNpcShopReq));
        TypeRef.add("protocol.GCBuyNpcShopAck", typeof(protocol.GCBuyNpcShopAck));
        // This Ack is registered eleven lines after the matching Req at the top of this block,
        // with other entries in between. As with every entry, only the key text matters, so moving
        // it beside its Req would change nothing at run time.
        TypeRef.add("protocol.GCGetTimingSaleListAck", typeof(protocol.GCGetTimingSaleListAck));
        TypeRef.add("protocol.CGTimingSaleBuyReq", typeof(protocol.CGTimingSaleBuyReq));
        TypeRef.add("protocol.GCTimingSaleBuyAck", typeof(protocol.GCTimingSaleBuyAck));
        TypeRef.add("protocol.CGGetSaleListReq", typeof(protocol.CGGetSaleListReq));
        TypeRef.add("protocol.GCGetSaleListAck", typeof(protocol.GCGetSaleListAck));
        TypeRef.add("protocol.CGSaleBuyReq", typeof(protocol.CGSaleBuyReq));
        TypeRef.add("protocol.GCSaleBuyAck", typeof(protocol.GCSaleBuyAck));
        TypeRef.add("protocol.CGGetDailySaleListReq", typeof(protocol.CGGetDailySaleListReq));
        TypeRef.add("protocol.GCGetDailySaleListAck", typeof(protocol.GCGetDailySaleListAck));
        TypeRef.add("protocol.CGDailySaleBuyReq", typeof(protocol.CGDailySaleBuyReq));
        TypeRef.add("protocol.GCDailySaleBuyAck", typeof(protocol.GCDailySaleBuyAck));
        TypeRef.add("protocol.CGGetLevelSaleListReq", typeof(protocol.CGGetLevelSaleListReq));
        TypeRef.add("protocol.GCGetLevelSaleListAck", typeof(protocol.GCGetLevelSaleListAck));
        TypeRef.add("protocol.CGLevelSaleBuyReq", typeof(protocol.CGLevelSaleBuyReq));
        TypeRef.add("protocol.GCLevelSaleBuyAck", typeof(protocol.GCLevelSaleBuyAck));
        TypeRef.add("protocol.GCSaleBoughtInfosChangeNtf", typeof(protocol.GCSaleBoughtInfosChangeNtf));
        TypeRef.add("protocol.GCDailySaleBoughtInfosChangeNtf", typeof(protocol.GCDailySaleBoughtInfosChangeNtf));
        TypeRef.add("protocol.GCLevelSaleBoughtInfosChangeNtf", typeof(protocol.GCLevelSaleBoughtInfosChangeNtf));
        TypeRef.add("protocol.CGFastBuyReq", typeof(protocol.CGFastBuyReq));
        TypeRef.add("protocol.GCFastBuyAck", typeof(protocol.GCFastBuyAck));
        TypeRef.add("protocol.CGTestMonsterFightReq", typeof(protocol.CGTestMonsterFightReq));
        TypeRef.add("protocol.GCTestMonsterFightAck", typeof(protocol.GCTestMonsterFightAck));
        TypeRef.add("protocol.CGWarriorDevelopReq", typeof(protocol.CGWarriorDevelopReq));
        TypeRef.add("protocol.GCWarriorDevelopAck", typeof(protocol.GCWarriorDevelopAck));
        TypeRef.add("protocol.CGSaveWarriorDevelopReq", typeof(protocol.CGSaveWarriorDevelopReq));
        TypeRef.add("protocol.GCSaveWarriorDevelopAck", typeof(protocol.GCSaveWarriorDevelopAck));
        TypeRef.add("protocol.CGCancleWarriorDevelopReq", typeof(protocol.CGCancleWarriorDevelopReq));
        TypeRef.add("protocol.GCCancleWarriorDevelopAck", typeof(protocol.GCCancleWarriorDevelopAck));
        TypeRef.add("protocol.CGResetWarriorDevelopReq", typeof(protocol.CGResetWarriorDevelopReq));
        TypeRef.add("protocol.GCResetWarriorDevelopAck", typeof(protocol.GCResetWarriorDevelopAck));
        TypeRef.add("protocol.CGInstallEquipReq", typeof(protocol.CGInstallEquipReq));
        TypeRef.add("protocol.GCInstallEquipAck", typeof(protocol.GCInstallEquipAck));
        TypeRef.add("protocol.CGUninstallEquipReq", typeof(protocol.CGUninstallEquipReq));
        TypeRef.add("protocol.GCUninstallEquipAck", typeof(protocol.GCUninstallEquipAck));
        TypeRef.add("protocol.CGGemInlayReq", typeof(protocol.CGGemInlayReq));
        TypeRef.add("protocol.GCGemInlayAck", typeof(protocol.GCGemInlayAck));
        TypeRef.add("protocol.CGGemUnInlayReq", typeof(protocol.CGGemUnInlayReq));
        TypeRef.add("protocol.GCGemUnInlayAck", typeof(protocol.GCGemUnInlayAck));
        TypeRef.add("protocol.CGGemInEquipSyntheticReq", typeof(protocol.CGGemInEquipSyntheticReq));
        TypeRef.add("protocol.GCGemInEquipSyntheticAck", typeof(protocol.GCGemInEquipSyntheticAck));
        // Key length has no limit beyond string's own. Long names such as this one hash and
        // compare like short ones. Average lookup time does not rise with the number of registered
        // entries.
        TypeRef.add("protocol.GCSyncCurrentInstanceObjectIdNtf", typeof(protocol.GCSyncCurrentInstanceObjectIdNtf));
        TypeRef.add("protocol.GCSyncInstanceAdventureResetTimestampNtf", typeof(protocol.GCSyncInstanceAdventureResetTimestampNtf));
        TypeRef.add("protocol.GCSyncMonsterKillTimesNtf", typeof(protocol.GCSyncMonsterKillTimesNtf));
        TypeRef.add("protocol.GCSyncInstanceDailyResetNtf", typeof(protocol.GCSyncInstanceDailyResetNtf));
        TypeRef.add("protocol.GCSyncInstanceMonsterAdditionalKillCountNtf", typeof(protocol.GCSyncInstanceMonsterAdditionalKillCountNtf));
        TypeRef.add("protocol.GCSyncInstanceStarInfoNtf", typeof(protocol.GCSyncInstanceStarInfoNtf));
        TypeRef.add("protocol.GCSyncStarMapRewardedNtf", typeof(protocol.GCSyncStarMapRewardedNtf));
        TypeRef.add("protocol.CGInstanceAdventureReq", typeof(protocol.CGInstanceAdventureReq));
        TypeRef.add("protocol.GCInstanceAdventureAck", typeof(protocol.GCInstanceAdventureAck));
        TypeRef.add("protocol.CGInstanceMonsterReq", typeof(protocol.CGInstanceMonsterReq));
        TypeRef.add("protocol.GCInstanceMonsterAck", typeof(protocol.GCInstanceMonsterAck));
        TypeRef.add("protocol.CGInstanceMonsterMopUpReq", typeof(protocol.CGInstanceMonsterMopUpReq));
        TypeRef.add("protocol.GCInstanceMonsterMopUpAck", typeof(protocol.GCInstanceMonsterMopUpAck));
        TypeRef.add("protocol.CGAddInstanceMonsterKillCountReq", typeof(protocol.CGAddInstanceMonsterKillCountReq));
        TypeRef.add("protocol.GCAddInstanceMonsterKillCountAck", typeof(protocol.GCAddInstanceMonsterKillCountAck));
        TypeRef.add("protocol.CGClearInstanceAdventureCDReq", typeof(protocol.CGClearInstanceAdventureCDReq));
        TypeRef.add("protocol.GCClearInstanceAdventureCDAck", typeof(protocol.GCClearInstanceAdventureCDAck));
        TypeRef.add("protocol.CGMapFightStarGiftReq", typeof(protocol.CGMapFightStarGiftReq));
        TypeRef.add("protocol.GCMapFightStarGiftAck", typeof(protocol.GCMapFightStarGiftAck));
        TypeRef.add("protocol.GCMapFightStarGiftNtf", typeof(protocol.GCMapFightStarGiftNtf));
        TypeRef.add("protocol.CGExpertAdviceGiftReq", typeof(protocol.CGExpertAdviceGiftReq));
        TypeRef.add("protocol.GCExpertAdviceGiftAck", typeof(protocol.GCExpertAdviceGiftAck));
        TypeRef.add("protocol.GCExpertAdviceGiftNtf", typeof(protocol.GCExpertAdviceGiftNtf));
        TypeRef.add("protocol.CGSignInReq", typeof(protocol.CGSignInReq));
        TypeRef.add("protocol.GCSignInAck", typeof(protocol.GCSignInAck));
        TypeRef.add("protocol.CGSignInRefreshReq", typeof(protocol.CGSignInRefreshReq));
        TypeRef.add("protocol.GCSignInRefreshAck", typeof(protocol.GCSignInRefreshAck));
        TypeRef.add("protocol.CGOnlineRewardReq", typeof(protocol.CGOnlineRewardReq));
        TypeRef.add("protocol.GCOnlineRewardAck", typeof(protocol.GCOnlineRewardAck));
        TypeRef.add("protocol.GCAddJoustRoleNtf", typeof(protocol.GCAddJoustRoleNtf));
        TypeRef.add("protocol.CGRoleJoustReq", typeof(protocol.CGRoleJoustReq));
        TypeRef.add("protocol.GCRoleJoustAck", typeof(protocol.GCRoleJoustAck));
        TypeRef.add("protocol.CGRoleCounterAttackReq", typeof(protocol.CGRoleCounterAttackReq));
        TypeRef.add("protocol.GCRoleCounterAttackAck", typeof(protocol.GCRoleCounterAttackAck));
        TypeRef.add("protocol.CGSetFightWarriorReq", typeof(protocol.CGSetFightWarriorReq));
        TypeRef.add("protocol.GCSetFightWarriorAck", typeof(protocol.GCSetFightWarriorAck));
        TypeRef.add("protocol.CGSetFiveElementWarriorReq", typeof(protocol.CGSetFiveElementWarriorReq));
        TypeRef.add("protocol.GCSetFiveElementWarriorAck", typeof(protocol.GCSetFiveElementWarriorAck));
        TypeRef.add("protocol.CGRelyOnCardListReq", typeof(protocol.CGRelyOnCardListReq));
        TypeRef.add("protocol.GCRelyOnCardListAck", typeof(protocol.GCRelyOnCardListAck));
        TypeRef.add("protocol.CGSetRelyOnCardReq", typeof(protocol.CGSetRelyOnCardReq));
        TypeRef.add("protocol.GCSetRelyOnCardAck", typeof(protocol.GCSetRelyOnCardAck));
        TypeRef.add("protocol.CGRelyOnSetFormationReq", typeof(protocol.CGRelyOnSetFormationReq));
        // This entry is placed between CGRelyOnSetFormationReq and GCRelyOnSetFormationAck. Order
        // inside the constructor does not matter, so the pair above and below it still resolve
        // normally, and this key resolves on its own.
        TypeRef.add("protocol.CGEnterInstanceReq", typeof(protocol.CGEnterInstanceReq));
        TypeRef.add("protocol.GCRelyOnSetFormationAck", typeof(protocol.GCRelyOnSetFormationAck));
        TypeRef.add("protocol.CGInstallSkillReq", typeof(protocol.CGInstallSkillReq));
        TypeRef.add("protocol.GCInstallSkillAck", typeof(protocol.GCInstallSkillAck));
        TypeRef.add("protocol.CGUninstallSkillReq", typeof(protocol.CGUninstallSkillReq));
        TypeRef.add("protocol.GCUninstallSkillAck", typeof(protocol.GCUninstallSkillAck));
        TypeRef.add("protocol.CGUpgradeEquipReq", typeof(protocol.CGUpgradeEquipReq));
        TypeRef.add("protocol.GCUpgradeEquipAck", typeof(protocol.GCUpgradeEquipAck));
        TypeRef.add("protocol.CGFastUpgradeEquipReq", typeof(protocol.CGFastUpgradeEquipReq));
        TypeRef.add("protocol.GCFastUpgradeEquipAck", typeof(protocol.GCFastUpgradeEquipAck));
        TypeRef.add("protocol.CGUpgradeSkillReq", typeof(protocol.CGUpgradeSkillReq));
        TypeRef.add("protocol.GCUpgradeSkillAck", typeof(protocol.GCUpgradeSkillAck));
        TypeRef.add("protocol.GCInnSummonTimesInfoChangeNtf", typeof(protocol.GCInnSummonTimesInfoChangeNtf));
        TypeRef.add("protocol.CGFreeInnSummonReq", typeof(protocol.CGFreeInnSummonReq));
        TypeRef.add("protocol.GCFreeInnSummonAck", typeof(protocol.GCFreeInnSummonAck));
        TypeRef.add("protocol.CGPayInnSummonReq", typeof(protocol.CGPayInnSummonReq));
        TypeRef.add("protocol.GCPayInnSummonAck", typeof(protocol.GCPayInnSummonAck));
        TypeRef.add("protocol.CGSeriesInnSummonReq", typeof(protocol.CGSeriesInnSummonReq));
        // The key is copied from the type name exactly, including the lower-case "summon" that
        // differs from the Req key two lines above. Since matching is case-sensitive, callers must
        // use this spelling for the lookup to succeed.
        TypeRef.add("protocol.GCSeriesInnsummonAck", typeof(protocol.GCSeriesInnsummonAck));
        TypeRef.add("protocol.CGGetGiftReq", typeof(protocol.CGGetGiftReq));
        TypeRef.add("protocol.GCGetGiftAck", typeof(protocol.GCGetGiftAck));
        TypeRef.add("protocol.CGGetInviteReq", typeof(protocol.CGGetInviteReq));
        TypeRef.add("protocol.GCGetInviteNtf", typeof(protocol.GCGetInviteNtf));
        TypeRef.add("protocol.CGGetInviteRewardReq", typeof(protocol.CGGetInviteRewardReq));
        TypeRef.add("protocol.GCGetInviteRewardAck", typeof(protocol.GCGetInviteRewardAck));
        // Some Req keys have no Ack key anywhere in this list; this is one of them. The table only
        // stores what is added. Whether a reply type exists is not something it records or checks.
        TypeRef.add("protocol.CGGmCommandReq", typeof(protocol.CGGmCommandReq));
        TypeRef.add("protocol.CGBloodFightInfoRefreshReq", typeof(protocol.CGBloodFightInfoRefreshReq));
        TypeRef.add("protocol.GCBloodFightInfoRefreshAck", typeof(protocol.GCBloodFightInfoRefreshAck));
        TypeRef.add("protocol.GCBloodFightForceQuitNtf", typeof(protocol.GCBloodFightForceQuitNtf));
        TypeRef.add("protocol.CGBloodFightChooseMonsterReq", typeof(protocol.CGBloodFightChooseMonsterReq));
        TypeRef.add("protocol.GCBloodFightChooseMonsterAck", typeof(protocol.GCBloodFightChooseMonsterAck));
        TypeRef.add("protocol.CGBloodFightChooseBuffReq", typeof(protocol.CGBloodFightChooseBuffReq));
        TypeRef.add("protocol.GCBloodFightChooseBuffAck", typeof(protocol.GCBloodFightChooseBuffAck));
        TypeRef.add("protocol.CGBloodFightChooseTreasureReq", typeof(protocol.CGBloodFightChooseTreasureReq));
        TypeRef.add("protocol.GCBloodFightChooseTreasureAck", typeof(protocol.GCBloodFightChooseTreasureAck));
        TypeRef.add("protocol.CGGetBloodFightRankReq", typeof(protocol.CGGetBloodFightRankReq));
        TypeRef.add("protocol.GCGetBloodFightRankAck", typeof(protocol.GCGetBloodFightRankAck));
        TypeRef.add("protocol.GCBloodFightBuffInfosChangeNtf", typeof(protocol.GCBloodFightBuffInfosChangeNtf));
        TypeRef.add("protocol.GCBloodFightTreasureNtf", typeof(protocol.GCBloodFightTreasureNtf));
        TypeRef.add("protocol.CGBloodFightMopUpReq", typeof(protocol.CGBloodFightMopUpReq));
        TypeRef.add("protocol.GCBloodFightMopUpAck", typeof(protocol.GCBloodFightMopUpAck));
        TypeRef.add("protocol.CGBloodFightResetReq", typeof(protocol.CGBloodFightResetReq));
        TypeRef.add("protocol.GCBloodFightResetAck", typeof(protocol.GCBloodFightResetAck));
        TypeRef.add("protocol.CGWorldBossRewardInfoReq", typeof(protocol.CGWorldBossRewardInfoReq));
        TypeRef.add("protocol.GCWorldBossRewardInfoAck", typeof(protocol.GCWorldBossRewardInfoAck));
        TypeRef.add("protocol.CGWorldBossAttakInfosReq", typeof(protocol.CGWorldBossAttakInfosReq));
        TypeRef.add("protocol.GCWorldBossAttakInfosAck", typeof(protocol.GCWorldBossAttakInfosAck));
        TypeRef.add("protocol.CGWorldBossAttackReq", typeof(protocol.CGWorldBossAttackReq));
        TypeRef.add("protocol.GCWorldBossAttackAck", typeof(protocol.GCWorldBossAttackAck));
        TypeRef.add("protocol.CGWorldBossReviveReq", typeof(protocol.CGWorldBossReviveReq));
        TypeRef.add("protocol.GCWorldBossReviveAck", typeof(protocol.GCWorldBossReviveAck));
        TypeRef.add("protocol.CGWorldBossAddAttackReq", typeof(protocol.CGWorldBossAddAttackReq));
        TypeRef.add("protocol.GCWorldBossAddAttackAck", typeof(protocol.GCWorldBossAddAttackAck));
        TypeRef.add("protocol.CGGetWorldBossRoleInfoReq", typeof(protocol.CGGetWorldBossRoleInfoReq));
        TypeRef.add("protocol.GCGetWorldBossRoleInfoAck", typeof(protocol.GCGetWorldBossRoleInfoAck));
        TypeRef.add("protocol.CGUseScapegoatBabyReq", typeof(protocol.CGUseScapegoatBabyReq));
        // Here the Ntf entry comes before the Ack for the same Req. All three keys are distinct
        // strings, so their relative order has no effect on the table or on lookups.
        TypeRef.add("protocol.GCUseScapegoatBabyNtf", typeof(protocol.GCUseScapegoatBabyNtf));
        TypeRef.add("protocol.GCUseScapegoatBabyAck", typeof(protocol.GCUseScapegoatBabyAck));
        TypeRef.add("protocol.CGUnuseScapegoatBabyReq", typeof(protocol.CGUnuseScapegoatBabyReq));
        TypeRef.add("protocol.GCUnuseScapegoatBabyAck", typeof(protocol.GCUnuseScapegoatBabyAck));
        TypeRef.add("protocol.CGScapegoatBabyStateChgReq", typeof(protocol.CGScapegoatBabyStateChgReq));
        TypeRef.add("protocol.GCScapegoatBabyStateChgAck", typeof(protocol.GCScapegoatBabyStateChgAck));
        TypeRef.add("protocol.CGWorldBossInfosReq", typeof(protocol.CGWorldBossInfosReq));
        TypeRef.add("protocol.GCWorldBossInfosAck", typeof(protocol.GCWorldBossInfosAck));
        TypeRef.add("protocol.CGWorldBossAttackRolesReq", typeof(protocol.CGWorldBossAttackRolesReq));
        TypeRef.add("protocol.WorldBossAttackRoleUnit", typeof(protocol.WorldBossAttackRoleUnit));
        TypeRef.add("protocol.GCWorldBossAttackRolesAck", typeof(protocol.GCWorldBossAttackRolesAck));
        // The prefix and suffix of a key do not have to follow any pattern. This key combines a CG
        // prefix with an Ntf suffix and is stored and found like every other.
        TypeRef.add("protocol.CGWorldBossLastHurtNtf", typeof(protocol.CGWorldBossLastHurtNtf));
        TypeRef.add("protocol.CGRobListReq", typeof(protocol.CGRobListReq));
        TypeRef.add("protocol.GCRobListAck", typeof(protocol.GCRobListAck));
        TypeRef.add("protocol.CGRobReq", typeof(protocol.CGRobReq));
        TypeRef.add("protocol.GCRobAck", typeof(protocol.GCRobAck));
        TypeRef.add("protocol.GCRobRaffleNtf", typeof(protocol.GCRobRaffleNtf));
        TypeRef.add("protocol.GCRobInfoChangeNtf", typeof(protocol.GCRobInfoChangeNtf));
        TypeRef.add("protocol.CGFragmentComposeReq", typeof(protocol.CGFragmentComposeReq));
        TypeRef.add("protocol.GCFragmentComposeAck", typeof(protocol.GCFragmentComposeAck));
        TypeRef.add("protocol.CGSetGameSettingReq", typeof(protocol.CGSetGameSettingReq));
        TypeRef.add("protocol.GCSetGameSettingAck", typeof(protocol.GCSetGameSettingAck));
        TypeRef.add("protocol.GCGameSettingChangeNtf", typeof(protocol.GCGameSettingChangeNtf));
        TypeRef.add("protocol.CGDelGameSettingReq", typeof(protocol.CGDelGameSettingReq));
        TypeRef.add("protocol.GCDelGameSettingAck", typeof(protocol.GCDelGameSettingAck));
        TypeRef.add("protocol.GCDelGameSettingNtf", typeof(protocol.GCDelGameSettingNtf));
        TypeRef.add("protocol.CGEquipSwallowReq", typeof(protocol.CGEquipSwallowReq));
        TypeRef.add("protocol.GCEquipSwallowAck", typeof(protocol.GCEquipSwallowAck));
        TypeRef.add("protocol.CGLianHuaReq", typeof(protocol.CGLianHuaReq));
        TypeRef.add("protocol.GCLianHuaAck", typeof(protocol.GCLianHuaAck));
        TypeRef.add("protocol.CGWarriorEngulfReq", typeof(protocol.CGWarriorEngulfReq));
        TypeRef.add("protocol.GCWarriorEngulfAck", typeof(protocol.GCWarriorEngulfAck));
        TypeRef.add("protocol.CGGemSyntheticReq", typeof(protocol.CGGemSyntheticReq));
        TypeRef.add("protocol.GCGemSyntheticAck", typeof(protocol.GCGemSyntheticAck));
        TypeRef.add("protocol.CGUseItemReq", typeof(protocol.CGUseItemReq));
        TypeRef.add("protocol.GCUseItemAck", typeof(protocol.GCUseItemAck));
        TypeRef.add("protocol.CGSellItemReq", typeof(protocol.CGSellItemReq));
        TypeRef.add("protocol.GCSelltemAck", typeof(protocol.GCSelltemAck));
        TypeRef.add("protocol.CGFightInterveneReq", typeof(protocol.CGFightInterveneReq));
        TypeRef.add("protocol.GCFightInterveneAck", typeof(protocol.GCFightInterveneAck));
        TypeRef.add("protocol.GCOpenTreasureBoxNtf", typeof(protocol.GCOpenTreasureBoxNtf));
        TypeRef.add("protocol.GCOpenCardBoxNtf", typeof(protocol.GCOpenCardBoxNtf));
        TypeRef.add("protocol.CGPeekMailGiftReq", typeof(protocol.CGPeekMailGiftReq));
        TypeRef.add("protocol.GCPeekMailGiftAck", typeof(protocol.GCPeekMailGiftAck));
        TypeRef.add("protocol.CGGetMailGiftReq", typeof(protocol.CGGetMailGiftReq));
        TypeRef.add("protocol.GCGetMailGiftAck", typeof(protocol.GCGetMailGiftAck));
        TypeRef.add("protocol.GCAddGiftNtf", typeof(protocol.GCAddGiftNtf));
        TypeRef.add("protocol.CGGetCdKeyGiftReq", typeof(protocol.CGGetCdKeyGiftReq));
        TypeRef.add("protocol.GCGetCdKeyGiftAck", typeof(protocol.GCGetCdKeyGiftAck));
        TypeRef.add("protocol.GCTimingRewardChangeNft", typeof(protocol.GCTimingRewardChangeNft));
        TypeRef.add("protocol.CGGetTimingRewardReq", typeof(protocol.CGGetTimingRewardReq));
        TypeRef.add("protocol.GCGetTimingRewardAck", typeof(protocol.GCGetTimingRewardAck));
        TypeRef.add("protocol.CGGetSwordArenaChallengeListReq", typeof(protocol.CGGetSwordArenaChallengeListReq));
        TypeRef.add("protocol.PBSwordArenaChallengeListItem", typeof(protocol.PBSwordArenaChallengeListItem));
        TypeRef.add("protocol.GCGetSwordArenaChallengeListAck", typeof(protocol.GCGetSwordArenaChallengeListAck));
        TypeRef.add("protocol.CGSwordArenaChallengeReq", typeof(protocol.CGSwordArenaChallengeReq));
        TypeRef.add("protocol.GCSwordArenaChallengeAck", typeof(protocol.GCSwordArenaChallengeAck));
        TypeRef.add("protocol.CGGetSwordArenaIntegralReq", typeof(protocol.CGGetSwordArenaIntegralReq));
        TypeRef.add("protocol.GCGetSwordArenaIntegralAck", typeof(protocol.GCGetSwordArenaIntegralAck));
        TypeRef.add("protocol.GCGetSwordArenaRankRewardInfoNtf", typeof(protocol.GCGetSwordArenaRankRewardInfoNtf));
        TypeRef.add("protocol.CGSwordExchangeInfosReq", typeof(protocol.CGSwordExchangeInfosReq));
        TypeRef.add("protocol.GCSwordExchangeInfosAck", typeof(protocol.GCSwordExchangeInfosAck));
        TypeRef.add("protocol.CGSwordExchangeReq", typeof(protocol.CGSwordExchangeReq));
        TypeRef.add("protocol.GCSwordExchangeAck", typeof(protocol.GCSwordExchangeAck));
        TypeRef.add("protocol.GCSwordRaffleNtf", typeof(protocol.GCSwordRaffleNtf));
        // To register another type, add one more line of the same form anywhere in this
        // constructor. Its string must repeat the qualified name from its typeof and must not
        // already appear in the list. Alternatively, call add at run time from outside, with the
        // same uniqueness rule.
        TypeRef.add("protocol.CGWrestSlotReq", typeof(protocol.CGWrestSlotReq));
        TypeRef.add("protocol.GCWrestSlotAck", typeof(protocol.GCWrestSlotAck));
        TypeRef.add("protocol.CGGotoWrestSlotReq", typeof(protocol.CGGotoWrestSlotReq));
        TypeRef.add("protocol.GCGotoWrestSlotAck", typeof(protocol.GCGotoWrestSlotAck));
        TypeRef.add("protocol.CGLeaveWrestSlotReq", typeof(protocol.CGLeaveWrestSlotReq));
        TypeRef.add("protocol.GCLeaveWrestSlotAck", typeof(protocol.GCLeaveWrestSlotAck));
        TypeRef.add("protocol.GCWrestSlotRewardNtf", typeof(protocol.GCWrestSlotRewardNtf));
        TypeRef.add("protocol.CGChangeSignatureReq", typeof(protocol.CGChangeSignatureReq));
        TypeRef.add("protocol.GCChangeSignatureAck", typeof(protocol.GCChangeSignatureAck));
        TypeRef.add("protocol.CGGambleRaffleReq", typeof(protocol.CGGambleRaffleReq));
        TypeRef.add("protocol.GCGambleRaffleAck", typeof(protocol.GCGambleRaffleAck));
        TypeRef.add("protocol.CGGambleRaffleGoReq", typeof(protocol.CGGambleRaffleGoReq));
        TypeRef.add("protocol.GCGambleRaffleGoAck", typeof(protocol.GCGambleRaffleGoAck));
        TypeRef.add("protocol.CGGambleRaffleRefreshReq", typeof(protocol.CGGambleRaffleRefreshReq));
        TypeRef.add("protocol.GCGambleRaffleRefreshAck", typeof(protocol.GCGambleRaffleRefreshAck));
        TypeRef.add("protocol.CGWorldGambleRaffleInfoReq", typeof(protocol.CGWorldGambleRaffleInfoReq));
        TypeRef.add("protocol.GCWorldGambleRaffleInfoAck", typeof(protocol.GCWorldGambleRaffleInfoAck));
        TypeRef.add("protocol.GCPersonalGambleRaffleInfoNtf", typeof(protocol.GCPersonalGambleRaffleInfoNtf));
        TypeRef.add("protocol.CGSysIconShowReq", typeof(protocol.CGSysIconShowReq));
        TypeRef.add("protocol.GCSysIconShowAck", typeof(protocol.GCSysIconShowAck));
        TypeRef.add("protocol.CGGetActivityInfoReq", typeof(protocol.CGGetActivityInfoReq));
        TypeRef.add("protocol.GCGetActivityInfoAck", typeof(protocol.GCGetActivityInfoAck));
        TypeRef.add("protocol.CGRunActivityReq", typeof(protocol.CGRunActivityReq));
        TypeRef.add("protocol.GCRunActivityAck", typeof(protocol.GCRunActivityAck));
        TypeRef.add("protocol.CGCheckCurrentGmMakingUpGiftReq", typeof(protocol.CGCheckCurrentGmMakingUpGiftReq));
        TypeRef.add("protocol.GCCheckCurrentGmMakingUpGiftAck", typeof(protocol.GCCheckCurrentGmMakingUpGiftAck));
        TypeRef.add("protocol.CGGetGmMakingUpGiftReq", typeof(protocol.CGGetGmMakingUpGiftReq));
        TypeRef.add("protocol.GCGetGmMakingUpGiftAck", typeof(protocol.GCGetGmMakingUpGiftAck));
        TypeRef.add("protocol.GCGetDateGiftNtf", typeof(protocol.GCGetDateGiftNtf));
        TypeRef.add("protocol.CGGetDateGiftInfoReq", typeof(protocol.CGGetDateGiftInfoReq));
        TypeRef.add("protocol.GCGetDateGiftInfoAck", typeof(protocol.GCGetDateGiftInfoAck));
        TypeRef.add("protocol.CGDeviceTokenChangeReq", typeof(protocol.CGDeviceTokenChangeReq));
        TypeRef.add("protocol.GCDeviceTokenChangeAck", typeof(protocol.GCDeviceTokenChangeAck));
        // Entries below include Req keys that have no paired Ack in the list, such as
        // CGSlaveDataReq and CGSlaveMsgReq. Each is still a complete entry on its own, reachable
        // by its exact string.
        TypeRef.add("protocol.GCSlaveDataNtf", typeof(protocol.GCSlaveDataNtf));
        TypeRef.add("protocol.GCSlaveMsgNtf", typeof(protocol.GCSlaveMsgNtf));
        TypeRef.add("protocol.GCSlaveNewMsgNtf", typeof(protocol.GCSlaveNewMsgNtf));
        TypeRef.add("protocol.CGSlaveDataReq", typeof(protocol.CGSlaveDataReq));
        TypeRef.add("protocol.CGSlaveMsgReq", typeof(protocol.CGSlaveMsgReq));
        TypeRef.add("protocol.CGGetSlaverReq", typeof(protocol.CGGetSlaverReq));
        TypeRef.add("protocol.GCGetSlaverAck", typeof(protocol.GCGetSlaverAck));
        TypeRef.add("protocol.CGRefreshSlaverListReq", typeof(protocol.CGRefreshSlaverListReq));
        TypeRef.add("protocol.GCRefreshSlaverListAck", typeof(protocol.GCRefreshSlaverListAck));
        TypeRef.add("protocol.CGReleaseSlaverReq", typeof(protocol.CGReleaseSlaverReq));
        TypeRef.add("protocol.GCReleaseSlaverAck", typeof(protocol.GCReleaseSlaverAck));
        TypeRef.add("protocol.CGFlogReq", typeof(protocol.CGFlogReq));
        TypeRef.add("protocol.GCFlogAck", typeof(protocol.GCFlogAck));
        TypeRef.add("protocol.CGCollectReq", typeof(protocol.CGCollectReq));
        TypeRef.add("protocol.GCCollectAck", typeof(protocol.GCCollectAck));
        TypeRef.add("protocol.CGGainstReq", typeof(protocol.CGGainstReq));
        TypeRef.add("protocol.GCGainstAck", typeof(protocol.GCGainstAck));
        TypeRef.add("protocol.CGThirtyDaySignInCfgReq", typeof(protocol.CGThirtyDaySignInCfgReq));
        TypeRef.add("protocol.GCThirtyDaySignInCfgAck", typeof(protocol.GCThirtyDaySignInCfgAck));
        TypeRef.add("protocol.CGThirtyDaySignInInfoReq", typeof(protocol.CGThirtyDaySignInInfoReq));
        TypeRef.add("protocol.GCThirtyDaySignInInfoAck", typeof(protocol.GCThirtyDaySignInInfoAck));
        TypeRef.add("protocol.CGThirtyDaySignInGetRewardReq", typeof(protocol.CGThirtyDaySignInGetRewardReq));
        TypeRef.add("protocol.GCThirtyDaySignInGetRewardAck", typeof(protocol.GCThirtyDaySignInGetRewardAck));
        TypeRef.add("protocol.CGGetRankListReq", typeof(protocol.CGGetRankListReq));
        TypeRef.add("protocol.GCGetRankListAck", typeof(protocol.GCGetRankListAck));
        TypeRef.add("protocol.CGLimitTimeCostInfoReq", typeof(protocol.CGLimitTimeCostInfoReq));
        // Final registration. Once the constructor returns, the table holds exactly 420 entries,
        // one for each add line. Any later change comes only from code that calls add or edits
        // TpRef directly.
        TypeRef.add("protocol.GCLimitTimeCostInfoNtf", typeof(protocol.GCLimitTimeCostInfoNtf));
    }
}
