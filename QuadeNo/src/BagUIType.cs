/// <summary>
/// What a bag panel is opened for. A check type browses one kind of item and has the number of
/// that kind's main EBagType, so a bag type from BagTypeConfig names the bag that shows it. An
/// install type picks an item for the slot given to BagShowController.SetInitValue. The numbers
/// are the 界面类型 keys of BagShowControllerConfig and the paths of bag entries in OpenPanelConfig.
/// </summary>
public enum BagUIType
{
    None = 0,

    Package = 10,
    EquipCheck = 20,
    SkillCheck = 30,
    WarriorCheck = 40,

    // The equip slot installs: 100 plus the slot's EEquipType.
    EquipInstallWeapon = 101,
    EquipInstallHat = 102,
    EquipInstallOragment = 103,
    EquipInstallClothes = 104,
    EquipInstallShoes = 105,

    SkillInstall = 130,
    WarriorInstall = 140,
    GemInstall = 170,
}
