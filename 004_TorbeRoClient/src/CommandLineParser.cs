using System.Collections.Generic;
using System.Text;

public class CommandLineParser
{
    private readonly List<CommandOption> m_options = new List<CommandOption>();

    public string Heading { get; set; }

    public void AddOptions(CommandOption option)
    {
        m_options.Add(option);
    }

    public void AddOptions(string[] args)
    {
        for (int i = 0; i < args.Length; i++)
        {
            if (!args[i].StartsWith("-"))
            {
                continue;
            }
            string name = args[i].TrimStart('-');
            CommandOption option = m_options.Find(o => o.Matches(name));
            if (option == null)
            {
                continue;
            }
            option.IsDefined = true;
            if (i + 1 < args.Length && !args[i + 1].StartsWith("-"))
            {
                option.Value = args[++i];
            }
        }
    }

    public string GetHelpText()
    {
        var text = new StringBuilder();
        if (!string.IsNullOrEmpty(Heading))
        {
            text.AppendLine(Heading);
        }
        foreach (CommandOption option in m_options)
        {
            var names = new List<string> { "-" + option.Name };
            option.Aliases.ForEach(alias => names.Add("-" + alias));
            string usage = string.Join(", ", names.ToArray());
            text.AppendFormat("  {0}  {1}", option.IsRequired ? usage : "[" + usage + "]", option.Description);
            text.AppendLine();
        }
        return text.ToString();
    }
}
