using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A team's skill slots (the job trial's quick setup): its shape skills ("ss") and collection
    /// skills ("cs"), kept on the team as a team snapshot keeps them; a team is named by its
    /// TeamType (0 for the default team).
    /// </summary>
    public static partial class PlayerExtension
    {
        public static List<int> GetSkillSlots(this Player self, int teamType)
        {
            return self.GetSkillTeam(teamType)?.GetIntList("ss") ?? new List<int>();
        }

        public static void SetSlotSkill(this Player self, int index, int skill, int teamType)
        {
            self.GetSkillTeam(teamType)?.SetSkill("ss", index, skill);
        }

        public static List<int> GetCollectionSkills(this Player self, int teamType)
        {
            return self.GetSkillTeam(teamType)?.GetIntList("cs") ?? new List<int>();
        }

        public static void SetCollectionSkill(this Player self, int index, int skill, int teamType)
        {
            self.GetSkillTeam(teamType)?.SetSkill("cs", index, skill);
        }

        /// <summary>
        /// The shape skill slots: every slot of the shape factory table.
        /// </summary>
        public static int GetShapeUnlockSlot(this Player self)
        {
            return ShapeFactoryConfigCategory.Instance.GetSlotCount();
        }

        /// <summary>
        /// The collection skill slots: every slot of CommonConfig.CollectionSlots.
        /// </summary>
        public static int GetCollectUnlockSlot(this Player self)
        {
            return CommonConfig.CollectionSlots.Length;
        }

        /// <summary>
        /// A shape skill's level: 0 while the role lacks the shape; else the highest its stars allow
        /// (level n needs star n - 1; the gold shape's second skill by its own stars).
        /// </summary>
        public static int GetShapeSkillLevel(this Player self, int skill)
        {
            ShapesConfigCategory shapes = ShapesConfigCategory.Instance;
            int shapeId = shapes.GetShapeBySkill(skill);
            bool second = false;
            if (shapeId <= 0)
            {
                shapeId = shapes.GetShapeBySkill(skill - 1);
                second = shapes.IsGoldShapeSkill2(shapeId, skill);
                if (!second)
                {
                    return 0;
                }
            }
            ShapeEns shape = self.ShapeContainer.Get(shapeId);
            if (shape == null)
            {
                return 0;
            }
            return second ? shapes.GetGoldShapeSkill2LevelByStar(shape.Star) : Math.Min(shape.Star + 1, shapes.GetShapeSkillMaxLevel(skill));
        }

        /// <summary>
        /// A collection set's star: the lowest star among its collections (0 while one is missing).
        /// </summary>
        public static int GetCollectionGroupStar(this Player self, int group)
        {
            List<int> collections = CollectionGroupConfigCategory.Instance.GetCollections(group);
            int star = collections.Count > 0 ? int.MaxValue : 0;
            foreach (int id in collections)
            {
                star = Math.Min(star, self.Role.Collections.Get(id)?.Star ?? 0);
            }
            return star;
        }

        /// <summary>
        /// A set skill's level: its set's star, up to the set's MaxLevel.
        /// </summary>
        public static int GetCollectionSkillLevel(this Player self, int skill)
        {
            CollectionGroupConfigCategory groups = CollectionGroupConfigCategory.Instance;
            return Math.Min(self.GetCollectionGroupStar(groups.GetSkillGroup(skill)), groups.GetSkillMaxStar(skill));
        }

        private static TeamEns GetSkillTeam(this Player self, int teamType)
        {
            return self.Role.Teams.Get(TeamConfig.GetTeam((TeamType)teamType));
        }

        private static void SetSkill(this TeamEns self, string key, int index, int skill)
        {
            List<int> skills = new List<int>(self.GetIntList(key) ?? new List<int>());
            while (skills.Count <= index)
            {
                skills.Add(0);
            }
            skills[index] = skill;
            self.Set(key, skills);
        }
    }
}
