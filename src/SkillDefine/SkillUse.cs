/*
 * Categories of skill use; None is zero, the default for unset fields.
 */
namespace SkillDefine
{
    public enum SkillUse
    {
        None = 0,
        SelfDef = 1,
        Taunt = 2,
        Damage = 3,
        DamageAOE = 4,
        CC = 5,
        Escape = 6,
        Heal = 7,
        AntiCasting = 8,
        Berserk = 9,
        BossDelay = 10,
        Regenerate = 11,
    }
}
