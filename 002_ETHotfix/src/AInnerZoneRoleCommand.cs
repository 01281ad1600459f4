using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// An inner command about one role: the base finds the role the arguments name and hands it,
    /// with the "me" text, to Process(Role, string, DData). That part (Process and Resolve) is in
    /// AInnerZoneRoleCommand.Role.cs.
    /// </summary>
    public abstract partial class AInnerZoneRoleCommand : AInnerCommand
    {
        public override ETTask<DData> Handle(DData args)
        {
            ETTask<DData> reply = null;
            Resolve(args, ref reply);
            return reply ?? ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }

        partial void Resolve(DData args, ref ETTask<DData> reply);
    }
}
