/*
 * Spawns and removes a projectile tied to a SubUnit. Awake copies the owner's battle type, reads
 * the prefab and start position from the DData, creates the logic component, then loads the model
 * at a small scale facing the owner's way. Disposal gives the release reference back to the skill
 * release tracker.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 箭矢单位
    /// </summary>
    [HideInHierarchy]
    public class ArrowUnit : BaseUnit
    {
        public DData DBean;
        public SubUnit Owner;

        public void Awake(SubUnit owner, DData dBean)
        {
            this.Owner = owner;
            this.DBean = dBean;
            this.BattleType = owner.BattleType;
            ModelId = DBean.QueryString("arrowPrefab");
            Position = DBean.QueryFix3("fromPos");
            // base.Awake must run before LoadGameObject because it creates Logic, which
            // base.LoadGameObject calls into.
            base.Awake();
            LoadGameObject(SpawnType.Battle);
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            BattleField.BattleUnit.RemoveArrow(Id);
            if (DBean != null)
            {
                long releaseID = DBean.QueryLong("releaseID");
                BattleField.SkillRelease.RefRelease(releaseID);
                DBean = null;
            }
            Owner = null;
            FlipX = false;
        }

        public override void LoadGameObject(SpawnType spawnType)
        {
            base.LoadGameObject(spawnType);
            this.LocalScale = GlobalConstant.SmallFix3;
            this.FlipX = this.Owner.FlipX;
        }

        public void ResetScale()
        {
            this.LocalScale = Fix3.one;
        }
    }
}
