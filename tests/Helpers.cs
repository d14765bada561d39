using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// The windows share one message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    public static string Folder(params string[] names_and_hex)
    {
        string folder = Path.Combine(Path.GetTempPath(), "chk-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        for (int i = 0; i < names_and_hex.Length; i += 2)
            File.WriteAllBytes(Path.Combine(folder, names_and_hex[i]), Bytes(names_and_hex[i + 1]));
        return folder;
    }

    public static byte[] Bytes(string hex)
    {
        hex = hex.Replace(" ", "");
        byte[] bytes = new byte[hex.Length / 2];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
        return bytes;
    }

    /// <summary>Runs the scan as the main window's Scan button does, until the results window shows.</summary>
    public static Search_Result Scan(string folder)
    {
        Form2 scan = new MainForm().Prepare_Scan(folder);
        scan.Show();
        DateTime end = DateTime.Now.AddSeconds(30);
        while (!scan.Result.Visible)
        {
            Assert.True(DateTime.Now < end, "the scan did not end");
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return scan.Result;
    }

    /// <summary>Types into the form's textBox1 and clicks a button; returns whether a message box was shown, and closes it.</summary>
    public static bool Click(Form form, string text, string button)
    {
        bool message = false;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            foreach (Form open in Application.OpenForms)
                if (open.GetType().Name == "MessageBoxForm")
                {
                    message = true;
                    open.Close();
                    break;
                }
        };
        timer.Start();
        form.Controls.Find("textBox1", true)[0].Text = text;
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        timer.Stop();
        return message;
    }
}
