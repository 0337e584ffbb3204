/*
 * Keys for localized text and sound effects. The enum values are implicit and sequential, so
 * inserting a member shifts every later value. `count` equals the number of members declared
 * before it.
 */
using UnityEngine;
using UnityEngine.UI;

public enum TranslateState
{
    Empty,
    Loading,
    GraphicsQuality,
    Music,
    Sound,
    Publisher,
    Team,
    SpecialThanks,
    Congratulations,
    CarUnitAttachedFirst,
    CarUnitDetachedFirst,
    InfoUnitNotCorrect,
    InfoEndNorrotoGame,
    Continue,
    BestScore,
    Name,
    Email,
    Country,
    Age,
    PlayerData,
    CancelGame,
    QuitGame,

    /// <summary>
    /// Numbered groups of variants. PanelStartOrder picks one at random from a service's array.
    /// </summary>
    OrderInfoShockAbsorber1,
    OrderInfoShockAbsorber2,
    OrderInfoShockAbsorber3,
    OrderInfoShockAbsorber4,

    OrderInfoProtectionKit1,
    OrderInfoProtectionKit2,
    OrderInfoProtectionKit3,
    OrderInfoProtectionKit4,
    OrderInfoProtectionKit5,

    OrderInfoSpring1,
    OrderInfoSpring2,
    OrderInfoSpring3,
    OrderInfoSpring4,
    OrderInfoSpring5,

    OrderInfoMountingKit1,
    OrderInfoMountingKit2,
    OrderInfoMountingKit3,
    OrderInfoMountingKit4,

    PartNorrotoK1,
    PartNorrotoK2,
    PartNorrotoK3,
    PartNorrotoK4,
    PartNorrotoK5,
    PartNorrotoK6,

    TutorialNorrotoWelcome,
    TutorialNorrotoNorrotoInfo,
    TutorialNorrotoRepairInfo,
    TutorialNorrotoUnscrew,
    TutorialNorrotoDetachOther,
    TutorialNorrotoUseSpray,
    TutorialNorrotoEndSpray,
    TutorialNorrotoDestroyed,
    TutorialNorrotoAttach,
    TutorialNorrotoReplace,
    TutorialNorrotoAttachOthers,
    TutorialNorrotoEnd,
    TutorialClickHere,

    /// <summary>
    /// PanelTV's SetNews queues only the first six of these.
    /// </summary>
    TVNews1,
    TVNews2,
    TVNews3,
    TVNews4,
    TVNews5,
    TVNews6,
    TVNews7,
    TVNews8,
    TVNews9,
    TVNews10,
    TVNews11,
    TVNews12,
    TVNews13,

    count,
    none,
};

/// <summary>
/// Passed to Audio.PlayOneTime. The panels here use only Tap.
/// </summary>
public enum SoundType
{
    Attach,
    Detach,
    Popup,
    ServiceComplete,
    Tap,
    Spray,
    Screw
}
