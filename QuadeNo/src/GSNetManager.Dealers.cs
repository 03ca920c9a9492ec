/*
 * Builds a table that maps message-key strings to handler delegates, then gives this object to the
 * socket layer as its network handler. Awake logs a line and stops early if m_instance is already
 * set. Otherwise it claims m_instance, fills Instance.AllDealers with one PacketDealer per key,
 * and finally assigns CSocket.Instance.NetHandler. Each key is a string literal: "protocol."
 * followed by a message name, bound to a handler method of this class. The socket assignment comes
 * last, so the socket only holds this object once the whole table has been filled.
 */
using UnityEngine;
using ProtoBuf;

public partial class GSNetManager : INetManager
{
	/// <summary>
	/// Awake does all its work in one straight pass. The only branch is the m_instance guard;
	/// everything after it runs unconditionally, in source order, with no loop or lookup.
	/// </summary>
	void Awake()
	{
		// The log call sits before the guard, so it prints for every object that runs Awake,
		// including a second one that is turned away on the next lines.
		Debug.Log("this scene is 04_Game.GSNetManager");
		// Guard against a second manager. If an earlier object already set m_instance, this one
		// registers no dealers and never becomes the socket's handler, so the earlier object's
		// table and socket binding stay in place.
		if(m_instance != null)
		{
			// Returning here also skips the final socket assignment, so the handler held by
			// CSocket.Instance is not switched to this object.
			return;
		}
		// Claiming the slot before the first registration keeps the guard above meaningful: any
		// later object that reaches the check sees a non-null m_instance and stops.
		m_instance = this;
		
		
		// Each registration has the same two steps. First, wrap a handler method group in a
		// PacketDealer; building it with new and a method group means PacketDealer is a delegate
		// type. Then store it under a key. The local variable exists only to be passed to Add on
		// the next line.
		PacketDealer onGCTestMonsterFightAck = new PacketDealer(_ProccessGCTestMonsterFightAck);
		// The key is a plain string literal, so the compiler never checks it against a message
		// type or a handler. A mistyped key still compiles, while a mistyped handler name fails at
		// build time. If AllDealers is a standard dictionary, a repeated key throws on Add, and
		// every registration after it, plus the socket assignment, would not run.
		Instance.AllDealers.Add("protocol.GCTestMonsterFightAck", onGCTestMonsterFightAck);

		// Naming rule, traced on this pair: strip "protocol." from "protocol.GCReloginAck" to get
		// GCReloginAck, then prefix _Proccess; the result, _ProccessGCReloginAck, is the bound
		// handler. Most registrations follow this rule; the ones that do not are noted where they
		// appear.
		PacketDealer onGCReloginAck = new PacketDealer(_ProccessGCReloginAck);
		Instance.AllDealers.Add("protocol.GCReloginAck", onGCReloginAck);

		PacketDealer onGCGetRoleListAck = new PacketDealer(_ProccessGCGetRoleListAck);
		Instance.AllDealers.Add("protocol.GCGetRoleListAck", onGCGetRoleListAck);

		// The rename and icon keys sit side by side, but each still gets a PacketDealer of its
		// own. No delegate object is reused between keys anywhere in this method.
		PacketDealer onGCChangeNameAck = new PacketDealer(_ProccessGCChangeNameAck);
		Instance.AllDealers.Add("protocol.GCChangeNameAck", onGCChangeNameAck);

		// This handler name is spelled _Process, with one c, unlike the _Proccess handlers above
		// it. A search for either spelling alone misses part of the handlers.
		PacketDealer onGCChangeIconAck = new PacketDealer(_ProcessGCChangeIconAck);
		Instance.AllDealers.Add("protocol.GCChangeIconAck", onGCChangeIconAck);

		// The status variant keeps the one-c handler spelling of its neighbour, while its key has
		// the usual "protocol.GC" form; the key and the handler name are matched only by this
		// line.
		PacketDealer onGCChangeIconStatusAck = new PacketDealer(_ProcessGCChangeIconStatusAck);
		Instance.AllDealers.Add("protocol.GCChangeIconStatusAck", onGCChangeIconStatusAck);

		// Registering the choose-role and load-role-data keys only makes their handlers reachable.
		// Nothing in this method sends a request or waits for a reply.
		PacketDealer onGCChooseRoleAck = new PacketDealer(_ProccessGCChooseRoleAck);
		Instance.AllDealers.Add("protocol.GCChooseRoleAck", onGCChooseRoleAck);

		PacketDealer onGCLoadRoleDataAck = new PacketDealer(_ProccessGCLoadRoleDataAck);
		Instance.AllDealers.Add("protocol.GCLoadRoleDataAck", onGCLoadRoleDataAck);

		// This is the first key ending in Ntf. Ntf and Ack keys go into the same table the same
		// way, so inside this method the suffix is only part of the string and changes nothing.
		PacketDealer onGCSyncPropNtf = new PacketDealer(_ProccessGCSyncPropNtf);
		Instance.AllDealers.Add("protocol.GCSyncPropNtf", onGCSyncPropNtf);

		// From here through the template-item keys, keys come in families that share a middle word
		// (Equip, Skill, CardWarrior, OrgAir, FormBook, Words, TemplateItem), with Add, Del and
		// sometimes Update variants. Each variant is a separate key with its own handler, so
		// supporting a new variant takes a new key here and a new method.
		PacketDealer onGCBagsAddEquipNtf = new PacketDealer(_ProccessGCBagsAddEquipNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddEquipNtf", onGCBagsAddEquipNtf);

		PacketDealer onGCBagsDelEquipNtf = new PacketDealer(_ProccessGCBagsDelEquipNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelEquipNtf", onGCBagsDelEquipNtf);

		// The slot keys stay apart from the bag keys of the same family:
		// "protocol.GCEquipSlotsAddEquipNtf" and "protocol.GCBagsAddEquipNtf" differ right after
		// GC, and each is bound to a different handler.
		PacketDealer onGCEquipSlotsAddEquipNtf = new PacketDealer(_ProccessGCEquipSlotsAddEquipNtf);
		Instance.AllDealers.Add("protocol.GCEquipSlotsAddEquipNtf", onGCEquipSlotsAddEquipNtf);

		PacketDealer onGCEquipSlotsDelEquipNtf = new PacketDealer(_ProccessGCEquipSlotsDelEquipNtf);
		Instance.AllDealers.Add("protocol.GCEquipSlotsDelEquipNtf", onGCEquipSlotsDelEquipNtf);

		// The update key for equipment is registered after the bag and slot keys, but order does
		// not make one key depend on another. Each Add stands alone.
		PacketDealer onGCUpdateEquipNtf = new PacketDealer(_ProccessGCUpdateEquipNtf);
		Instance.AllDealers.Add("protocol.GCUpdateEquipNtf", onGCUpdateEquipNtf);

		PacketDealer onGCBagsAddSkillNtf = new PacketDealer(_ProccessGCBagsAddSkillNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddSkillNtf", onGCBagsAddSkillNtf);

		PacketDealer onGCBagsDelSkillNtf = new PacketDealer(_ProccessGCBagsDelSkillNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelSkillNtf", onGCBagsDelSkillNtf);

		// The skill-slot keys mirror the equipment-slot ones: Add and Del each map to their own
		// handler, named by the same rule.
		PacketDealer onGCSkillSlotsAddSkillNtf = new PacketDealer(_ProccessGCSkillSlotsAddSkillNtf);
		Instance.AllDealers.Add("protocol.GCSkillSlotsAddSkillNtf", onGCSkillSlotsAddSkillNtf);

		PacketDealer onGCSkillSlotsDelSkillNtf = new PacketDealer(_ProccessGCSkillSlotsDelSkillNtf);
		Instance.AllDealers.Add("protocol.GCSkillSlotsDelSkillNtf", onGCSkillSlotsDelSkillNtf);

		PacketDealer onGCUpdateSkillNtf = new PacketDealer(_ProccessGCUpdateSkillNtf);
		Instance.AllDealers.Add("protocol.GCUpdateSkillNtf", onGCUpdateSkillNtf);

		// The card-warrior family has bag Add, bag Del and Update keys, but no slot keys are
		// registered for it in this method.
		PacketDealer onGCBagsAddCardWarriorNtf = new PacketDealer(_ProccessGCBagsAddCardWarriorNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddCardWarriorNtf", onGCBagsAddCardWarriorNtf);

		PacketDealer onGCBagsDelCardWarriorNtf = new PacketDealer(_ProccessGCBagsDelCardWarriorNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelCardWarriorNtf", onGCBagsDelCardWarriorNtf);

		PacketDealer onGCUpdateCardWarriorNtf = new PacketDealer(_ProccessGCUpdateCardWarriorNtf);
		Instance.AllDealers.Add("protocol.GCUpdateCardWarriorNtf", onGCUpdateCardWarriorNtf);

		// This key does not follow the Bags/Slots/Update naming of the families around it, but it
		// follows the same key-to-handler rule, giving _ProccessGCUpdateBaseWarriorIntPropNtf.
		PacketDealer onGCUpdateBaseWarriorIntPropNtf = new PacketDealer(_ProccessGCUpdateBaseWarriorIntPropNtf);
		Instance.AllDealers.Add("protocol.GCUpdateBaseWarriorIntPropNtf", onGCUpdateBaseWarriorIntPropNtf);

		// The OrgAir family is used exactly as the key strings spell it; the handler names copy
		// that spelling, so a rename has to touch the key and the method together.
		PacketDealer onGCBagsAddOrgAirNtf = new PacketDealer(_ProccessGCBagsAddOrgAirNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddOrgAirNtf", onGCBagsAddOrgAirNtf);

		PacketDealer onGCBagsDelOrgAirNtf = new PacketDealer(_ProccessGCBagsDelOrgAirNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelOrgAirNtf", onGCBagsDelOrgAirNtf);

		// As with equipment and skills, the slot keys for this family are separate entries from
		// its bag keys.
		PacketDealer onGCOrgAirSlotsAddOrgAirNtf = new PacketDealer(_ProccessGCOrgAirSlotsAddOrgAirNtf);
		Instance.AllDealers.Add("protocol.GCOrgAirSlotsAddOrgAirNtf", onGCOrgAirSlotsAddOrgAirNtf);

		PacketDealer onGCOrgAirSlotsDelOrgAirNtf = new PacketDealer(_ProccessGCOrgAirSlotsDelOrgAirNtf);
		Instance.AllDealers.Add("protocol.GCOrgAirSlotsDelOrgAirNtf", onGCOrgAirSlotsDelOrgAirNtf);

		PacketDealer onGCUpdateOrgAirNtf = new PacketDealer(_ProccessGCUpdateOrgAirNtf);
		Instance.AllDealers.Add("protocol.GCUpdateOrgAirNtf", onGCUpdateOrgAirNtf);

		// The FormBook keys cover bag Add, bag Del and Update, each with its own handler.
		PacketDealer onGCBagsAddFormBookNtf = new PacketDealer(_ProccessGCBagsAddFormBookNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddFormBookNtf", onGCBagsAddFormBookNtf);

		PacketDealer onGCBagsDelFormBookNtf = new PacketDealer(_ProccessGCBagsDelFormBookNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelFormBookNtf", onGCBagsDelFormBookNtf);

		PacketDealer onGCUpdateFormBookNtf = new PacketDealer(_ProccessGCUpdateFormBookNtf);
		Instance.AllDealers.Add("protocol.GCUpdateFormBookNtf", onGCUpdateFormBookNtf);

		// The Words family follows the same three-key pattern as FormBook just above it.
		PacketDealer onGCBagsAddWordsNtf = new PacketDealer(_ProccessGCBagsAddWordsNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddWordsNtf", onGCBagsAddWordsNtf);

		PacketDealer onGCBagsDelWordsNtf = new PacketDealer(_ProccessGCBagsDelWordsNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelWordsNtf", onGCBagsDelWordsNtf);

		PacketDealer onGCUpdateWordsNtf = new PacketDealer(_ProccessGCUpdateWordsNtf);
		Instance.AllDealers.Add("protocol.GCUpdateWordsNtf", onGCUpdateWordsNtf);

		// The template-item keys close the run of family keys that began with the equipment bag
		// keys.
		PacketDealer onGCBagsAddTemplateItemNtf = new PacketDealer(_ProccessGCBagsAddTemplateItemNtf);
		Instance.AllDealers.Add("protocol.GCBagsAddTemplateItemNtf", onGCBagsAddTemplateItemNtf);

		PacketDealer onGCBagsDelTemplateItemNtf = new PacketDealer(_ProccessGCBagsDelTemplateItemNtf);
		Instance.AllDealers.Add("protocol.GCBagsDelTemplateItemNtf", onGCBagsDelTemplateItemNtf);

		// The time-sync key sits between the item families and the warrior-assignment keys. It is
		// a single Ack key with one handler.
		PacketDealer onGCSyncTimeAck = new PacketDealer(_ProccessGCSyncTimeAck);
		Instance.AllDealers.Add("protocol.GCSyncTimeAck", onGCSyncTimeAck);

		// The fight-warrior and five-element-warrior keys come as Set…Ack keys, followed by
		// matching Add and Del notification keys just below. All six are independent entries.
		PacketDealer onGCSetFightWarriorAck = new PacketDealer(_ProccessGCSetFightWarriorAck);
		Instance.AllDealers.Add("protocol.GCSetFightWarriorAck", onGCSetFightWarriorAck);

		PacketDealer onGCSetFiveElementWarriorAck = new PacketDealer(_ProccessGCSetFiveElementWarriorAck);
		Instance.AllDealers.Add("protocol.GCSetFiveElementWarriorAck", onGCSetFiveElementWarriorAck);

		PacketDealer onGCAddFightCardWarriorNtf = new PacketDealer(_ProccessGCAddFightCardWarriorNtf);
		Instance.AllDealers.Add("protocol.GCAddFightCardWarriorNtf", onGCAddFightCardWarriorNtf);

		PacketDealer onGCDelFightCardWarriorNtf = new PacketDealer(_ProccessGCDelFightCardWarriorNtf);
		Instance.AllDealers.Add("protocol.GCDelFightCardWarriorNtf", onGCDelFightCardWarriorNtf);

		PacketDealer onGCAddFiveElementWarriorNtf = new PacketDealer(_ProccessGCAddFiveElementWarriorNtf);
		Instance.AllDealers.Add("protocol.GCAddFiveElementWarriorNtf", onGCAddFiveElementWarriorNtf);

		PacketDealer onGCDelFiveElementWarriorNtf = new PacketDealer(_ProccessGCDelFiveElementWarriorNtf);
		Instance.AllDealers.Add("protocol.GCDelFiveElementWarriorNtf", onGCDelFiveElementWarriorNtf);

		// The hero position-change and hero update keys are two distinct entries, each bound by
		// the usual naming rule.
		PacketDealer onGCHeroWarriorPosChangeNtf = new PacketDealer(_ProccessGCHeroWarriorPosChangeNtf);
		Instance.AllDealers.Add("protocol.GCHeroWarriorPosChangeNtf", onGCHeroWarriorPosChangeNtf);

		PacketDealer onGCUpdateHeroWarriorNtf = new PacketDealer(_ProccessGCUpdateHeroWarriorNtf);
		Instance.AllDealers.Add("protocol.GCUpdateHeroWarriorNtf", onGCUpdateHeroWarriorNtf);

		// Install and uninstall for skills and for equipment each have their own key and handler;
		// no single dealer serves both directions of one item type.
		PacketDealer onGCUninstallSkillAck = new PacketDealer(_ProccessGCUninstallSkillAck);
		Instance.AllDealers.Add("protocol.GCUninstallSkillAck", onGCUninstallSkillAck);

		PacketDealer onGCInstallSkillAck = new PacketDealer(_ProccessGCInstallSkillAck);
		Instance.AllDealers.Add("protocol.GCInstallSkillAck", onGCInstallSkillAck);

		PacketDealer onGCInstallEquipAck = new PacketDealer(_ProccessGCInstallEquipAck);
		Instance.AllDealers.Add("protocol.GCInstallEquipAck", onGCInstallEquipAck);

		PacketDealer onGCUninstallEquipAck = new PacketDealer(_ProccessGCUninstallEquipAck);
		Instance.AllDealers.Add("protocol.GCUninstallEquipAck", onGCUninstallEquipAck);

		// The upgrade keys for equipment and skills are bound separately even though they sit next
		// to each other.
		PacketDealer onGCUpgradeEquipAck = new PacketDealer(_ProccessGCUpgradeEquipAck);
		Instance.AllDealers.Add("protocol.GCUpgradeEquipAck", onGCUpgradeEquipAck);

		PacketDealer onGCUpgradeSkillAck = new PacketDealer(_ProccessGCUpgradeSkillAck);
		Instance.AllDealers.Add("protocol.GCUpgradeSkillAck", onGCUpgradeSkillAck);

		// The next five keys all begin with GCSync and end in Ntf. Each names a different piece of
		// instance-related data and gets a handler of its own.
		PacketDealer onGCSyncCurrentInstanceObjectIdNtf = new PacketDealer(_ProccessGCSyncCurrentInstanceObjectIdNtf);
		Instance.AllDealers.Add("protocol.GCSyncCurrentInstanceObjectIdNtf", onGCSyncCurrentInstanceObjectIdNtf);

		PacketDealer onGCSyncInstanceAdventureResetTimestampNtf = new PacketDealer(_ProccessGCSyncInstanceAdventureResetTimestampNtf);
		Instance.AllDealers.Add("protocol.GCSyncInstanceAdventureResetTimestampNtf", onGCSyncInstanceAdventureResetTimestampNtf);

		PacketDealer onGCSyncMonsterKillTimesNtf = new PacketDealer(_ProccessGCSyncMonsterKillTimesNtf);
		Instance.AllDealers.Add("protocol.GCSyncMonsterKillTimesNtf", onGCSyncMonsterKillTimesNtf);

		PacketDealer onGCSyncInstanceDailyResetNtf = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
		Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", onGCSyncInstanceDailyResetNtf);

		PacketDealer onGCSyncInstanceStarInfoNtf = new PacketDealer(_ProccessGCSyncInstanceStarInfoNtf);
		Instance.AllDealers.Add("protocol.GCSyncInstanceStarInfoNtf", onGCSyncInstanceStarInfoNtf);

		PacketDealer onGCSyncStarMapRewardedNtf = new PacketDealer(_ProccessGCSyncStarMapRewardedNtf);
		Instance.AllDealers.Add("protocol.GCSyncStarMapRewardedNtf", onGCSyncStarMapRewardedNtf);

		// The adventure, monster and mop-up Ack keys follow the naming rule exactly; for example,
		// "protocol.GCInstanceMonsterMopUpAck" maps to _ProccessGCInstanceMonsterMopUpAck.
		PacketDealer onGCInstanceAdventureAck = new PacketDealer(_ProccessGCInstanceAdventureAck);
		Instance.AllDealers.Add("protocol.GCInstanceAdventureAck", onGCInstanceAdventureAck);

		PacketDealer onGCInstanceMonsterAck = new PacketDealer(_ProccessGCInstanceMonsterAck);
		Instance.AllDealers.Add("protocol.GCInstanceMonsterAck", onGCInstanceMonsterAck);

		PacketDealer onGCInstanceMonsterMopUpAck = new PacketDealer(_ProccessGCInstanceMonsterMopUpAck);
		Instance.AllDealers.Add("protocol.GCInstanceMonsterMopUpAck", onGCInstanceMonsterMopUpAck);

		// The abbreviation CD is kept in uppercase in both the key and the handler name, so the
		// two still match character for character after the prefixes.
		PacketDealer onGCClearInstanceAdventureCDAck = new PacketDealer(_ProccessGCClearInstanceAdventureCDAck);
		Instance.AllDealers.Add("protocol.GCClearInstanceAdventureCDAck", onGCClearInstanceAdventureCDAck);

		PacketDealer onGCMapFightStarGiftAck = new PacketDealer(_ProccessGCMapFightStarGiftAck);
		Instance.AllDealers.Add("protocol.GCMapFightStarGiftAck", onGCMapFightStarGiftAck);

		// This message name has both an Ntf key and an Ack key. They are two separate entries with
		// two handlers, and only the suffix tells the strings apart.
		PacketDealer onGCExpertAdviceGiftNtf = new PacketDealer(_ProccessGCExpertAdviceGiftNtf);
		Instance.AllDealers.Add("protocol.GCExpertAdviceGiftNtf", onGCExpertAdviceGiftNtf);

		PacketDealer onGCExpertAdviceGiftAck = new PacketDealer(_ProccessGCExpertAdviceGiftAck);
		Instance.AllDealers.Add("protocol.GCExpertAdviceGiftAck", onGCExpertAdviceGiftAck);

		// The joust keys pair an Ntf key with an Ack key, each with its own handler.
		PacketDealer onGCAddJoustRoleNtf = new PacketDealer(_ProccessGCAddJoustRoleNtf);
		Instance.AllDealers.Add("protocol.GCAddJoustRoleNtf", onGCAddJoustRoleNtf);

		PacketDealer onGCRoleJoustAck = new PacketDealer(_ProccessGCRoleJoustAck);
		Instance.AllDealers.Add("protocol.GCRoleJoustAck", onGCRoleJoustAck);

		// Like the icon handlers earlier, this handler uses the one-c _Process spelling, while its
		// key keeps the normal form.
		PacketDealer onGCRoleCounterAttackAck = new PacketDealer(_ProcessGCRoleCounterAttackAck);
		Instance.AllDealers.Add("protocol.GCRoleCounterAttackAck", onGCRoleCounterAttackAck);

		// The summon keys include one Ntf key and two Ack keys, one free and one paid; each is a
		// separate registration.
		PacketDealer onGCInnSummonTimesInfoChangeNtf = new PacketDealer(_ProccessGCInnSummonTimesInfoChangeNtf);
		Instance.AllDealers.Add("protocol.GCInnSummonTimesInfoChangeNtf", onGCInnSummonTimesInfoChangeNtf);

		PacketDealer onGCFreeInnSummonAck = new PacketDealer(_ProccessGCFreeInnSummonAck);
		Instance.AllDealers.Add("protocol.GCFreeInnSummonAck", onGCFreeInnSummonAck);

		PacketDealer onGCPayInnSummonAck = new PacketDealer(_ProccessGCPayInnSummonAck);
		Instance.AllDealers.Add("protocol.GCPayInnSummonAck", onGCPayInnSummonAck);

		// The two login-raffle keys are independent; registering the info key does not also cover
		// the loot key.
		PacketDealer onGCLoginRaffleInfoAck = new PacketDealer(_ProccessGCLoginRaffleInfoAck);
		Instance.AllDealers.Add("protocol.GCLoginRaffleInfoAck", onGCLoginRaffleInfoAck);

		PacketDealer onGCGetLoginRaffleLootAck = new PacketDealer(_ProccessGCGetLoginRaffleLootAck);
		Instance.AllDealers.Add("protocol.GCGetLoginRaffleLootAck", onGCGetLoginRaffleLootAck);

		// The map-change key stands alone between the raffle keys and the rob keys.
		PacketDealer onGCChangeMapAck = new PacketDealer(_ProccessGCChangeMapAck);
		Instance.AllDealers.Add("protocol.GCChangeMapAck", onGCChangeMapAck);

		// The rob keys are a list Ack, an action Ack and an info-change Ntf, three entries with
		// three handlers.
		PacketDealer onGCRobListAck = new PacketDealer(_ProccessGCRobListAck);
		Instance.AllDealers.Add("protocol.GCRobListAck", onGCRobListAck);

		PacketDealer onGCRobAck = new PacketDealer(_ProccessGCRobAck);
		Instance.AllDealers.Add("protocol.GCRobAck", onGCRobAck);

		PacketDealer onGCRobInfoChangeNtf = new PacketDealer(_ProccessGCRobInfoChangeNtf);
		Instance.AllDealers.Add("protocol.GCRobInfoChangeNtf", onGCRobInfoChangeNtf);

		// The fragment-compose key is a single Ack entry between the rob keys and the world-boss
		// keys.
		PacketDealer onGCFragmentComposeAck = new PacketDealer(_ProccessGCFragmentComposeAck);
		Instance.AllDealers.Add("protocol.GCFragmentComposeAck", onGCFragmentComposeAck);

		// The world-boss run that starts here holds several Ack keys, each bound to a handler
		// named by the usual rule.
		PacketDealer onGCWorldBossInfosAck = new PacketDealer(_ProccessGCWorldBossInfosAck);
		Instance.AllDealers.Add("protocol.GCWorldBossInfosAck", onGCWorldBossInfosAck);

		// "Attak" appears the same way in the key and in the handler name, so the two still line
		// up under the naming rule.
		PacketDealer onGCWorldBossAttakInfosAck = new PacketDealer(_ProccessGCWorldBossAttakInfosAck);
		Instance.AllDealers.Add("protocol.GCWorldBossAttakInfosAck", onGCWorldBossAttakInfosAck);

		PacketDealer onGCWorldBossAttackAck = new PacketDealer(_ProccessGCWorldBossAttackAck);
		Instance.AllDealers.Add("protocol.GCWorldBossAttackAck", onGCWorldBossAttackAck);

		// This key extends the plain attack key with WithoutCool; the longer string is a different
		// key and gets its own dealer.
		PacketDealer onGCWorldBossAttackWithoutCoolAck = new PacketDealer(_ProccessGCWorldBossAttackWithoutCoolAck);
		Instance.AllDealers.Add("protocol.GCWorldBossAttackWithoutCoolAck", onGCWorldBossAttackWithoutCoolAck);

		PacketDealer onGCWorldBossReviveAck = new PacketDealer(_ProccessGCWorldBossReviveAck);
		Instance.AllDealers.Add("protocol.GCWorldBossReviveAck", onGCWorldBossReviveAck);

		PacketDealer onGCWorldBossAddAttackAck = new PacketDealer(_ProccessGCWorldBossAddAttackAck);
		Instance.AllDealers.Add("protocol.GCWorldBossAddAttackAck", onGCWorldBossAddAttackAck);

		PacketDealer onGCGetWorldBossRoleInfoAck = new PacketDealer(_ProccessGCGetWorldBossRoleInfoAck);
		Instance.AllDealers.Add("protocol.GCGetWorldBossRoleInfoAck", onGCGetWorldBossRoleInfoAck);

		// The scapegoat-baby keys include an Ntf and an Ack with the same message stem, plus an
		// Unuse Ack. All three strings differ, so each keeps its own handler.
		PacketDealer onGCUseScapegoatBabyNtf = new PacketDealer(_ProccessGCUseScapegoatBabyNtf);
		Instance.AllDealers.Add("protocol.GCUseScapegoatBabyNtf", onGCUseScapegoatBabyNtf);

		PacketDealer onGCUseScapegoatBabyAck = new PacketDealer(_ProccessGCUseScapegoatBabyAck);
		Instance.AllDealers.Add("protocol.GCUseScapegoatBabyAck", onGCUseScapegoatBabyAck);

		PacketDealer onGCUnuseScapegoatBabyAck = new PacketDealer(_ProccessGCUnuseScapegoatBabyAck);
		Instance.AllDealers.Add("protocol.GCUnuseScapegoatBabyAck", onGCUnuseScapegoatBabyAck);

		// This key starts with "protocol.CG", not "protocol.GC" like the keys around it, and its
		// handler uses the one-c _Process spelling. Both are registered exactly as written here.
		PacketDealer onCGWorldBossLastHurtNtf = new PacketDealer(_ProcessCGWorldBossLastHurtNtf);
		Instance.AllDealers.Add("protocol.CGWorldBossLastHurtNtf", onCGWorldBossLastHurtNtf);

		// The state-change and attack-roles handlers keep the one-c spelling, while their keys use
		// the usual "protocol.GC" form.
		PacketDealer onGCScapegoatBabyStateChgAck = new PacketDealer(_ProcessGCScapegoatBabyStateChgAck);
		Instance.AllDealers.Add("protocol.GCScapegoatBabyStateChgAck", onGCScapegoatBabyStateChgAck);

		PacketDealer onGCWorldBossAttackRolesAck = new PacketDealer(_ProcessGCWorldBossAttackRolesAck);
		Instance.AllDealers.Add("protocol.GCWorldBossAttackRolesAck", onGCWorldBossAttackRolesAck);

		// The timing-reward Ack key is bound by the standard rule; the next key for the same
		// feature differs in its suffix.
		PacketDealer onGCGetTimingRewardAck = new PacketDealer(_ProccessGCGetTimingRewardAck);
		Instance.AllDealers.Add("protocol.GCGetTimingRewardAck", onGCGetTimingRewardAck);

		// Both the key and the handler end in "Nft", not "Ntf". The strings must match the
		// spelling used wherever the key is looked up, not the Ntf used elsewhere here.
		PacketDealer onGCTimingRewardChangeNft = new PacketDealer(_ProccessGCTimingRewardChangeNft);
		Instance.AllDealers.Add("protocol.GCTimingRewardChangeNft", onGCTimingRewardChangeNft);

		// The sign-in and online-reward keys are single Ack entries, each with its own handler.
		PacketDealer onGCSignInAck = new PacketDealer(_ProccessGCSignInAck);
		Instance.AllDealers.Add("protocol.GCSignInAck", onGCSignInAck);

		PacketDealer onGCOnlineRewardAck = new PacketDealer(_ProccessGCOnlineRewardAck);
		Instance.AllDealers.Add("protocol.GCOnlineRewardAck", onGCOnlineRewardAck);
		
		// The four NPC-shop handlers from here on use the one-c _Process spelling, while their
		// keys keep the "protocol.GC" form.
		PacketDealer onGCAppearNpcShopNtf = new PacketDealer(_ProcessGCAppearNpcShopNtf);
		Instance.AllDealers.Add("protocol.GCAppearNpcShopNtf", onGCAppearNpcShopNtf);

		PacketDealer onGCNpcShopInfoAck = new PacketDealer(_ProcessGCNpcShopInfoAck);
		Instance.AllDealers.Add("protocol.GCNpcShopInfoAck", onGCNpcShopInfoAck);

		PacketDealer onGCRefreshNpcShopAck = new PacketDealer(_ProcessGCRefreshNpcShopAck);
		Instance.AllDealers.Add("protocol.GCRefreshNpcShopAck", onGCRefreshNpcShopAck);

		PacketDealer onGCBuyNpcShopAck = new PacketDealer(_ProcessGCBuyNpcShopAck);
		Instance.AllDealers.Add("protocol.GCBuyNpcShopAck", onGCBuyNpcShopAck);

		// The coordinate-sync and delete-from-map keys are two distinct Ntf entries bound by the
		// standard rule.
		PacketDealer onGCSyncChangeMapCoordinateNtf = new PacketDealer(_ProccessGCSyncChangeMapCoordinateNtf);
		Instance.AllDealers.Add("protocol.GCSyncChangeMapCoordinateNtf", onGCSyncChangeMapCoordinateNtf);

		PacketDealer onGCSyncDeleteFromMapNtf = new PacketDealer(_ProccessGCSyncDeleteFromMapNtf);
		Instance.AllDealers.Add("protocol.GCSyncDeleteFromMapNtf", onGCSyncDeleteFromMapNtf);

		// The base-info and full-info keys for a role are different strings, so they reach
		// different handlers.
		PacketDealer onGCGetRoleBaseInfoAck = new PacketDealer(_ProccessGCGetRoleBaseInfoAck);
		Instance.AllDealers.Add("protocol.GCGetRoleBaseInfoAck", onGCGetRoleBaseInfoAck);

		PacketDealer onGCGetRoleInfoAck = new PacketDealer(_ProccessGCGetRoleInfoAck);
		Instance.AllDealers.Add("protocol.GCGetRoleInfoAck", onGCGetRoleInfoAck);

		// The game-setting keys come as an Ack key and an Ntf key for setting, then the same for
		// deleting: four entries with four handlers.
		PacketDealer onGCSetGameSettingAck = new PacketDealer(_ProccessGCSetGameSettingAck);
		Instance.AllDealers.Add("protocol.GCSetGameSettingAck", onGCSetGameSettingAck);

		PacketDealer onGCGameSettingChangeNtf = new PacketDealer(_ProccessGCGameSettingChangeNtf);
		Instance.AllDealers.Add("protocol.GCGameSettingChangeNtf", onGCGameSettingChangeNtf);

		PacketDealer onGCDelGameSettingAck = new PacketDealer(_ProccessGCDelGameSettingAck);
		Instance.AllDealers.Add("protocol.GCDelGameSettingAck", onGCDelGameSettingAck);

		PacketDealer onGCDelGameSettingNtf = new PacketDealer(_ProccessGCDelGameSettingNtf);
		Instance.AllDealers.Add("protocol.GCDelGameSettingNtf", onGCDelGameSettingNtf);

		// The meridian and acupoint keys are separate entries; a change notification and a change
		// acknowledgement are not handled by one dealer.
		PacketDealer onGCMeridiansChangeNtf = new PacketDealer(_ProccessGCMeridiansChangeNtf);
		Instance.AllDealers.Add("protocol.GCMeridiansChangeNtf", onGCMeridiansChangeNtf);

		PacketDealer onGCChangeAcupointAck = new PacketDealer(_ProccessGCChangeAcupointAck);
		Instance.AllDealers.Add("protocol.GCChangeAcupointAck", onGCChangeAcupointAck);

		// The engulf keys for acupoints and for warriors each get their own handler even though
		// the names share the Engulf stem.
		PacketDealer onGCAcupointEngulfAck = new PacketDealer(_ProccessGCAcupointEngulfAck);
		Instance.AllDealers.Add("protocol.GCAcupointEngulfAck", onGCAcupointEngulfAck);

		PacketDealer onGCWarriorEngulfAck = new PacketDealer(_ProccessGCWarriorEngulfAck);
		Instance.AllDealers.Add("protocol.GCWarriorEngulfAck", onGCWarriorEngulfAck);

		PacketDealer onGCGemSyntheticAck = new PacketDealer(_ProccessGCGemSyntheticAck);
		Instance.AllDealers.Add("protocol.GCGemSyntheticAck", onGCGemSyntheticAck);

		// The develop, save-develop and "Cancle" develop keys are three entries; "Cancle" is
		// spelled the same in the key and the handler, so they match.
		PacketDealer onGCWarriorDevelopAck = new PacketDealer(_ProccessGCWarriorDevelopAck);
		Instance.AllDealers.Add("protocol.GCWarriorDevelopAck", onGCWarriorDevelopAck);

		PacketDealer onGCSaveWarriorDevelopAck = new PacketDealer(_ProccessGCSaveWarriorDevelopAck);
		Instance.AllDealers.Add("protocol.GCSaveWarriorDevelopAck", onGCSaveWarriorDevelopAck);

		PacketDealer onGCCancleWarriorDevelopAck = new PacketDealer(_ProccessGCCancleWarriorDevelopAck);
		Instance.AllDealers.Add("protocol.GCCancleWarriorDevelopAck", onGCCancleWarriorDevelopAck);

		// This Ntf key shares its stem with the star-gift Ack key registered earlier. The two
		// strings differ only in the suffix, and each has its own handler.
		PacketDealer onGCMapFightStarGiftNtf = new PacketDealer(_ProccessGCMapFightStarGiftNtf);
		Instance.AllDealers.Add("protocol.GCMapFightStarGiftNtf", onGCMapFightStarGiftNtf);

		// The equipment swallow and gem inlay keys are bound one per line, with no shared handler.
		PacketDealer onGCEquipSwallowAck = new PacketDealer(_ProccessGCEquipSwallowAck);
		Instance.AllDealers.Add("protocol.GCEquipSwallowAck", onGCEquipSwallowAck);

		PacketDealer onGCGemInlayAck = new PacketDealer(_ProccessGCGemInlayAck);
		Instance.AllDealers.Add("protocol.GCGemInlayAck", onGCGemInlayAck);

		PacketDealer onGCGemUnInlayAck = new PacketDealer(_ProccessGCGemUnInlayAck);
		Instance.AllDealers.Add("protocol.GCGemUnInlayAck", onGCGemUnInlayAck);

		// The item-use and treasure-box keys are one Ack and one Ntf, registered independently.
		PacketDealer onGCUseItemAck = new PacketDealer(_ProccessGCUseItemAck);
		Instance.AllDealers.Add("protocol.GCUseItemAck", onGCUseItemAck);

		PacketDealer onGCOpenTreasureBoxNtf = new PacketDealer(_ProccessGCOpenTreasureBoxNtf);
		Instance.AllDealers.Add("protocol.GCOpenTreasureBoxNtf", onGCOpenTreasureBoxNtf);

		// The mail-gift peek and get keys, followed by the gift Ntf, are three entries with three
		// handlers.
		PacketDealer onGCPeekMailGiftAck = new PacketDealer(_ProccessGCPeekMailGiftAck);
		Instance.AllDealers.Add("protocol.GCPeekMailGiftAck", onGCPeekMailGiftAck);

		PacketDealer onGCGetMailGiftAck = new PacketDealer(_ProccessGCGetMailGiftAck);
		Instance.AllDealers.Add("protocol.GCGetMailGiftAck", onGCGetMailGiftAck);

		PacketDealer onGCAddGiftNtf = new PacketDealer(_ProccessGCAddGiftNtf);
		Instance.AllDealers.Add("protocol.GCAddGiftNtf", onGCAddGiftNtf);

		// These two Ack keys, gem synthesis inside equipment and fast equipment upgrade, are bound
		// by the standard naming rule.
		PacketDealer onGCGemInEquipSyntheticAck = new PacketDealer(_ProccessGCGemInEquipSyntheticAck);
		Instance.AllDealers.Add("protocol.GCGemInEquipSyntheticAck", onGCGemInEquipSyntheticAck);

		PacketDealer onGCFastUpgradeEquipAck = new PacketDealer(_ProccessGCFastUpgradeEquipAck);
		Instance.AllDealers.Add("protocol.GCFastUpgradeEquipAck", onGCFastUpgradeEquipAck);

		// The sword-arena run holds list, challenge, exchange-info, exchange and integral Ack
		// keys, each with its own handler.
		PacketDealer onGCGetSwordArenaChallengeListAck = new PacketDealer(_ProccessGCGetSwordArenaChallengeListAck);
		Instance.AllDealers.Add("protocol.GCGetSwordArenaChallengeListAck", onGCGetSwordArenaChallengeListAck);

		PacketDealer onGCSwordArenaChallengeAck = new PacketDealer(_ProccessGCSwordArenaChallengeAck);
		Instance.AllDealers.Add("protocol.GCSwordArenaChallengeAck", onGCSwordArenaChallengeAck);

		PacketDealer onGCSwordExchangeInfosAck = new PacketDealer(_ProccessGCSwordExchangeInfosAck);
		Instance.AllDealers.Add("protocol.GCSwordExchangeInfosAck", onGCSwordExchangeInfosAck);

		PacketDealer onGCSwordExchangeAck = new PacketDealer(_ProccessGCSwordExchangeAck);
		Instance.AllDealers.Add("protocol.GCSwordExchangeAck", onGCSwordExchangeAck);

		PacketDealer onGCGetSwordArenaIntegralAck = new PacketDealer(_ProccessGCGetSwordArenaIntegralAck);
		Instance.AllDealers.Add("protocol.GCGetSwordArenaIntegralAck", onGCGetSwordArenaIntegralAck);

		// The raffle and rank-reward keys for the arena are Ntf entries;
		// "protocol.GCGetSwordArenaRankRewardInfoNtf" maps to
		// _ProccessGCGetSwordArenaRankRewardInfoNtf.
		PacketDealer onGCSwordRaffleNtf = new PacketDealer(_ProccessGCSwordRaffleNtf);
		Instance.AllDealers.Add("protocol.GCSwordRaffleNtf", onGCSwordRaffleNtf);

		PacketDealer onGCGetSwordArenaRankRewardInfoNtf = new PacketDealer(_ProccessGCGetSwordArenaRankRewardInfoNtf);
		Instance.AllDealers.Add("protocol.GCGetSwordArenaRankRewardInfoNtf", onGCGetSwordArenaRankRewardInfoNtf);

		// The receive-message Ntf key and the send-message Ack key are separate entries.
		PacketDealer onGCRecvMessageNtf = new PacketDealer(_ProccessGCRecvMessageNtf);
		Instance.AllDealers.Add("protocol.GCRecvMessageNtf", onGCRecvMessageNtf);

		PacketDealer onGCSendMessageAck = new PacketDealer(_ProccessGCSendMessageAck);
		Instance.AllDealers.Add("protocol.GCSendMessageAck", onGCSendMessageAck);

		// The respect, fan and enemy notification keys come in Add/Del pairs, plus a Mod key for
		// enemies, each bound to its own handler.
		PacketDealer onGCAddRespectNtf = new PacketDealer(_ProccessGCAddRespectNtf);
		Instance.AllDealers.Add("protocol.GCAddRespectNtf", onGCAddRespectNtf);

		PacketDealer onGCDelRespectNtf = new PacketDealer(_ProccessGCDelRespectNtf);
		Instance.AllDealers.Add("protocol.GCDelRespectNtf", onGCDelRespectNtf);

		PacketDealer onGCAddFanNtf = new PacketDealer(_ProccessGCAddFanNtf);
		Instance.AllDealers.Add("protocol.GCAddFanNtf", onGCAddFanNtf);

		PacketDealer onGCDelFanNtf = new PacketDealer(_ProccessGCDelFanNtf);
		Instance.AllDealers.Add("protocol.GCDelFanNtf", onGCDelFanNtf);

		PacketDealer onGCAddEnemyNtf = new PacketDealer(_ProccessGCAddEnemyNtf);
		Instance.AllDealers.Add("protocol.GCAddEnemyNtf", onGCAddEnemyNtf);

		PacketDealer onGCModEnemyNtf = new PacketDealer(_ProccessGCModEnemyNtf);
		Instance.AllDealers.Add("protocol.GCModEnemyNtf", onGCModEnemyNtf);

		PacketDealer onGCDelEnemyNtf = new PacketDealer(_ProccessGCDelEnemyNtf);
		Instance.AllDealers.Add("protocol.GCDelEnemyNtf", onGCDelEnemyNtf);

		// This Ack key differs from the Add-enemy Ntf key above only in the suffix; both stay in
		// the table as separate entries.
		PacketDealer onGCAddEnemyAck = new PacketDealer(_ProccessGCAddEnemyAck);
		Instance.AllDealers.Add("protocol.GCAddEnemyAck", onGCAddEnemyAck);

		PacketDealer onGCRespectAck = new PacketDealer(_ProccessGCRespectAck);
		Instance.AllDealers.Add("protocol.GCRespectAck", onGCRespectAck);

		PacketDealer onGCDespiseAck = new PacketDealer(_ProccessGCDespiseAck);
		Instance.AllDealers.Add("protocol.GCDespiseAck", onGCDespiseAck);

		PacketDealer onGCLockEnemyAck = new PacketDealer(_ProccessGCLockEnemyAck);
		Instance.AllDealers.Add("protocol.GCLockEnemyAck", onGCLockEnemyAck);

		PacketDealer onGCDelEnemyAck = new PacketDealer(_ProccessGCDelEnemyAck);
		Instance.AllDealers.Add("protocol.GCDelEnemyAck", onGCDelEnemyAck);

		// The search-friend and revenge keys are single Ack entries bound by the standard rule.
		PacketDealer onGCSearchFriendAck = new PacketDealer(_ProccessGCSearchFriendAck);
		Instance.AllDealers.Add("protocol.GCSearchFriendAck", onGCSearchFriendAck);

		PacketDealer onGCRevengeAck = new PacketDealer(_ProccessGCRevengeAck);
		Instance.AllDealers.Add("protocol.GCRevengeAck", onGCRevengeAck);

		// The store-config, buy and gift keys are three independent Ack entries.
		PacketDealer onGCGetStoreConfigAck = new PacketDealer(_ProccessGCGetStoreConfigAck);
		Instance.AllDealers.Add("protocol.GCGetStoreConfigAck", onGCGetStoreConfigAck);

		PacketDealer onGCBuyAck = new PacketDealer(_ProccessGCBuyAck);
		Instance.AllDealers.Add("protocol.GCBuyAck", onGCBuyAck);

		PacketDealer onGCGetGiftAck = new PacketDealer(_ProccessGCGetGiftAck);
		Instance.AllDealers.Add("protocol.GCGetGiftAck", onGCGetGiftAck);

		// The blood-fight run begins here with refresh, choose and rank Ack keys, each using the
		// _Proccess spelling.
		PacketDealer onGCBloodFightInfoRefreshAck = new PacketDealer(_ProccessGCBloodFightInfoRefreshAck);
		Instance.AllDealers.Add("protocol.GCBloodFightInfoRefreshAck", onGCBloodFightInfoRefreshAck);

		PacketDealer onGCBloodFightChooseMonsterAck = new PacketDealer(_ProccessGCBloodFightChooseMonsterAck);
		Instance.AllDealers.Add("protocol.GCBloodFightChooseMonsterAck", onGCBloodFightChooseMonsterAck);

		PacketDealer onGCBloodFightChooseBuffAck = new PacketDealer(_ProccessGCBloodFightChooseBuffAck);
		Instance.AllDealers.Add("protocol.GCBloodFightChooseBuffAck", onGCBloodFightChooseBuffAck);

		PacketDealer onGCBloodFightChooseTreasureAck = new PacketDealer(_ProccessGCBloodFightChooseTreasureAck);
		Instance.AllDealers.Add("protocol.GCBloodFightChooseTreasureAck", onGCBloodFightChooseTreasureAck);

		PacketDealer onGCGetBloodFightRankAck = new PacketDealer(_ProccessGCGetBloodFightRankAck);
		Instance.AllDealers.Add("protocol.GCGetBloodFightRankAck", onGCGetBloodFightRankAck);

		// From this key through the reset key, the blood-fight handlers switch to the one-c
		// _Process spelling, while the keys keep the usual form.
		PacketDealer onGCBloodFightBuffInfosChangeNtf = new PacketDealer(_ProcessGCBloodFightBuffInfosChangeNtf);
		Instance.AllDealers.Add("protocol.GCBloodFightBuffInfosChangeNtf", onGCBloodFightBuffInfosChangeNtf);

		PacketDealer onGCBloodFightForceQuitNtf = new PacketDealer(_ProcessGCBloodFightForceQuitNtf);
		Instance.AllDealers.Add("protocol.GCBloodFightForceQuitNtf", onGCBloodFightForceQuitNtf);

		PacketDealer onGCBloodFightTreasureNtf = new PacketDealer(_ProcessGCBloodFightTreasureNtf);
		Instance.AllDealers.Add("protocol.GCBloodFightTreasureNtf", onGCBloodFightTreasureNtf);

		PacketDealer onGCBloodFightMopUpAck = new PacketDealer(_ProcessGCBloodFightMopUpAck);
		Instance.AllDealers.Add("protocol.GCBloodFightMopUpAck", onGCBloodFightMopUpAck);

		PacketDealer onGCBloodFightResetAck = new PacketDealer(_ProcessGCBloodFightResetAck);
		Instance.AllDealers.Add("protocol.GCBloodFightResetAck", onGCBloodFightResetAck);

		// The daily-target keys pair an Ack and an Ntf with the same stem, each with its own
		// handler.
		PacketDealer onGCDailyTargetRewardAck = new PacketDealer(_ProccessGCDailyTargetRewardAck);
		Instance.AllDealers.Add("protocol.GCDailyTargetRewardAck", onGCDailyTargetRewardAck);

		PacketDealer onGCDailyTargetNtf = new PacketDealer(_ProccessGCDailyTargetNtf);
		Instance.AllDealers.Add("protocol.GCDailyTargetNtf", onGCDailyTargetNtf);

		// The soul-recruit and star-upgrade keys are spelled as written in both the key and the
		// handler, so they match under the naming rule.
		PacketDealer onGCSoulRecuitAck = new PacketDealer(_ProccessGCSoulRecuitAck);
		Instance.AllDealers.Add("protocol.GCSoulRecuitAck", onGCSoulRecuitAck);

		PacketDealer onGCStarUpgradeAck = new PacketDealer(_ProccessGCStarUpgradeAck);
		Instance.AllDealers.Add("protocol.GCStarUpgradeAck", onGCStarUpgradeAck);

		// The wrest-slot keys include a reward Ntf and leave, goto and action Ack keys: four
		// separate entries.
		PacketDealer onGCWrestSlotRewardNtf = new PacketDealer(_ProccessGCWrestSlotRewardNtf);
		Instance.AllDealers.Add("protocol.GCWrestSlotRewardNtf", onGCWrestSlotRewardNtf);

		PacketDealer onGCLeaveWrestSlotAck = new PacketDealer(_ProccessGCLeaveWrestSlotAck);
		Instance.AllDealers.Add("protocol.GCLeaveWrestSlotAck", onGCLeaveWrestSlotAck);

		PacketDealer onGCGotoWrestSlotAck = new PacketDealer(_ProccessGCGotoWrestSlotAck);
		Instance.AllDealers.Add("protocol.GCGotoWrestSlotAck", onGCGotoWrestSlotAck);

		PacketDealer onGCWrestSlotAck = new PacketDealer(_ProccessGCWrestSlotAck);
		Instance.AllDealers.Add("protocol.GCWrestSlotAck", onGCWrestSlotAck);

		// The intervene key and the additional-kill-count Ntf key are unrelated entries registered
		// one after the other.
		PacketDealer onGCFightInterveneAck = new PacketDealer(_ProccessGCFightInterveneAck);
		Instance.AllDealers.Add("protocol.GCFightInterveneAck", onGCFightInterveneAck);

		PacketDealer onGCSyncInstanceMonsterAdditionalKillCountNtf = new PacketDealer(_ProccessGCSyncInstanceMonsterAdditionalKillCountNtf);
		Instance.AllDealers.Add("protocol.GCSyncInstanceMonsterAdditionalKillCountNtf", onGCSyncInstanceMonsterAdditionalKillCountNtf);

		// The fast-buy and rob-raffle keys are single entries, each with its own handler.
		PacketDealer onGCFastBuyAck = new PacketDealer(_ProccessGCFastBuyAck);
		Instance.AllDealers.Add("protocol.GCFastBuyAck", onGCFastBuyAck);

		PacketDealer onGCRobRaffleNtf = new PacketDealer(_ProccessGCRobRaffleNtf);
		Instance.AllDealers.Add("protocol.GCRobRaffleNtf", onGCRobRaffleNtf);

		// The three rely-on keys (set formation, card list, set card) each map to a separate
		// handler.
		PacketDealer onGCRelyOnSetFormationAck = new PacketDealer(_ProccessGCRelyOnSetFormationAck);
		Instance.AllDealers.Add("protocol.GCRelyOnSetFormationAck", onGCRelyOnSetFormationAck);

		PacketDealer onGCRelyOnCardListAck = new PacketDealer(_ProccessGCRelyOnCardListAck);
		Instance.AllDealers.Add("protocol.GCRelyOnCardListAck", onGCRelyOnCardListAck);

		PacketDealer onGCSetRelyOnCardAck = new PacketDealer(_ProccessGCSetRelyOnCardAck);
		Instance.AllDealers.Add("protocol.GCSetRelyOnCardAck", onGCSetRelyOnCardAck);

		// From here through the other-bill-status key, handlers use the one-c _Process spelling:
		// signature, icon display, the gamble-raffle keys, fake-random sync and the first recharge
		// keys.
		PacketDealer onGCChangeSignatureAck = new PacketDealer(_ProcessGCChangeSignatureAck);
		Instance.AllDealers.Add("protocol.GCChangeSignatureAck", onGCChangeSignatureAck);

		PacketDealer onGCSysIconShowAck = new PacketDealer(_ProcessGCSysIconShowAck);
		Instance.AllDealers.Add("protocol.GCSysIconShowAck", onGCSysIconShowAck);

		PacketDealer onGCGambleRaffleAck = new PacketDealer(_ProcessGCGambleRaffleAck);
		Instance.AllDealers.Add("protocol.GCGambleRaffleAck", onGCGambleRaffleAck);

		PacketDealer onGCGambleRaffleGoAck = new PacketDealer(_ProcessGCGambleRaffleGoAck);
		Instance.AllDealers.Add("protocol.GCGambleRaffleGoAck", onGCGambleRaffleGoAck);

		PacketDealer onGCGambleRaffleRefreshAck = new PacketDealer(_ProcessGCGambleRaffleRefreshAck);
		Instance.AllDealers.Add("protocol.GCGambleRaffleRefreshAck", onGCGambleRaffleRefreshAck);

		PacketDealer onGCWorldGambleRaffleInfoAck = new PacketDealer(_ProcessGCWorldGambleRaffleInfoAck);
		Instance.AllDealers.Add("protocol.GCWorldGambleRaffleInfoAck", onGCWorldGambleRaffleInfoAck);

		PacketDealer onGCPersonalGambleRaffleInfoNtf = new PacketDealer(_ProcessGCPersonalGambleRaffleInfoNtf);
		Instance.AllDealers.Add("protocol.GCPersonalGambleRaffleInfoNtf", onGCPersonalGambleRaffleInfoNtf);

		// "Syn" is spelled the same in the key and the handler, so they match even though other
		// sync keys use "Sync".
		PacketDealer onGCSynFakeRandomInfosNtf = new PacketDealer(_ProcessGCSynFakeRandomInfosNtf);
		Instance.AllDealers.Add("protocol.GCSynFakeRandomInfosNtf", onGCSynFakeRandomInfosNtf);

		PacketDealer onGCGetRechargeOptionListAck = new PacketDealer(_ProcessGCGetRechargeOptionListAck);
		Instance.AllDealers.Add("protocol.GCGetRechargeOptionListAck", onGCGetRechargeOptionListAck);

		PacketDealer onGCGetRechargeBillnoAck = new PacketDealer(_ProcessGCGetRechargeBillnoAck);
		Instance.AllDealers.Add("protocol.GCGetRechargeBillnoAck", onGCGetRechargeBillnoAck);

		PacketDealer onGCGetOtherBillStatusAck = new PacketDealer(_ProcessGCGetOtherBillStatusAck);
		Instance.AllDealers.Add("protocol.GCGetOtherBillStatusAck", onGCGetOtherBillStatusAck);

		// The recharge-result handler goes back to the two-c _Proccess spelling, unlike the
		// recharge keys just above it.
		PacketDealer onGCGetRechargeResultAck = new PacketDealer(_ProccessGCGetRechargeResultAck);
		Instance.AllDealers.Add("protocol.GCGetRechargeResultAck", onGCGetRechargeResultAck);

		// The activity run and activity-info handlers use the one-c spelling again.
		PacketDealer onGCRunActivityAck = new PacketDealer(_ProcessGCRunActivityAck);
		Instance.AllDealers.Add("protocol.GCRunActivityAck", onGCRunActivityAck);

		PacketDealer onGCGetActivityInfoAck = new PacketDealer(_ProcessGCGetActivityInfoAck);
		Instance.AllDealers.Add("protocol.GCGetActivityInfoAck", onGCGetActivityInfoAck);

		// The sign-in refresh key differs from the plain sign-in key registered earlier, so both
		// entries are kept.
		PacketDealer onGCSignInRefreshAck = new PacketDealer(_ProccessGCSignInRefreshAck);
		Instance.AllDealers.Add("protocol.GCSignInRefreshAck", onGCSignInRefreshAck);

		PacketDealer onGCFriendLevelNtf = new PacketDealer(_ProccessGCFriendLevelNtf);
		Instance.AllDealers.Add("protocol.GCFriendLevelNtf", onGCFriendLevelNtf);

		// The exchange, quality-up and cd-key gift keys are independent Ack entries bound by the
		// standard rule.
		PacketDealer onGCExchangeAck = new PacketDealer(_ProccessGCExchangeAck);
		Instance.AllDealers.Add("protocol.GCExchangeAck", onGCExchangeAck);

		PacketDealer onGCUpQualityAck = new PacketDealer(_ProccessGCUpQualityAck);
		Instance.AllDealers.Add("protocol.GCUpQualityAck", onGCUpQualityAck);

		PacketDealer onGCGetCdKeyGiftAck = new PacketDealer(_ProccessGCGetCdKeyGiftAck);
		Instance.AllDealers.Add("protocol.GCGetCdKeyGiftAck", onGCGetCdKeyGiftAck);

		// The handler here is _ProccesGCSelltemAck, with one s and "Selltem". The key spells
		// "Selltem" the same way, so the key and the handler agree with each other as written.
		PacketDealer onGCSelltemAck = new PacketDealer(_ProccesGCSelltemAck);
		Instance.AllDealers.Add("protocol.GCSelltemAck", onGCSelltemAck);

		// The form-book install and upgrade keys are separate entries from the form-book bag and
		// update keys registered near the top.
		PacketDealer onGCInstallFormBookAck = new PacketDealer(_ProccessGCInstallFormBookAck);
		Instance.AllDealers.Add("protocol.GCInstallFormBookAck", onGCInstallFormBookAck);

		PacketDealer onGCUpgradeFormBookAck = new PacketDealer(_ProccessGCUpgradeFormBookAck);
		Instance.AllDealers.Add("protocol.GCUpgradeFormBookAck", onGCUpgradeFormBookAck);

		// The slave data and message keys are three Ntf entries, followed by Ack keys for getting,
		// refreshing and releasing.
		PacketDealer onGCSlaveDataNtf = new PacketDealer(_ProccessGCSlaveDataNtf);
		Instance.AllDealers.Add("protocol.GCSlaveDataNtf", onGCSlaveDataNtf);

		PacketDealer onGCSlaveMsgNtf = new PacketDealer(_ProccessGCSlaveMsgNtf);
		Instance.AllDealers.Add("protocol.GCSlaveMsgNtf", onGCSlaveMsgNtf);

		PacketDealer onGCSlaveNewMsgNtf = new PacketDealer(_ProccessGCSlaveNewMsgNtf);
		Instance.AllDealers.Add("protocol.GCSlaveNewMsgNtf", onGCSlaveNewMsgNtf);

		PacketDealer onGCGetSlaverAck = new PacketDealer(_ProccessGCGetSlaverAck);
		Instance.AllDealers.Add("protocol.GCGetSlaverAck", onGCGetSlaverAck);

		PacketDealer onGCRefreshSlaverListAck = new PacketDealer(_ProccessGCRefreshSlaverListAck);
		Instance.AllDealers.Add("protocol.GCRefreshSlaverListAck", onGCRefreshSlaverListAck);

		PacketDealer onGCReleaseSlaverAck = new PacketDealer(_ProccessGCReleaseSlaverAck);
		Instance.AllDealers.Add("protocol.GCReleaseSlaverAck", onGCReleaseSlaverAck);

		// The flog, collect and "Gainst" keys are each bound exactly as spelled to a handler that
		// repeats the same spelling.
		PacketDealer onGCFlogAck = new PacketDealer(_ProccessGCFlogAck);
		Instance.AllDealers.Add("protocol.GCFlogAck", onGCFlogAck);

		PacketDealer onGCCollectAck = new PacketDealer(_ProccessGCCollectAck);
		Instance.AllDealers.Add("protocol.GCCollectAck", onGCCollectAck);

		PacketDealer onGCGainstAck = new PacketDealer(_ProccessGCGainstAck);
		Instance.AllDealers.Add("protocol.GCGainstAck", onGCGainstAck);

		// The series-summon key uses "Innsummon" with a lowercase s, unlike the "InnSummon" keys
		// earlier. Key and handler use the same casing, so they match each other.
		PacketDealer onGCSeriesInnsummonAck = new PacketDealer(_ProccessGCSeriesInnsummonAck);
		Instance.AllDealers.Add("protocol.GCSeriesInnsummonAck", onGCSeriesInnsummonAck);

		// The LianHua and acupoint-save keys are single Ack entries bound by the standard naming
		// rule.
		PacketDealer onGCLianHuaAck = new PacketDealer(_ProccessGCLianHuaAck);
		Instance.AllDealers.Add("protocol.GCLianHuaAck", onGCLianHuaAck);

		PacketDealer onGCAcupointSaveAck = new PacketDealer(_ProccessGCAcupointSaveAck);
		Instance.AllDealers.Add("protocol.GCAcupointSaveAck", onGCAcupointSaveAck);

		// The thirty-day sign-in keys are three Ack entries (config, info and reward), each with
		// its own handler.
		PacketDealer onGCThirtyDaySignInCfgAck = new PacketDealer(_ProccessGCThirtyDaySignInCfgAck);
		Instance.AllDealers.Add("protocol.GCThirtyDaySignInCfgAck", onGCThirtyDaySignInCfgAck);
	
		PacketDealer onGCThirtyDaySignInInfoAck = new PacketDealer(_ProccessGCThirtyDaySignInInfoAck);
		Instance.AllDealers.Add("protocol.GCThirtyDaySignInInfoAck", onGCThirtyDaySignInInfoAck);

		PacketDealer onGCThirtyDaySignInGetRewardAck = new PacketDealer(_ProccessGCThirtyDaySignInGetRewardAck);
		Instance.AllDealers.Add("protocol.GCThirtyDaySignInGetRewardAck", onGCThirtyDaySignInGetRewardAck);

		// The reset-develop key is separate from the develop, save and cancel keys registered
		// earlier.
		PacketDealer onGCResetWarriorDevelopAck = new PacketDealer(_ProccessGCResetWarriorDevelopAck);
		Instance.AllDealers.Add("protocol.GCResetWarriorDevelopAck", onGCResetWarriorDevelopAck);

		// The invite keys pair an Ntf with a reward Ack, two entries with two handlers.
		PacketDealer onGCGetInviteNtf = new PacketDealer(_ProccessGCGetInviteNtf);
		Instance.AllDealers.Add("protocol.GCGetInviteNtf", onGCGetInviteNtf);

		PacketDealer onGCGetInviteRewardAck = new PacketDealer(_ProccessGCGetInviteRewardAck);
		Instance.AllDealers.Add("protocol.GCGetInviteRewardAck", onGCGetInviteRewardAck);

		// This is the last registration. Any new dealer must be added before the socket assignment
		// below, so that it is already in the table when the socket first holds this object.
		PacketDealer onGCGetRankListAck = new PacketDealer(_ProccessGCGetRankListAck);
		Instance.AllDealers.Add("protocol.GCGetRankListAck", onGCGetRankListAck);
		
		// Done last, so the socket receives this object only after the table is complete. The
		// early return above never reaches this line, so a turned-away second object is never
		// assigned to NetHandler.
		CSocket.Instance.NetHandler = this;
	}
}
