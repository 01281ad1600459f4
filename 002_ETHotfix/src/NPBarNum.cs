/*
 * Editor-configured presentation node for a counter bar. It holds the bar prefab, a full-state
 * effect, a maximum, a buff id and optional skin prefixes, and it lists every asset name those
 * settings can resolve to.
 */
using ETModel;
using NPBehave;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [Serializable, NodeMenuLabel("0_表现/血条计数")]
    public class NPBarNum : NPImpactData
    {
        [SerializeField, SerializeFieldList(EmptyLabel = "无", CustomLabel = "皮肤支持")]
        public StringList Skins = new StringList();

        [SerializeField, CustomLabel("属性值")]
        public String Key;

        [SerializeField, CustomLabel("预制")]
        public String Prefab;

        [SerializeField, CustomLabel("满特效")]
        public String FullEffect;

        [SerializeField, CustomLabel("最大值")]
        public int MaxValue;

        [SerializeField, CustomLabel("自动隐藏")]
        public bool AutoHide;

        [SerializeField, CustomLabel("BuffId（层数）")]
        public int BuffId;

        [SerializeField, CustomLabel("是否释放者")]
        public bool IsSelf;

        /// <summary>
        /// Copies the serialized IsSelf flag into the base IsSelfTarget when the node initializes,
        /// so the editor's caster-or-target choice takes effect.
        /// </summary>
        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.IsDie)
                return true;

            await ETTask.CompletedTask;
            return true;
        }

        /// <summary>
        /// Prefab and FullEffect are added even when empty, and each skin then adds its name as a
        /// prefix to every non-empty one. For example, Skins A and B with Prefab "bar" and an empty
        /// FullEffect give bar, empty, Abar, Bbar.
        /// </summary>
        public override List<string> GetAllModels()
        {
            List<string> models = new List<string>();
            models.Add(Prefab);
            models.Add(FullEffect);

            if (Skins != null && Skins.Count > 0)
            {
                for (int i = 0; i < Skins.Count; i++)
                {
                    if (!string.IsNullOrEmpty(Prefab))
                        models.Add(Skins[i] + Prefab);
                    if (!string.IsNullOrEmpty(FullEffect))
                        models.Add(Skins[i] + FullEffect);
                }
            }
            return models;
        }

        public override List<string> GetSkins() => this.Skins.List;
    }

}
