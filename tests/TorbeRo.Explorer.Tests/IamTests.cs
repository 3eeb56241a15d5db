using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    /// <summary>The IAM jobs of Tools > IAM and Tools > IAM Policy Wizard, run as the program runs them, against moto's IAM through moto_proxy (the program's proxy options).</summary>
    [Collection("program runs")]
    public class IamTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public IamTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void ManagerCreatesUsersAndGroupsPutsUserInGroupAndDeletes()
        {
            string[] lines = Run(Home(), ManageUsersAndGroups, "a-" + m_unique, "b-" + m_unique, "g-" + m_unique, "h-" + m_unique);

            Assert.Equal(new[] { "b-" + m_unique }, lines);
            string users = Iam(m_moto.ProxyPort, "ListUsers");
            Assert.DoesNotContain("<UserName>a-" + m_unique + "<", users);
            Assert.Contains("<UserName>b-" + m_unique + "<", users);
            Assert.Contains("<UserName>b-" + m_unique + "<", Iam(m_moto.ProxyPort, "GetGroup&GroupName=g-" + m_unique));
            Assert.DoesNotContain("<GroupName>h-" + m_unique + "<", Iam(m_moto.ProxyPort, "ListGroups"));
        }

        [Fact]
        public void AccessKeyIsShownOnceThenDeactivatedAndDeleted()
        {
            Iam(m_moto.ProxyPort, "CreateUser&UserName=k-" + m_unique);

            string[] lines = Run(Home(), ManageAccessKey, "k-" + m_unique, m_moto.ProxyPort);

            Assert.StartsWith("AKIA", lines[0]);
            Assert.Equal(40, lines[1].Length);
            Assert.Equal(new[] { "Active", "Inactive", "Inactive", "0" }, lines.Skip(2));
        }

        [Fact]
        public void PolicyOfTwoStatementsWithConditionIsAttachedToGroupAndReadBack()
        {
            Iam(m_moto.ProxyPort, "CreateGroup&GroupName=p-" + m_unique);

            string[] lines = Run(Home(), BuildPolicy, "p-" + m_unique);

            string document = Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetGroupPolicy&GroupName=p-" + m_unique + "&PolicyName=read-" + m_unique));
            Assert.Contains("\"Action\": \"s3:GetObject\"", document);
            Assert.Contains("\"IpAddress\": {", document);
            Assert.Contains("\"aws:SourceIp\": \"10.0.0.0/8\"", document);
            Assert.Contains("\"Effect\": \"Deny\"", document);
            Assert.Equal(new[] { "read-" + m_unique, "Allow", "s3:GetObject", "In arn:aws:s3:::data/*", "Conditions", "aws:SourceIp", "IpAddress 10.0.0.0/8", "Deny", "s3:DeleteObject" }, lines);
        }

        [Fact]
        public void StatementWithoutActionIsRefused()
        {
            Iam(m_moto.ProxyPort, "CreateGroup&GroupName=n-" + m_unique);

            string[] lines = Run(Home(), SaveEmptyStatement, "n-" + m_unique);

            Assert.Equal(new[] { "Each statement needs at least one action.", "True" }, lines);
            Assert.DoesNotContain("<member>", Iam(m_moto.ProxyPort, "ListGroupPolicies&GroupName=n-" + m_unique));
        }

        [Fact]
        public void TemplateSavedFromEditorIsOfferedAfterRestart()
        {
            Iam(m_moto.ProxyPort, "CreateGroup&GroupName=t-" + m_unique);
            string home = Home();

            Run(home, SaveTemplate, "t-" + m_unique);
            string[] lines = Run(home, UseTemplate, "t-" + m_unique);

            Assert.Equal(new[] { "New Policy", "tpl-" + m_unique }, lines);
            Assert.Contains("s3:ListBucket", Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetGroupPolicy&GroupName=t-" + m_unique + "&PolicyName=from-template")));
        }

        [Fact]
        public void PolicyWizardCreatesUsersWithBucketPolicy()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/w-" + m_unique, "PUT", string.Empty);
            Iam(m_moto.ProxyPort, "CreateUser&UserName=old-" + m_unique);

            string details = Run(Home(), RunPolicyWizard, "w-" + m_unique, "new-" + m_unique + Environment.NewLine + "old-" + m_unique, false)[0];

            Assert.Contains("User new-" + m_unique + " has been created.", details);
            Assert.Contains("EntityAlreadyExists", details);
            foreach (string user in new[] { "new-" + m_unique, "old-" + m_unique })
            {
                string policies = Iam(m_moto.ProxyPort, "ListUserPolicies&UserName=" + user);
                string name = policies.Split(new[] { "<member>", "</member>" }, StringSplitOptions.None)[1];
                Assert.StartsWith("TRE_ReadOnlyAccess_", name);
                Assert.Contains("arn:aws:s3:::w-" + m_unique + "/*", Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetUserPolicy&UserName=" + user + "&PolicyName=" + name)));
            }
        }

        [Fact]
        public void PolicyWizardBackOnOperationsStepGoesBackAndCreatesNothing()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/v-" + m_unique, "PUT", string.Empty);

            string[] lines = Run(Home(), RunPolicyWizard, "v-" + m_unique, "back-" + m_unique, true);

            Assert.Equal(new[] { "Policy" }, lines);
            Assert.DoesNotContain("<UserName>back-" + m_unique + "<", Iam(m_moto.ProxyPort, "ListUsers"));
        }

        [Fact]
        public void CreateRoleWizardMakesRoleForProviderOrEc2WithBucketPolicy()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/r-" + m_unique, "PUT", string.Empty);
            string provider = Guid.NewGuid().ToString(), ec2Provider = Guid.NewGuid().ToString();

            string[] lines = Run(Home(), RunCreateRoleWizard, "r-" + m_unique, provider, ec2Provider);

            Assert.Equal(new[] { "Role TRE_UserActions_" + provider + " has been created.", "Role TRE_UserActions_" + ec2Provider + " has been created." }, lines);
            string trust = Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetRole&RoleName=TRE_UserActions_" + provider));
            Assert.Contains("\"sts:ExternalId\": \"" + provider + "\"", trust);
            Assert.Contains("arn:aws:iam::123456789012:root", trust);
            Assert.Contains("arn:aws:s3:::r-" + m_unique + "/*", Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetRolePolicy&RoleName=TRE_UserActions_" + provider + "&PolicyName=TRE_UserActions_" + provider)));
            Assert.Contains("ec2.amazonaws.com", Uri.UnescapeDataString(Iam(m_moto.ProxyPort, "GetRole&RoleName=TRE_UserActions_" + ec2Provider)));
            Assert.Contains("<RoleName>TRE_UserActions_" + ec2Provider + "</RoleName>", Iam(m_moto.ProxyPort, "GetInstanceProfile&InstanceProfileName=TRE_UserActions_" + ec2Provider));
        }

        private string Home()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>" +
                "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(home, "TorbeRo", "TordaFen Explorer", "license.xml"), "<LicenseData><ContinueWithFree>true</ContinueWithFree></LicenseData>");
            return home;
        }

        private static string Iam(int proxyPort, string query)
        {
            var client = new WebClient { Proxy = new WebProxy("127.0.0.1", proxyPort) };
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return client.UploadString("http://iam.amazonaws.com/", "Version=2010-05-08&Action=" + query);
        }

        private static void ManageUsersAndGroups()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                foreach (string[] step in new[] { new[] { "newUserButton", (string)Arg(0) }, new[] { "newUserButton", (string)Arg(1) }, new[] { "newGroupButton", (string)Arg(2) }, new[] { "newGroupButton", (string)Arg(3) } })
                {
                    OnDialog(dialog =>
                    {
                        Find(dialog, "NameTextBox").Text = step[1];
                        Click(dialog, "btnOK");
                    });
                    Button(manager, step[0]);
                }
                Select(manager, 1, (string)Arg(1));
                var addToGroup = (ToolStripDropDownButton)Item(manager, "addToGroupButton");
                addToGroup.ShowDropDown();
                addToGroup.DropDownItems.Cast<ToolStripItem>().First(item => item.Text == (string)Arg(2)).PerformClick();
                Select(manager, 1, (string)Arg(0));
                OnDialog(Yes);
                Button(manager, "deleteButton");
                Select(manager, 0, (string)Arg(3));
                OnDialog(Yes);
                Button(manager, "deleteButton");
                TreeNode group = Tree(manager).Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == (string)Arg(2));
                group.Expand();
                lines.AddRange(group.Nodes.Cast<TreeNode>().Select(node => node.Text));
            });
            Result(lines);
        }

        private static void ManageAccessKey()
        {
            var lines = new List<string>();
            string user = (string)Arg(0);
            int proxyPort = (int)Arg(1);
            Func<string> status = () => Iam(proxyPort, "ListAccessKeys&UserName=" + user).Split(new[] { "<Status>", "</Status>" }, StringSplitOptions.None).ElementAtOrDefault(1);
            WithManager(manager =>
            {
                Select(manager, 1, user);
                OnDialog(list =>
                {
                    var keys = (ListView)Find(list, "lvKeys");
                    WaitFor(() => keys.Items.Cast<ListViewItem>().All(item => item.Tag != null));
                    OnDialog(shown =>
                    {
                        lines.Add(Find(shown, "txtAccessKeyId").Text);
                        lines.Add(Find(shown, "txtSecretAccessKey").Text);
                        Click(shown, "btnOK");
                    });
                    Click(list, "btnCreate");
                    lines.Add(status());
                    keys.Items[0].Selected = true;
                    OnDialog(Yes);
                    Click(list, "btnChangeStatus");
                    lines.Add(status());
                    lines.Add(keys.Items[0].SubItems[1].Text);
                    keys.Items[0].Selected = true;
                    OnDialog(Yes);
                    Click(list, "btnDelete");
                    lines.Add(keys.Items.Count.ToString() == "0" && status() == null ? "0" : "left");
                    list.Close();
                });
                Button(manager, "accessKeysButton");
            });
            Result(lines);
        }

        private static void BuildPolicy()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                Select(manager, 0, (string)Arg(0));
                string name = "read-" + ((string)Arg(0)).Substring(2);
                OnCreatePolicy(name, editor =>
                {
                    var tree = (TreeView)Find(editor, "treeView");
                    Click(editor, "btnAddStatement");
                    TreeNode statement = tree.Nodes[0];
                    ChooseActions(tree, statement.Nodes[0], "s3:GetObject");
                    ChooseResource(tree, statement.Nodes[1], "arn:aws:s3:::data/*");
                    OnDialog(dialog =>
                    {
                        ((ComboBox)Find(dialog, "cbOperator")).SelectedItem = "IpAddress";
                        Find(dialog, "cbKey").Text = "aws:SourceIp";
                        Find(dialog, "txtValue").Text = "10.0.0.0/8";
                        Click(dialog, "btnAdd");
                        Click(dialog, "btnOK");
                    });
                    ClickNode(tree, statement.Nodes[2]);
                    Click(editor, "btnAddStatement");
                    TreeNode second = tree.Nodes.Cast<TreeNode>().Last(node => node.Text.Length > 0);
                    ClickNode(tree, second);
                    ChooseActions(tree, second.Nodes[0], "s3:DeleteObject");
                    ChooseResource(tree, second.Nodes[1], "*");
                    Click(editor, "btnOK");
                });
                var policies = (ListView)Find(manager, "lvPolicies");
                policies.Items[0].Selected = true;
                lines.Add(policies.Items[0].Text);
                OnDialog(editor =>
                {
                    var tree = (TreeView)Find(editor, "treeView");
                    TreeNode first = tree.Nodes[0];
                    TreeNode condition = first.Nodes[2].Nodes[0];
                    lines.AddRange(new[] { first.Text, first.Nodes[0].Text, first.Nodes[1].Text, first.Nodes[2].Text, condition.Text, condition.Nodes[1].Text });
                    TreeNode second = tree.Nodes.Cast<TreeNode>().Last(node => node.Text.Length > 0);
                    lines.AddRange(new[] { second.Text, second.Nodes[0].Text });
                    Click(editor, "btnCancel");
                });
                Button(manager, "editPolicyButton");
            });
            Result(lines);
        }

        private static void SaveEmptyStatement()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                Select(manager, 0, (string)Arg(0));
                OnCreatePolicy("empty", editor =>
                {
                    Click(editor, "btnAddStatement");
                    OnDialog(box =>
                    {
                        lines.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    });
                    Click(editor, "btnOK");
                    lines.Add(editor.Visible.ToString());
                    Click(editor, "btnCancel");
                });
            });
            Result(lines);
        }

        private static void SaveTemplate()
        {
            WithManager(manager =>
            {
                Select(manager, 0, (string)Arg(0));
                OnCreatePolicy("unsaved", editor =>
                {
                    var tree = (TreeView)Find(editor, "treeView");
                    Click(editor, "btnAddStatement");
                    ChooseActions(tree, tree.Nodes[0].Nodes[0], "s3:ListBucket");
                    ChooseResource(tree, tree.Nodes[0].Nodes[1], "*");
                    Find(editor, "txtName").Text = "tpl-" + ((string)Arg(0)).Substring(2);
                    Click(editor, "btnSaveTemplate");
                    Click(editor, "btnCancel");
                });
            });
        }

        private static void UseTemplate()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                lines.AddRange(((ListView)Find(manager, "_lvAccounts")).Items.Cast<ListViewItem>().Select(item => item.Text));
                Select(manager, 0, (string)Arg(0));
                OnCreatePolicy("from-template", editor =>
                {
                    var templates = (ComboBox)Find(editor, "cbTemplate");
                    templates.SelectedIndex = templates.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == "tpl-" + ((string)Arg(0)).Substring(2));
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(templates, new object[] { EventArgs.Empty });
                    Click(editor, "btnOK");
                });
            });
            Result(lines);
        }

        private static void RunPolicyWizard()
        {
            var lines = new List<string>();
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                OnDialog(wizard =>
                {
                    ((AccountComboBox)Find(wizard, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                    Click(wizard, "btnNext");
                    Find(wizard, "txtUserNames").Text = (string)Arg(1);
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                    var buckets = (TreeView)Find(wizard, "tvBuckets");
                    buckets.Nodes.Cast<TreeNode>().First(node => node.Text == (string)Arg(0)).Checked = true;
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                    if ((bool)Arg(2))
                    {
                        Click(wizard, "btnBack");
                        WaitFor(() => Find(wizard, "btnNext").Enabled);
                        lines.Add(Find(wizard, "titleLabel").Text);
                        wizard.Close();
                        return;
                    }
                    Click(wizard, "btnNext");
                    WaitFor(() => Find(wizard, "btnNext").Enabled);
                    Click(wizard, "btnNext");
                    lines.Add(Find(wizard, "txtDetails").Text);
                    Click(wizard, "btnNext");
                });
                form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == "policyWizardMenuItem").PerformClick();
            }
            Result(lines);
        }

        private static void RunCreateRoleWizard()
        {
            var lines = new List<string>();
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                foreach (int pass in new[] { 1, 2 })
                {
                    OnDialog(wizard =>
                    {
                        ((AccountComboBox)Find(wizard, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                        Click(wizard, "btnNext");
                        Find(wizard, "txtProviderId").Text = (string)Arg(pass);
                        Click(wizard, "btnNext");
                        ((CheckBox)Find(wizard, "chkEc2Access")).Checked = pass == 2;
                        Click(wizard, "btnNext");
                        ((TreeView)Find(wizard, "tvBuckets")).Nodes.Cast<TreeNode>().First(node => node.Text == (string)Arg(0)).Checked = true;
                        Click(wizard, "btnNext");
                        Click(wizard, "btnNext");
                        lines.Add(Find(wizard, "lblMessage").Text);
                        Click(wizard, "btnNext");
                    });
                    form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == "createRoleMenuItem").PerformClick();
                }
            }
            Result(lines);
        }

        private static void OnCreatePolicy(string name, Action<Form> editor)
        {
            OnDialog(dialog =>
            {
                Find(dialog, "NameTextBox").Text = name;
                OnDialog(editor);
                Click(dialog, "btnOK");
            });
            Button(Application.OpenForms.Cast<Form>().First(form => form.Name == "AccessManager"), "addPolicyButton");
        }

        private static void ChooseActions(TreeView tree, TreeNode node, string action)
        {
            OnDialog(dialog =>
            {
                var actions = (CheckedListBox)Find(dialog, "clbActions");
                actions.SetItemChecked(actions.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == action), true);
                Click(dialog, "btnOK");
            });
            ClickNode(tree, node);
        }

        private static void ChooseResource(TreeView tree, TreeNode node, string resource)
        {
            OnDialog(dialog =>
            {
                Find(dialog, "txtLines").Text = resource;
                Click(dialog, "btnOK");
            });
            ClickNode(tree, node);
        }

        private static void ClickNode(TreeView tree, TreeNode node)
        {
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        private static void WithManager(Action<Form> action)
        {
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                OnDialog(manager =>
                {
                    action(manager);
                    manager.Close();
                });
                form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == "iamMenuItem").PerformClick();
            }
        }

        private static TreeView Tree(Form manager)
        {
            return (TreeView)Find(manager, "treeView");
        }

        private static void Select(Form manager, int root, string name)
        {
            Tree(manager).SelectedNode = Tree(manager).Nodes[root].Nodes.Cast<TreeNode>().First(node => node.Text == name);
        }

        private static ToolStripItem Item(Form manager, string name)
        {
            return ((ToolStrip)Find(manager, "toolStrip")).Items[name];
        }

        private static void Button(Form manager, string name)
        {
            Item(manager, name).PerformClick();
        }

        private static void Yes(Form box)
        {
            All(box).OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == "Yes").PerformClick();
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        private static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !shown.Contains(form) && form.Visible);
                if (dialog == null)
                    return;

                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }
    }
}
