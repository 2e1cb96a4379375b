/*
 * Exercises frmMain and its dialogs through the Windows Forms message loop: each test shows the
 * window, sets controls or registry policy values, then raises clicks by reflection or
 * PerformClick. A call that opens a modal box blocks the test thread, so When and Answer arm a
 * timer that fires inside that box's modal loop and presses its buttons. SetUp clears both policy
 * trees and makes a private temporary folder. TearDown disposes every form, kills any running
 * "communicator" process, deletes the folder and rethrows any failure caught inside a timer
 * callback. Shown images are identified by comparing their top-left pixel with the resource art.
 */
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
    /// fresh temporary folders; each test starts with no policy keys and a folder of its own.
    /// </summary>
    [TestFixture]
    public class MainWindowTests
    {
        /// <summary>
        /// Policy key frmMain reads per user, holding CustomStateURL; the machine key below holds
        /// EnableAppearOffline and EnableSIPHighSecurityMode.
        /// </summary>
        const string UserKey = @"Software\Policies\Microsoft\Communicator";
        const string MachineKey = @"SOFTWARE\Policies\Microsoft\Communicator";
        /// <summary>
        /// CodeBase is a file URI, so it is turned into a local path; the Exit test launches this
        /// file under mono.
        /// </summary>
        static readonly string ProgramPath = new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath;
        /// <summary>
        /// Resolved three folders above the build output; the restart test launches this file as
        /// the running client and expects frmMain to start the same file again.
        /// </summary>
        static readonly string Stub = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(ProgramPath), "../../../stubs/communicator"));
        string dir;
        /// <summary>
        /// The one pending answer timer; When disposes the previous one, so only the latest
        /// registered handler can fire.
        /// </summary>
        System.Windows.Forms.Timer answering;
        /// <summary>
        /// An assertion thrown inside a Tick handler would surface in the dialog's modal loop, not
        /// in the test, so it is kept here and rethrown by TearDown.
        /// </summary>
        Exception thrown;

        [SetUp]
        public void SetUp()
        {
            // Passing false makes a missing tree no error, so the first test of a run also starts
            // clean.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Policies", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies", false);
            // A random name gives each test a folder no earlier test has touched.
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            thrown = null;
        }

        [TearDown]
        public void TearDown()
        {
            if (answering != null) answering.Dispose();
            // OpenForms is copied first because disposing a form removes it from that collection
            // while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Application.DoEvents();
            // A stand-in left running would hold the runner's output open.
            foreach (Process client in Process.GetProcessesByName("communicator"))
            {
                try { client.Kill(); client.WaitForExit(); }
                catch (SystemException) { } // it ended by itself meanwhile
            }
            // Recursive, so files and nested folders the test created go too.
            Directory.Delete(dir, true);
            // Rethrown last, so the cleanup above runs even when a timer callback failed.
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
            // Searching all descendants reaches controls inside group boxes; an unknown name
            // throws on the empty result rather than returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Raises Click on a PictureBox icon, as a user's click does.
        static void Click(Control icon)
        {
            // OnClick is protected, so it is invoked through reflection; this runs the same Click
            // handlers a mouse click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
        }

        static void ClickLink(LinkLabel label)
        {
            // Raises LinkClicked for the label's first link, since OnLinkClicked is protected.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }

        static Button ButtonOf(Form form, string text)
        {
            // Null when no button has that caption; When uses this both to recognise a dialog and
            // to find the button to press.
            return form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);
        }

        // The art is one flat colour an image, so a pixel tells which image is shown.
        static string Colour(Image image)
        {
            // A null image gives "none", which is how an empty slot's light shows up in Slot.
            return image == null ? "none" : ((Bitmap)image).GetPixel(0, 0).ToString();
        }

        static string Art(string name)
        {
            // The generated Resources class and its image properties are not public, hence
            // reflection with NonPublic and Static.
            Type resources = typeof(frmMain).Assembly.GetType("Communicator_Custom_States.Properties.Resources");
            return Colour((Image)resources.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null));
        }

        // A slot as the user sees it: availability, text and light.
        static string Slot(Form form, int n)
        {
            // For example, a slot set to Online with "At my desk" reads "Online|At my desk|" plus
            // the Available colour; an untouched slot concatenates a null item and empty text as
            // "||none".
            return Find<ComboBox>(form, "cmbStates" + n).SelectedItem + "|" + Find<TextBox>(form, "txtStates" + n).Text + "|" +
                Colour(Find<PictureBox>(form, "picStatus" + n).Image);
        }

        // Calls act from a timer, inside the modal loop of the next dialog, on the first open form
        // that match accepts.
        void When(Func<Form, bool> match, Action<Form> act)
        {
            if (answering != null) answering.Dispose();
            // Ticks every 200 ms until a visible form matches.
            System.Windows.Forms.Timer timer = answering = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                // Stopped before act runs, so act runs once; act may itself call When, which
                // replaces this timer.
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
                // The box's text is read from its private field by reflection; if no such field
                // exists, only the caption is recorded.
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                said.Add(box.Text + ": " + (text == null ? "" : text.GetValue(box)));
                // The n-th box gets the n-th button: with Answer("Yes", "OK") the first box gets
                // Yes and the second OK.
                string button = buttons[said.Count - 1];
                // The next handler is armed before the click, because closing this box can open
                // the next one at once, inside a new modal loop.
                if (said.Count < buttons.Length) When(f => ButtonOf(f, buttons[said.Count]) != null, press);
                else When(f => f.Modal, extra => { said.Add(extra.Text + ": unexpected"); extra.Close(); });
                ButtonOf(box, button).PerformClick();
            };
            When(f => ButtonOf(f, buttons[0]) != null, press);
            // The list fills only while the triggering call runs, so callers read it after that
            // call returns.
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

        [Test]
        public void Start_LoadsSavedStatesAndAppearOffline()
        {
            string path = Path.Combine(dir, "saved.xml");
            // Slots 2 and 4 are absent from the file, and the availability strings must map to the
            // combo items "Online" and "Do Not Disturb".
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customStates>\n" +
                "  <customState ID=\"1\" availability=\"online\">\n    <activity LCID=\"1033\">At my desk</activity>\n  </customState>\n" +
                "  <customState ID=\"3\" availability=\"do-not-disturb\">\n    <activity LCID=\"1033\">In a meeting</activity>\n  </customState>\n" +
                "</customStates>");
            Registry.CurrentUser.CreateSubKey(UserKey).SetValue("CustomStateURL", "file:///" + path);
            Registry.LocalMachine.CreateSubKey(MachineKey).SetValue("EnableAppearOffline", 1, RegistryValueKind.DWord);

            frmMain form = Start();
            Assert.AreEqual("Online|At my desk|" + Art("Available"), Slot(form, 1));
            Assert.AreEqual("||none", Slot(form, 2));
            Assert.AreEqual("Do Not Disturb|In a meeting|" + Art("DND"), Slot(form, 3));
            Assert.AreEqual("||none", Slot(form, 4));
            Assert.IsTrue(Find<CheckBox>(form, "chkBoxAppearOffline").Checked);
            // Reset is offered only when a URL is stored; compare the test with no stored URL
            // below.
            Assert.IsTrue(Find<Button>(form, "btnDisable").Enabled);
        }

        [Test]
        public void Start_WithNoStoredUrl_OffersTheDefaultPathAndNoReset()
        {
            frmMain form = Start();
            Assert.AreEqual(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Communicator\CustomPresence.xml"),
                Find<TextBox>(form, "txtXMLPath").Text);
            Assert.IsFalse(Find<Button>(form, "btnDisable").Enabled);
        }

        [Test]
        public void Start_WithMalformedFile_WarnsAndApplyRewritesIt()
        {
            string path = Path.Combine(dir, "broken.xml");
            // Unclosed elements, so parsing fails while the window loads.
            File.WriteAllText(path, "<customStates><customState ID=\"1\" availability=\"busy\">");
            Registry.CurrentUser.CreateSubKey(UserKey).SetValue("CustomStateURL", "file:///" + path);

            // Armed before Start, because the warning box opens modally during Show.
            List<string> said = Answer("OK");
            frmMain form = Start();
            StringAssert.StartsWith("XML Error: Error in parsing XML file:", said.Single());
            Assert.IsTrue(form.Visible);

            // As the warning advises: the file it read is free again for Apply to rewrite.
            said = Answer("OK");
            Find<Button>(form, "btnSave").PerformClick();
            Assert.AreEqual("Success: All settings saved successfully!", said.Single());
            // Load throws on text that is not well-formed, so this passes only if Apply replaced
            // the broken file.
            new XmlDocument().Load(path);
        }

        [Test]
        public void PickingBusy_ShowsTheBusyLight()
        {
            frmMain form = Start();
            // Setting SelectedItem raises the selection handler, which sets the light without any
            // click.
            Find<ComboBox>(form, "cmbStates2").SelectedItem = "Busy";
            Assert.AreEqual("Busy||" + Art("Busy"), Slot(form, 2));
        }

        [Test]
        public void DeleteIcon_ClearsOnlyItsSlot()
        {
            frmMain form = Start();
            for (int n = 1; n <= 2; n++)
            {
                Find<ComboBox>(form, "cmbStates" + n).SelectedItem = "Online";
                Find<TextBox>(form, "txtStates" + n).Text = "Here";
            }
            Click(Find<PictureBox>(form, "picDelete1"));
            Assert.AreEqual("||none", Slot(form, 1));
            Assert.AreEqual("Online|Here|" + Art("Available"), Slot(form, 2));
        }

        [Test]
        public void Browse_CancelKeepsThePath_SaveTakesTheChosenFile()
        {
            frmMain form = Start();
            TextBox path = Find<TextBox>(form, "txtXMLPath");
            string before = path.Text;
            // Answers the file dialog that the Browse icon opens below.
            Answer("Cancel");
            Click(Find<PictureBox>(form, "picBrowse"));
            Assert.AreEqual(before, path.Text);

            string chosen = Path.Combine(dir, "chosen.xml");
            When(f => ButtonOf(f, "Save") != null, dialog =>
            {
                // The dialog's file-name box is found by the default name it shows, then
                // overwritten with the chosen path.
                dialog.Controls.OfType<ComboBox>().First(c => c.Text == "CustomStates.xml").Text = chosen;
                ButtonOf(dialog, "Save").PerformClick();
            });
            Click(Find<PictureBox>(form, "picBrowse"));
            Assert.AreEqual(chosen, path.Text);
        }

        [Test]
        public void Apply_WritesTheFileAndSettings_AndANewWindowLoadsThem()
        {
            // None of these folders exist yet, so Apply must create them.
            string path = Path.Combine(dir, "new/folders/states.xml");
            frmMain form = Start();
            Find<TextBox>(form, "txtXMLPath").Text = path;
            Find<ComboBox>(form, "cmbStates1").SelectedItem = "Busy";
            // The ampersand and angle bracket check that the text is escaped on write and comes
            // back unchanged.
            Find<TextBox>(form, "txtStates1").Text = "Tom & Jerry <3";
            Find<ComboBox>(form, "cmbStates3").SelectedItem = "Do Not Disturb";
            Find<TextBox>(form, "txtStates3").Text = "Gone";
            Find<CheckBox>(form, "chkBoxAppearOffline").Checked = true;
            List<string> said = Answer("OK");
            Find<Button>(form, "btnSave").PerformClick();

            Assert.AreEqual("Success: All settings saved successfully!", said.Single());
            Assert.IsTrue(Find<Button>(form, "btnDisable").Enabled);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            string lcid = CultureInfo.CurrentCulture.LCID.ToString();
            // Only filled slots become elements, and each ID is its slot number: slots 1 and 3
            // give IDs 1 and 3.
            CollectionAssert.AreEqual(new[] { "1 busy " + lcid + " Tom & Jerry <3", "3 do-not-disturb " + lcid + " Gone" },
                doc.SelectNodes("/customStates/customState").Cast<XmlElement>().Select(s => s.GetAttribute("ID") + " " +
                    s.GetAttribute("availability") + " " + s["activity"].GetAttribute("LCID") + " " + s["activity"].InnerText).ToArray());
            Assert.AreEqual("file:///" + path, Registry.CurrentUser.OpenSubKey(UserKey).GetValue("CustomStateURL"));
            RegistryKey machine = Registry.LocalMachine.OpenSubKey(MachineKey);
            Assert.AreEqual(1, machine.GetValue("EnableAppearOffline"));
            // High security mode is written as 0 even though no control here sets it.
            Assert.AreEqual(0, machine.GetValue("EnableSIPHighSecurityMode"));

            // A fresh window must rebuild both slots from the saved URL and file.
            frmMain second = Start();
            Assert.AreEqual("Busy|Tom & Jerry <3|" + Art("Busy"), Slot(second, 1));
            Assert.AreEqual("Do Not Disturb|Gone|" + Art("DND"), Slot(second, 3));
            Find<CheckBox>(second, "chkBoxAppearOffline").Checked = false;
            Answer("OK");
            Find<Button>(second, "btnSave").PerformClick();
            // Unchecking stores 0 rather than deleting the value.
            Assert.AreEqual(0, Registry.LocalMachine.OpenSubKey(MachineKey).GetValue("EnableAppearOffline"));
        }

        [Test]
        public void Apply_ToAnInvalidPath_WarnsAndWritesNoSettings()
        {
            // A plain file named "file" means no folder can be created below it.
            File.WriteAllText(Path.Combine(dir, "file"), "");
            frmMain form = Start();
            Find<TextBox>(form, "txtXMLPath").Text = Path.Combine(dir, "file/below/states.xml");
            List<string> said = Answer("OK");
            Find<Button>(form, "btnSave").PerformClick();

            StringAssert.StartsWith("Error: Invalid XML file path", said.Single());

            // An empty path is refused with the same message.
            Find<TextBox>(form, "txtXMLPath").Clear();
            said = Answer("OK");
            Find<Button>(form, "btnSave").PerformClick();
            StringAssert.StartsWith("Error: Invalid XML file path", said.Single());
            // Neither failed Apply created either policy key.
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(UserKey));
            Assert.IsNull(Registry.LocalMachine.OpenSubKey(MachineKey));
        }

        [Test]
        public void Apply_WithTheClientRunning_NoLeavesIt_YesRestartsIt()
        {
            Process client = Process.Start(Stub);
            frmMain form = Start();
            Find<TextBox>(form, "txtXMLPath").Text = Path.Combine(dir, "states.xml");
            List<string> said = Answer("No");
            Find<Button>(form, "btnSave").PerformClick();
            StringAssert.Contains("Would you like to restart Communicator", said.Single());
            // Still running after 1.5 seconds, so No left the client alone.
            Assert.IsFalse(client.WaitForExit(1500));

            Answer("Yes");
            Find<Button>(form, "btnSave").PerformClick();
            Assert.IsTrue(client.WaitForExit(5000));
            // Single also proves exactly one client runs after the restart.
            Process restarted = Process.GetProcessesByName("communicator").Single();
            Assert.AreNotEqual(client.Id, restarted.Id);
            Assert.AreEqual(Stub, restarted.MainModule.FileName);
        }

        [Test]
        public void Reset_NoKeepsTheUrl_YesRemovesIt()
        {
            Registry.CurrentUser.CreateSubKey(UserKey).SetValue("CustomStateURL", "file:///" + Path.Combine(dir, "states.xml"));
            frmMain form = Start();
            Answer("No");
            Find<Button>(form, "btnDisable").PerformClick();
            Assert.IsNotNull(Registry.CurrentUser.OpenSubKey(UserKey).GetValue("CustomStateURL"));

            // Yes confirms the reset; OK closes the success box, recorded as the second entry.
            List<string> said = Answer("Yes", "OK");
            Find<Button>(form, "btnDisable").PerformClick();
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(UserKey).GetValue("CustomStateURL"));
            StringAssert.StartsWith("Success: All custom states removed.", said[1]);
        }

        [Test]
        public void Exit_EndsTheProcessWithCode1()
        {
            // Exiting ends the whole process, so the program runs under its own mono process
            // rather than inside the test runner.
            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + ProgramPath + "\"") { UseShellExecute = false });
            try
            {
                // xdotool waits for a visible window of that process with exactly this title,
                // focuses it and sends Alt+X; timeout caps the wait at 30 seconds.
                Process.Start(new ProcessStartInfo("timeout", "30 xdotool search --sync --onlyvisible --pid " + program.Id +
                    " --name \"^Communicator Custom States$\" windowfocus --sync key alt+x")
                    { UseShellExecute = false }).WaitForExit();
                Assert.IsTrue(program.WaitForExit(10000));
                Assert.AreEqual(1, program.ExitCode);
            }
            finally
            {
                // Killed only if Alt+X never ended it, so no window outlives the test.
                if (!program.HasExited) program.Kill();
            }
        }

        [Test]
        public void About_ShowsNameVersionAndLcid()
        {
            frmMain form = Start();
            string shown = null;
            // The About form is modal, so it is read and closed from the timer.
            When(f => f is frmAbout, about =>
            {
                shown = Find<Label>(about, "lblAppName").Text + " " + Find<Label>(about, "lblVersion").Text + " " + Find<Label>(about, "lblLCID").Text;
                about.Close();
            });
            ClickLink(Find<LinkLabel>(form, "llblAbout"));
            Assert.AreEqual("Communicator Custom States 1.0.0 " + CultureInfo.CurrentCulture.LCID, shown);
        }
    }
}
