using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Client;

public static class AppContext
{
    private static readonly AppLog s_logger = AppLog.GetLogger("Explorer");

    public static Icon Icon { get; set; }

    public static Icon IconTransparent { get; set; }

    public static string FormTitle { get; set; }

    public static string ViewDiagnosticLinkText { get; set; }

    public static AppLog Logger
    {
        get { return s_logger; }
    }

    public static Form GetActiveForm()
    {
        return Form.ActiveForm;
    }

    public static void ShowDiagnosticAndClose(Form form)
    {
        form.Close();
        Process.Start(LogService.ApplicationData);
    }
}
