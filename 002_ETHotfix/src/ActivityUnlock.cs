/*
 * Turns an unlock-condition type and a threshold into a yes/no answer for a role. IsUnlock
 * switches on the type and compares the matching role field, or the caller's extra arg, against
 * value.
 */
namespace ETHotfix
{
    public class ActivityUnlock
    {
        public const int None = 0;
        public const int System = 1;
        public const int Pass = 2;
        public const int Level = 3;
        public const int Slot = 4;
        public const int HeroQuality = 5;
        public const int Delay = 6;
        public const int Grade = 7;
        public const int Chapter = 8;
        public const int Days = 9;
        public const int FrontGift = 10;//前置礼包档位达到x
        public const int FrontAndLevelGift = 11;//前置礼包或等级礼包档位达到x
        public const int Charge = 12;
        public const int Vip = 13;
        public static bool IsUnlock(ETModel.Role role, int type, int value, long arg = 0)
        {
            // A value of 0 or below skips every check, so the condition counts as unlocked
            // whatever the type.
            if (value > 0)
            {
                switch (type)
                {
                    case Pass:
                        return role.TotalPassLevel >= value;
                    case System:
                        return role.IsUnlock(value);
                    case Chapter:
                        return role.Profile.BattleChapter >= value;
                    case Level:
                        return role.Level >= value;
                    case Slot:
                        return role.IsSlotUnlock(value);
                    case HeroQuality:
                        var record = role.GetRecord(1046);
                        return record.IsQualityGreaterOrEqual(value);
                    case Delay:
                        // Delay treats arg as a start time: with arg 1000 and value 60, this is
                        // true once DateMgr.Game.Now reaches 1060.
                        return arg + value <= ETModel.DateMgr.Game.Now;
                    case Grade:
                        // Grade ignores the role and compares the quality held in arg, cast to
                        // int, against value.
                        return ((int)arg).IsQualityGreaterOrEqual(value);
                    //签到相关
                    case Days:
                        // Days also ignores the role and compares the caller's arg directly
                        // against value.
                        return arg >= value;
                    case Charge:
                        return role.Charge.TotalCharged >= value;
                    case Vip:
                        return role.Charge.Level >= value;

                }
            }
            // Types with no case above, such as None, FrontGift and FrontAndLevelGift, fall
            // through to here and count as unlocked.
            return true;
        }
    }
}
