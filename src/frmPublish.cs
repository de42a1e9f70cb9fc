/*
 * Regenerates the update manifest smsupdate.xml beside the executable from the contents of the
 * smsfilelist folder when the publish button is clicked. make clears the fileList node, walks the
 * folder through the recursive getFile, then writes the total file count and saves. getFile adds
 * one file element per file and copies the file version of sms.exe onto the root update element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;


namespace SMS.Publish
{
    public partial class frmPublish : Form
    {
        static int filecount = 0;
        string webPath = "";
        string absPath = "";
        public frmPublish()
        {
            InitializeComponent();
            
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            make();
        }

        private void make()
        {
            // The counter is static, so it must be reset or a second publish would add to the
            // earlier total.
            filecount = 0;
            XmlDocument xd = new XmlDocument();
            xd.Load(Application.StartupPath+@"\smsupdate.xml");
            XmlNode xn = xd.SelectSingleNode("/update/fileList");
            // Drops the entries from the previous publish so only the current folder contents are
            // listed.
            xn.RemoveAll();
            webPath = xd.SelectSingleNode("update").Attributes["webpath"].Value;
            // The trailing separator makes the Replace in getFile yield relative names, e.g.
            // "...\smsfilelist\bin\a.dll" becomes "bin\a.dll".
            absPath = Path.Combine(Application.StartupPath, "smsfilelist") + Path.DirectorySeparatorChar;
            getFile(absPath, xn, xd);

            xd.SelectSingleNode("update").Attributes["count"].Value = filecount.ToString();
            xd.Save(Application.StartupPath + @"\smsupdate.xml");
            
            MessageBox.Show("发布成功！");
            this.Close();
            
        }

        private void getFile( string path,XmlNode xn,XmlDocument xd )
        {
            string[] files = Directory.GetFiles(path);
            string[] paths = Directory.GetDirectories(path);
            // A directory's own files are appended before its subdirectories are visited.
            foreach (string file in files)
            {
                filecount++;
                FileInfo fi= new FileInfo(file);
                XmlElement ele = xd.CreateElement("file");
                ele.SetAttribute("name", fi.Name);
                ele.SetAttribute("virname",fi.FullName.Replace(absPath,""));
                ele.SetAttribute("size",fi.Length.ToString());
                ele.SetAttribute("lastwritedate", fi.LastWriteTime.ToString());
                ele.SetAttribute("version", FileVersionInfo.GetVersionInfo(fi.FullName).FileVersion);
                xn.AppendChild(ele);
                // The name check ignores case.
                if (fi.Name.ToLower() == "sms.exe")
                {
                    xd.SelectSingleNode("update").Attributes["version"].Value = FileVersionInfo.GetVersionInfo(fi.FullName).FileVersion;
                }
            }
            foreach (string dir in paths)
            {
               getFile( dir, xn, xd);
            }
        }
    }
}
