using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using NUnit.Framework;

namespace Communicator_Custom_States.Tests
{
    /// <summary>
    /// Drives the real windows as a user does. The run starts with HOME and MONO_REGISTRY_PATH in
    /// fresh temporary folders; each test starts with no policy keys and
    /// a folder of its own.
    /// </summary>
    [TestFixture]
    public class MainWindowTests
    {
        const string UserKey = @"Software\Policies\Microsoft\Communicator";
        const string MachineKey = @"SOFTWARE\Policies\Microsoft\Communicator";
        static readonly string ProgramPath = new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath;
        string dir;
        System.Windows.Forms.Timer answering;
        Exception thrown;

        [SetUp]
        public void SetUp()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Policies", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies", false);
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            thrown = null;
        }

        [TearDown]
        public void TearDown()
        {
            if (answering != null) answering.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Application.DoEvents();
            foreach (Process client in Process.GetProcessesByName("communicator"))
            {
                client.Kill();
                client.WaitForExit();
            }
            Directory.Delete(dir, true);
            if (thrown != null) throw thrown;
        }

        // Creates the main window as Program does and shows it, so that frmMain_Load runs.
        static frmMain Start()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Raises Click on a PictureBox icon, as a user's click does.
        static void Click(Control icon)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
        }

        static void ClickLink(LinkLabel label)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }

        static Button ButtonOf(Form form, string text)
        {
            return form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);
        }

        // The art is one flat colour an image, so a pixel tells which image is shown.
        static string Colour(Image image)
        {
            return image == null ? "none" : ((Bitmap)image).GetPixel(0, 0).ToString();
        }

        static string Art(string name)
        {
            Type resources = typeof(frmMain).Assembly.GetType("Communicator_Custom_States.Properties.Resources");
            return Colour((Image)resources.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null));
        }

        // A slot as the user sees it: availability, text and light.
        static string Slot(Form form, int n)
        {
            return Find<ComboBox>(form, "cmbStates" + n).SelectedItem + "|" + Find<TextBox>(form, "txtStates" + n).Text + "|" +
                Colour(Find<PictureBox>(form, "picStatus" + n).Image);
        }

        // Calls act from a timer, inside the modal loop of the next dialog, on the first open form
        // that match accepts.
        void When(Func<Form, bool> match, Action<Form> act)
        {
            if (answering != null) answering.Dispose();
            System.Windows.Forms.Timer timer = answering = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { thrown = ex; form.Close(); }
            };
            timer.Start();
        }

        // Answers the next boxes in turn with the buttons named; returns what each said, as
        // "caption: text". A box after the last is closed, so that the test fails, not hangs.
        List<string> Answer(params string[] buttons)
        {
            List<string> said = new List<string>();
            Action<Form> press = null;
            press = delegate(Form box)
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                said.Add(box.Text + ": " + (text == null ? "" : text.GetValue(box)));
                string button = buttons[said.Count - 1];
                if (said.Count < buttons.Length) When(f => ButtonOf(f, buttons[said.Count]) != null, press);
                else When(f => f.Modal, extra => { said.Add(extra.Text + ": unexpected"); extra.Close(); });
                ButtonOf(box, button).PerformClick();
            };
            When(f => ButtonOf(f, buttons[0]) != null, press);
            return said;
        }

        [Test]
        public void Start_AsRoot_PassesTheAdminCheck()
        {
            frmMain form = Start();
            Assert.AreEqual(Art("tick"), Colour(Find<PictureBox>(form, "picAdminStatus").Image));
            Assert.AreEqual("You have administrator privileges.", Find<Label>(form, "lblAdminRights").Text);
            Assert.IsTrue(Find<GroupBox>(form, "gpBoxStates").Enabled);
            Assert.IsTrue(Find<Button>(form, "btnSave").Enabled);
        }
    }
}
