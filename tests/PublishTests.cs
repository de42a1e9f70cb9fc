/*
 * Exercises frmPublish end to end in the startup folder: it seeds an update manifest and a file
 * tree, clicks publish once the window shows, then reloads the manifest to check it was rebuilt
 * from the tree.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SMS.Publish;
using Xunit;

public class PublishTests
{
    [Fact]
    public void PublishListsEveryFileUnderSmsfilelist()
    {
        string start = Application.StartupPath;
        string xml = Path.Combine(start, "smsupdate.xml");
        // The stale count of 9 and the old.dll entry let the asserts show the manifest is rebuilt,
        // while webpath must survive unchanged.
        File.WriteAllText(xml, "<update webpath=\"http://localhost/upd/\" count=\"9\" version=\"\"><fileList><file name=\"old.dll\" /></fileList></update>");
        string list = Path.Combine(start, "smsfilelist");
        if (Directory.Exists(list)) Directory.Delete(list, true);
        Directory.CreateDirectory(Path.Combine(list, "bin"));
        File.WriteAllText(Path.Combine(list, "readme.txt"), "hello");
        string exe = Path.Combine(list, "bin", "SMS.exe");
        // A real assembly is copied so SMS.exe carries a file version to compare against.
        File.Copy(typeof(frmPublish).Assembly.Location, exe);

        var form = new frmPublish();
        form.Shown += (s, e) =>
        {
            var timer = new Timer { Interval = 200 };
            // Ticks only run while a message loop pumps, so this closes any other form the click
            // opens modally, letting PerformClick return.
            timer.Tick += (s2, e2) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    open.Close();
            };
            timer.Start();
            ((Button)form.Controls["btnPublish"]).PerformClick();
            timer.Stop();
        };
        Application.Run(form);

        var xd = new XmlDocument();
        xd.Load(xml);
        XmlElement update = xd.DocumentElement;
        Assert.Equal("2", update.GetAttribute("count"));
        Assert.Equal(FileVersionInfo.GetVersionInfo(exe).FileVersion, update.GetAttribute("version"));
        Assert.Equal("http://localhost/upd/", update.GetAttribute("webpath"));
        var files = xd.SelectNodes("/update/fileList/file").Cast<XmlElement>().ToDictionary(f => f.GetAttribute("virname"));
        Assert.Equal(new[] { "readme.txt", Path.Combine("bin", "SMS.exe") }, files.Keys.ToArray());
        // The file holds "hello", which is five bytes, so size is the byte length.
        Assert.Equal("5", files["readme.txt"].GetAttribute("size"));
    }
}
