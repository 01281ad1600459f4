using ETModel;

namespace ETHotfix
{
    public static class RelicEnsExtension
    {
        /// <summary>
        /// Shows the relic with the role's figure (RelicConfig.MAX_FIGURE slots of (id, level)):
        /// its slot is refreshed, else it takes the first empty slot; a full figure stays as is.
        /// </summary>
        public static void UpdateFigure(this RelicEns self)
        {
            RoleFigure figure = self.Domain.Figure;
            int[] relics = figure.Relics ?? new int[RelicConfig.MAX_FIGURE];
            int index = System.Array.FindIndex(relics, f => f != 0 && RelicConfig.ParseFigure(f).id == self.ClassId);
            if (index < 0)
                index = System.Array.IndexOf(relics, 0);
            if (index < 0)
                return;
            relics[index] = RelicConfig.BuildFigure(self.ClassId, self.Level);
            figure.Relics = relics;
        }
    }
}
