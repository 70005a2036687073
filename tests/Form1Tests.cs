using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraneVex;
using BraneVex.My;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void Start_OpensTheWindowOnTheDesktopFolderAndReportsOneUse()
    {
        int uses = Ui.Uses;
        using (Form1 form = Ui.OpenMainWindow())
        {
            Assert.Equal(Module1.Mtitle2, form.Text);
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), form.TextBox1_Save.Text);
            Assert.True(form.ListView1.Visible && form.TextBox_Top.Visible && form.Button1.Visible && form.Button3.Visible);
            Assert.NotNull(Module1.MQTWeb);
            Ui.Pump(() => Ui.Uses == uses + 1);
        }
    }

    [Fact]
    public void VerificationUpdate_SaysSoOnlyWhenTheServerHasANewerVersion()
    {
        try
        {
            Ui.RestartServer("1.0.1");
            Assert.Equal(new[] { Module1.Mtitle2 }, Ui.WithDialogs(Module1.VerificationUpdate, dialog => Ui.Click(dialog, "OK")));
            Ui.RestartServer(Module1.MQTWebVerion);
            Assert.Empty(Ui.WithDialogs(Module1.VerificationUpdate, dialog => dialog.Close()));
            Ui.RestartServer(null);
            Assert.Empty(Ui.WithDialogs(Module1.VerificationUpdate, dialog => dialog.Close()));
        }
        finally
        {
            Ui.RestartServer("1.0.0");
        }
    }

    [Fact]
    public void AddFiles_ListsTheChosenFilesThatIsImageFileTakes()
    {
        string folder = Ui.NewFolder();
        string picture = Ui.MakeImage(Path.Combine(folder, "picture"), 4, 4);
        string named = Ui.MakeImage(Path.Combine(folder, "named.png"), 4, 4);
        using (Form1 form = Ui.OpenMainWindow())
        {
            form.Button3.PerformClick();
            Assert.True(form.ContextMenuStrip1.Visible);
            Ui.WithDialogs(() => form.文件ToolStripMenuItem.PerformClick(), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"" + picture + "\" \"" + named + "\"";
                Ui.Click(dialog, "Open");
            });

            // The hidden extension list reads empty, so only the file without one is taken.
            Assert.Equal(new[] { "picture", picture, "0", "" }, Ui.Item(form, 0));
            Assert.Equal(1, form.ListView1.Items.Count);
            Assert.Equal(Module1.Mtitle2 + "1", form.Text);
            var shown = form.ListView1.MakeItem(0);
            Assert.Same(form.ListView1.Templates[0], shown.Template);
            Assert.Equal("picture", shown.Elements[1].Text);
            Assert.Equal(picture, shown.SuperTip.Text);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void AddFolder_ListsOnlyTheFolderOwnFiles()
    {
        string folder = Ui.NewFolder();
        Ui.MakeImage(Path.Combine(folder, "top"), 4, 4);
        Ui.MakeImage(Path.Combine(folder, "inner", "nested"), 4, 4);
        using (Form1 form = Ui.OpenMainWindow())
        {
            Ui.AddFolder(form, folder);
            Assert.Equal(new[] { "top" }, form.ListView1.Items.Cast<string[]>().Select(item => item[0]));
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void AddFolderWithSubfolders_ListsEveryLevelDepthFirst()
    {
        string folder = Ui.NewFolder();
        Ui.MakeImage(Path.Combine(folder, "top"), 4, 4);
        Ui.MakeImage(Path.Combine(folder, "one", "middle"), 4, 4);
        Ui.MakeImage(Path.Combine(folder, "one", "deeper", "bottom"), 4, 4);
        Ui.MakeImage(Path.Combine(folder, "two", "side"), 4, 4);
        using (Form1 form = Ui.OpenMainWindow())
        {
            form.Button3.PerformClick();
            Ui.WithDialogs(() => form.文件夹包含所有子文件夹ToolStripMenuItem.PerformClick(), dialog => Ui.PickFolder(dialog, folder));

            List<string> names = form.ListView1.Items.Cast<string[]>().Select(item => item[0]).ToList();
            Assert.Equal(new[] { "bottom", "middle", "side", "top" }, names.OrderBy(name => name));
            Assert.Equal("top", names[0]);
            Assert.Equal(names.IndexOf("middle") + 1, names.IndexOf("bottom"));
            Assert.Equal(Module1.Mtitle2 + "4", form.Text);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Clear_EmptiesTheList()
    {
        using (Form1 form = Ui.OpenMainWindow())
        {
            form.ListView1.Items.Add(new[] { "picture", "/nowhere/picture", "0", "" });
            form.SimpleButton2.PerformClick();
            Assert.Equal(0, form.ListView1.Items.Count);
        }
    }

    [Fact]
    public void SaveFolderButton_TakesTheChosenFolder()
    {
        string folder = Ui.NewFolder();
        using (Form1 form = Ui.OpenMainWindow())
        {
            Ui.WithDialogs(() => form.SimpleButton3.PerformClick(), dialog => Ui.PickFolder(dialog, folder));
            Assert.Equal(folder, form.TextBox1_Save.Text);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Start_CutsEachImageIntoTheSaveFolderAndFailsOnlyTheBadOnes()
    {
        string folder = Ui.NewFolder();
        Ui.MakeImage(Path.Combine(folder, "large"), 200, 100);
        Ui.MakeImage(Path.Combine(folder, "small"), 60, 100);
        File.WriteAllText(Path.Combine(folder, "notes"), "not an image");
        string saveFolder = Path.Combine(folder, "out");
        using (Form1 form = Ui.OpenMainWindow())
        {
            SetMargins(form);
            Ui.AddFolder(form, folder);
            form.TextBox1_Save.Text = "";
            Assert.Equal(new[] { Module1.Mtitle2 }, Ui.WithDialogs(form.Button1.PerformClick, dialog => Ui.Click(dialog, "OK")));
            Assert.True(form.Button1.Enabled && form.SimpleButton2.Enabled && form.Button3.Enabled && form.CheckEdit1.Enabled);
            form.TextBox1_Save.Text = saveFolder;
            var titles = new List<string>();
            form.TextChanged += (sender, e) => titles.Add(form.Text);

            var boxes = Ui.WithDialogs(() =>
            {
                form.Button1.PerformClick();
                Ui.Pump(() => form.Button1.Enabled);
            }, dialog => Ui.Click(dialog, "No"));

            Assert.Single(boxes);
            Assert.Equal(new[] { "2", "1", "0" }, titles.Where(title => title.StartsWith(Module1.Mtitle2)).Select(title => title.Substring(Module1.Mtitle2.Length)).Distinct());
            using (var cut = Image.FromFile(Path.Combine(saveFolder, "large")))
            {
                Assert.Equal(new Size(130, 70), cut.Size);
            }
            Assert.Equal(new[] { "large" }, Directory.GetFiles(saveFolder).Select(Path.GetFileName));
            string log = (string)typeof(Form1).GetField("_errorLog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            foreach (string[] item in form.ListView1.Items)
            {
                Assert.Equal(item[0] == "large" ? "1" : "2", item[2]);
                Assert.Equal(item[0] == "large", item[3] == "");
                Assert.Equal(item[0] == "large", !log.Contains(item[1] + item[3]));
            }
            var failed = form.ListView1.MakeItem(form.ListView1.Items.Cast<string[]>().ToList().FindIndex(item => item[0] == "small"));
            Assert.Same(form.ListView1.Templates[2], failed.Template);
            Assert.NotEqual(failed.Elements[1].Appearance.Normal.ForeColor, failed.AppearanceItem.Normal.BackColor);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Start_WithTheOptionBoxCutsInPlaceAndDoesNotCutADoneItemAgain()
    {
        string folder = Ui.NewFolder();
        string large = Ui.MakeImage(Path.Combine(folder, "large"), 200, 100);
        using (Form1 form = Ui.OpenMainWindow())
        {
            SetMargins(form);
            Ui.AddFolder(form, folder);
            form.TextBox1_Save.Text = Path.Combine(folder, "out");
            form.CheckEdit1.Checked = true;
            for (int run = 0; run < 2; run++)
            {
                Ui.WithDialogs(() =>
                {
                    form.Button1.PerformClick();
                    Ui.Pump(() => form.Button1.Enabled);
                }, dialog => Ui.Click(dialog, "OK"));
                using (var cut = Image.FromStream(new MemoryStream(File.ReadAllBytes(large))))
                {
                    Assert.Equal(new Size(130, 70), cut.Size);
                }
                Assert.Equal("1", Ui.Item(form, 0)[2]);
            }
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "out")));
        }
        Directory.Delete(folder, true);
    }

    /// <summary>Top 10, bottom 20, left 30, right 40, typed into the boxes, which keep them in My.Settings.</summary>
    private static void SetMargins(Form1 form)
    {
        form.TextBox_Top.EditValue = 10;
        form.TextBox_Buttom.EditValue = 20;
        form.TextBox1_left.EditValue = 30;
        form.TextBox_Right.EditValue = 40;
        var settings = MySettingsProperty.Settings;
        Assert.Equal(new[] { "10", "20", "30", "40" }, new[] { settings.Top, settings.buttom, settings.left, settings.Right });
        using (Form1 next = new Form1())
        {
            next.Show();
            Assert.Equal(40m, next.TextBox_Right.EditValue);
        }
    }

    [Fact]
    public void About_ShowsTheTitleAndTheLink()
    {
        using (Form1 form = Ui.OpenMainWindow())
        {
            about shown = null;
            Ui.WithDialogs(() => form.SimpleButton6.PerformClick(), dialog =>
            {
                shown = (about)dialog;
                Assert.Equal(Module1.Mtitle, shown.LabelControl1.Text);
                Assert.Equal("https://imagetools.example", shown.HyperLinkEdit2.EditValue);
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(shown.HyperLinkEdit2, new object[] { new LinkLabelLinkClickedEventArgs(shown.HyperLinkEdit2.Links[0]) });
                Assert.True(shown.Visible);
                dialog.Close();
            });
            Assert.NotNull(shown);
        }
    }

    [Fact]
    public void HelpShowsItsMessageAndThePageButtonsDropTheirError()
    {
        using (Form1 form = Ui.OpenMainWindow())
        {
            Assert.Single(Ui.WithDialogs(() => form.SimpleButton4.PerformClick(), dialog => Ui.Click(dialog, "OK")));
            Assert.Empty(Ui.WithDialogs(() =>
            {
                form.SimpleButton1.PerformClick();
                form.SimpleButton5.PerformClick();
            }, dialog => dialog.Close()));
        }
    }

    [Fact]
    public void FormsProvider_KeepsAFormUntilItIsDisposed()
    {
        about first = MyProject.Forms.about;
        Assert.Same(first, MyProject.Forms.about);
        first.Dispose();
        about second = MyProject.Forms.about;
        Assert.NotSame(first, second);
        MyProject.Forms.about = null;
        Assert.True(second.IsDisposed);
        Assert.Throws<ArgumentException>(() => MyProject.Forms.about = new about());
    }
}
