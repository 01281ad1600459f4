/*
 * Tells whether a profile has done every exercise id the config lists for one type and level. The
 * four public checks each fix one pair and share the private loop.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Whether the role finished every exercise of one kind and level (the theme tasks
    /// ExercisePve/PvpBeginner/Advance), counted as RoleExtension's exercise task counts them.
    /// </summary>
    public static class PlayerProfileExerciseExtension
    {
        public static bool IsExercisePveBeginnerFinish(this PlayerProfile self) => self.IsExerciseFinish(ExerciseType.Pve, ExerciseLevelType.Beginning);

        public static bool IsExercisePveAdvanceFinish(this PlayerProfile self) => self.IsExerciseFinish(ExerciseType.Pve, ExerciseLevelType.Advanced);

        public static bool IsExercisePvpBeginnerFinish(this PlayerProfile self) => self.IsExerciseFinish(ExerciseType.Pvp, ExerciseLevelType.Beginning);

        public static bool IsExercisePvpAdvanceFinish(this PlayerProfile self) => self.IsExerciseFinish(ExerciseType.Pvp, ExerciseLevelType.Advanced);

        private static bool IsExerciseFinish(this PlayerProfile self, ExerciseType type, ExerciseLevelType level)
        {
            List<int> ids = ExerciseDataConfigCategory.Instance?.GetConfigs(type, level);
            // A missing category or an empty id list counts as not finished, so a level with no
            // configured exercises never reports done.
            if (ids == null || ids.Count == 0)
                return false;
            foreach (int id in ids)
            {
                // Stops at the first id that IsExercise rejects.
                if (!self.IsExercise(id))
                    return false;
            }
            return true;
        }
    }
}
