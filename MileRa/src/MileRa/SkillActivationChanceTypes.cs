/*
 * Lists the activation-chance modes a skill can use, each pinned to an explicit integer. The
 * values are not in ascending order and none is zero, so default(SkillActivationChanceTypes) names
 * no member and comparing members with less-than carries no meaning. Casting an unlisted integer
 * gives a value that Enum.IsDefined rejects and that ToString prints as a plain number.
 */
namespace MileRa
{
    public enum SkillActivationChanceTypes 
    {
        /// <summary>
        /// The enum carries no behavior, so member names alone define no probability; the code that
        /// reads a value decides what each mode computes.
        /// </summary>
        Guaranteed = -454204558, // Guaranteed
        Never = 311336799, // Never
        FiftyFifty = 1741762799, // FiftyFifty
        QuiteLikely = -1638032860, // QuiteLikely
        TestUseSkillLevel = 1789909221, // TestUseSkillLevel
        TestUseIntelligence = -1230102078, // TestUseIntelligence
        LowWithMedSkillIncrease = 170228207, // LowWithMedSkillIncrease
        /// <summary>
        /// Each value must stay unique within the enum, since a duplicate would make two names
        /// compare equal and ToString could return either one.
        /// </summary>
        Base10IntelMax80 = -1901268006, // Base10IntelMax80
        Base15IntelMax100 = -685511926, // Base15IntelMax100
        Base25IntelMax100 = 1793689540, // Base25IntelMax100
        Base10IntelMax75LOW = 772761871, // Base10IntelMax75LOW
        Base18IntelMax50 = -2118030126, // Base18IntelMax50
        Base10Max50SklLvOnly = -926803768, // Base10Max50SklLvOnly
        Base40Max80SklLvOnly = 2031061209, // Base40Max80SklLvOnly
        Base16Max80LvOnly = 668855173, // Base16Max80LvOnly
        CostFlurry = 691229068, // CostFlurry
        UseTargetCost = 2057100020, // UseTargetCost
        SpeedFlurry = -992008412, // SpeedFlurry
        SklLvFlurry = 1480359340, // SklLvFlurry
        Base2IntelMax70 = 1726061771, // Base2IntelMax70
        Base2Max70PerTgtLv = -461461272, // Base2Max70PerTgtLv
        Base10SklLvMax30 = -1882705713, // Base10SklLvMax30
        Base15SklLvMax35 = -1896519678, // Base15SklLvMax35
        Base20SklLvMax40 = -1223199496, // Base20SklLvMax40
        Base25SklLvMax45 = -1238750155, // Base25SklLvMax45
        Base30SklLvMax50 = 900270550, // Base30SklLvMax50
        Base40SklLvMax60 = 1780265882, // Base40SklLvMax60
        Base50SklLvMax70 = -391983436, // Base50SklLvMax70
        Base60SklLvMax80 = 413401227, // Base60SklLvMax80
        BasedOnSpeed = -1660632045, // BasedOnSpeed
        BasedOnAttack = 2120144563, // BasedOnAttack
        BasedOnIntelligence = 767573911, // BasedOnIntelligence
        BasedOnDefense = -778850343, // BasedOnDefense
        BasedOnSpeedLikely = -1170732101, // BasedOnSpeedLikely
        BasedOnAttackLikely = -1240440952, // BasedOnAttackLikely
        BasedOnIntelligenceLikely = 1015855992, // BasedOnIntelligenceLikely
        BasedOnDefenseLikely = -1111564916, // BasedOnDefenseLikely
        Base40LevelMax60 = -1361708128, // Base40LevelMax60
        Base30LevelMax50 = -245349908, // Base30LevelMax50
        Base20LevelMax40 = 1943944386, // Base20LevelMax40
        OneInFive = -703664535, // OneInFive
        OneInFour = 2055029983, // OneInFour
        OneInThree = -1751422634, // OneInThree
        /// <summary>
        /// This is the last member, so a new member added after it without an explicit value would
        /// take this value plus one.
        /// </summary>
        OneInTwo = 2009424356, // OneInTwo
    }
}
