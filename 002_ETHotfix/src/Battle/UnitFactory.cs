namespace ETHotfix
{
    /// <summary>
    /// Gives a unit on the field the logic components it fights with, and takes the acting ones
    /// away when it dies (life and buffs stay, so it can be brought back).
    /// </summary>
    public static class UnitFactory
    {
        /// <summary>
        /// Adds the components the unit does not have yet; returns the unit.
        /// </summary>
        public static T Create<T>(T unit, UnitType unitType) where T : SubUnit
        {
            LogicUnit logic = unit.Logic;
            if (logic == null)
            {
                return unit;
            }
            if (logic.GetComponent<UnitBuffComponent>() == null)
            {
                logic.AddComponent<UnitBuffComponent>();
            }
            if (logic.GetComponent<UnitLifeComponent>() == null)
            {
                logic.AddComponent<UnitLifeComponent>();
            }
            if (logic.GetComponent<MoveComponent>() == null)
            {
                logic.AddComponent<MoveComponent>();
            }
            if (logic.GetComponent<UnitSkillComponent>() == null)
            {
                logic.AddComponent<UnitSkillComponent>();
            }
            if (unit.UnitData.IsCanMoveUnit && logic.GetComponent<UnitPathComponent>() == null)
            {
                logic.AddComponent<UnitPathComponent>();
            }
            if (unitType == UnitType.Castle && logic.GetComponent<CastleComponent>() == null)
            {
                logic.AddComponent<CastleComponent>();
            }
            return unit;
        }

        /// <summary>
        /// Takes away what a dead unit must not do: walk, move and release skills.
        /// </summary>
        public static void Remove(SubUnit unit)
        {
            LogicUnit logic = unit.Logic;
            if (logic == null)
            {
                return;
            }
            logic.RemoveComponent<UnitPathComponent>();
            logic.RemoveComponent<MoveComponent>();
            logic.RemoveComponent<UnitSkillComponent>();
        }
    }
}
