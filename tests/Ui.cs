using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BraneVex;
using BraneVex.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program's windows and dialogs, and runs the product server stand-in for the tests.</summary>
internal static class Ui
{
    private static HttpListener _server;

    private static int Port => new Uri(ConfigurationManager.AppSettings["ProductServer"]).Port;

    /// <summary>Starts the product server stand-in once, before a test talks to it.</summary>
    public static void Serve()
    {
        _server = _server ?? ProductServer.Program.Start(Port, "1.0.0");
    }

    /// <summary>Serves again with another newest version, or stops serving when it is null.</summary>
    public static void RestartServer(string newestVersion)
    {
        Serve();
        _server.Close();
        _server = newestVersion == null ? _server : ProductServer.Program.Start(Port, newestVersion);
    }

    public static int Uses => ProductServer.Program.Uses.TryGetValue(Module1.MQTWebToke, out int count) ? count : 0;

    public static BrireTo.DataInfo LastRequest(BrireTo.OperationType_ operation)
    {
        lock (ProductServer.Program.Requests)
        {
            return ProductServer.Program.Requests.LastOrDefault(request => request.Operation == operation);
        }
    }

    public static void Pump(Func<bool> done)
    {
        DateTime until = DateTime.Now.AddSeconds(60);
        while (!done())
        {
            Assert.True(DateTime.Now < until, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>Runs the action while each modal window that opens is handed, once, to handle (which closes it).</summary>
    public static List<string> WithDialogs(Action action, Action<Form> handle)
    {
        var seen = new List<string>();
        var handled = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal && handled.Add(form)).ToList())
            {
                seen.Add(dialog.Text);
                handle(dialog);
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return seen;
    }

    public static void Click(Form dialog, string button)
    {
        dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
    }

    /// <summary>Picks a folder that lies on the desktop in the folder dialog.</summary>
    public static void PickFolder(Form dialog, string folder)
    {
        TreeView tree = dialog.Controls.OfType<TreeView>().First();
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == Path.GetFileName(folder));
        Click(dialog, "OK");
    }

    /// <summary>A new empty folder on the desktop, where the folder dialog shows it.</summary>
    public static string NewFolder()
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "cut-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static string MakeImage(string path, int width, int height)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (var image = new Bitmap(width, height))
        {
            image.Save(path, ImageFormat.Png);
        }
        return path;
    }

    /// <summary>A fresh main window, shown and loaded.</summary>
    public static Form1 OpenMainWindow()
    {
        Serve();
        MyProject.Forms.Form1 = null;
        Form1 form = MyProject.Forms.Form1;
        form.Show();
        Pump(() => form.Visible);
        return form;
    }

    /// <summary>Lists a desktop folder's images through the Add menu's folder item.</summary>
    public static void AddFolder(Form1 form, string folder)
    {
        form.Button3.PerformClick();
        WithDialogs(() => form.文件夹ToolStripMenuItem.PerformClick(), dialog => PickFolder(dialog, folder));
        form.ContextMenuStrip1.Close();
    }

    public static string[] Item(Form1 form, int index) => (string[])form.ListView1.Items[index];
}
