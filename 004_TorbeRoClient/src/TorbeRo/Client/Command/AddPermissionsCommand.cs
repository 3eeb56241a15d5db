using TorbeRo.Client.IO;
using TorbeRo.Client.Security;

namespace TorbeRo.Client.Command
{
    public class AddPermissionsCommand : BaseCloudCommand
    {
        private readonly CloudClientACL m_permissions;

        public AddPermissionsCommand(StorageItem item, CloudClientACL permissions, CommandEventArgs args)
            : base(CommandType.AmazonAddDescendantsPermissions, item, args)
        {
            m_permissions = permissions;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            CloudClientACL acl = Arg.GetPermissions();
            if (acl != m_permissions)
            {
                foreach (CloudClientACE ace in m_permissions)
                {
                    CloudClientACE target = null;
                    foreach (CloudClientACE existing in acl)
                    {
                        if (existing.UserName == ace.UserName && existing.Principal.GetType() == ace.Principal.GetType())
                        {
                            target = existing;
                        }
                    }
                    if (target == null)
                    {
                        acl.AddPrincipal(ace.Principal, ace.FullControl, ace.Write, ace.Read, ace.WriteACP, ace.ReadACP);
                        continue;
                    }
                    target.FullControl |= ace.FullControl;
                    target.Write |= ace.Write;
                    target.Read |= ace.Read;
                    target.WriteACP |= ace.WriteACP;
                    target.ReadACP |= ace.ReadACP;
                }
            }
            acl.Save();
        }
    }
}
