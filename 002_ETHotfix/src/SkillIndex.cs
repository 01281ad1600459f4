/*
 * Four skill slot numbers, counted from 1.
 */
namespace ETHotfix
{
    //技能索引，对应客户端中INodeServe的技能顺序
    //如果为普通攻击，则设为0
    public class SkillIndex
    {
        public const int Skill1 = 1;
        public const int Skill2 = 2;
        public const int Skill3 = 3;
        public const int Skill4 = 4;
    }
}
