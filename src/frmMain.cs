/*
 * Lets an administrator define up to four custom presence states, each an availability picked from
 * Online, Busy or Do Not Disturb plus a free activity text, and saves them as an XML file that a
 * per-user policy registry value points to. On load the form checks for the Administrator role and
 * disables editing without it. With the role, it reads the earlier registry values and parses the
 * existing XML back into the four slots. Apply writes the XML first, then the per-user
 * CustomStateURL and the machine-wide EnableAppearOffline and EnableSIPHighSecurityMode values,
 * and then offers to restart a running process named communicator. Reset removes only the per-user
 * URL value, and the slot number 1 to 4 is also the ID attribute in the XML.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Permissions;
using System.Diagnostics;
using System.Security;
using Microsoft.Win32;

namespace Communicator_Custom_States
{
    /// <summary>
    /// Each slot N is a combo box cmbStatesN for availability, a text box txtStatesN for the
    /// activity text, a status picture picStatusN and a delete picture picDeleteN. The handlers
    /// repeat the same code once per slot, so a change to one slot's logic has to be made in all
    /// four places, including the XML writer and reader.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblIntro;
        private System.Windows.Forms.GroupBox gpBoxAdminCheck;
        private System.Windows.Forms.PictureBox picAdminStatus;
        private System.Windows.Forms.Label lblAdminRights;
        private System.Windows.Forms.GroupBox gpBoxStates;
        private System.Windows.Forms.ComboBox cmbStates1;
        private System.Windows.Forms.ComboBox cmbStates2;
        private System.Windows.Forms.ComboBox cmbStates3;
        private System.Windows.Forms.ComboBox cmbStates4;
        private System.Windows.Forms.TextBox txtStates1;
        private System.Windows.Forms.TextBox txtStates4;
        private System.Windows.Forms.TextBox txtStates3;
        private System.Windows.Forms.TextBox txtStates2;
        private System.Windows.Forms.Label lblHeaderCustomState;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.TextBox txtXMLPath;
        private System.Windows.Forms.Label lblXMLFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkBoxAppearOffline;
        private System.Windows.Forms.PictureBox picStatus1;
        private System.Windows.Forms.PictureBox picStatus4;
        private System.Windows.Forms.PictureBox picStatus3;
        private System.Windows.Forms.PictureBox picStatus2;
        private System.Windows.Forms.Button btnDisable;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.LinkLabel llblAbout;
        private System.Windows.Forms.PictureBox picDelete1;
        private System.Windows.Forms.PictureBox picDelete4;
        private System.Windows.Forms.PictureBox picDelete3;
        private System.Windows.Forms.PictureBox picDelete2;
        private System.Windows.Forms.PictureBox picBrowse;
        private System.ComponentModel.IContainer components = null;

        // Define some local variables
        private static string strLCID = "1033";

        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        // Check for administrator rights
        private static bool IsAnAdministrator()
        {
            // Tests the token of the current process for the built-in Administrators role; Load
            // uses the result to decide whether any editing control is enabled at all.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        } // IsAnAdministrator

        // Convert strings from "Do Not Disturb" to "do-not-disturb"
        private static string StripSpaces(string strSpacedOutString)
        {
            // Every space becomes a hyphen and the whole string is lowercased, so the combo items
            // map as Online to online, Busy to busy and Do Not Disturb to do-not-disturb;
            // ConvertDND reverses these three.
            return strSpacedOutString.Replace(' ', '-').ToLower();
        }// StripSpaces (for saving to XML)

        // Convert strings from xml-friendly "do-not-disturb" to df-friendly "Do Not Disturb"
        private static string ConvertDND(string strStatus)
        {
            // Only do-not-disturb is matched exactly; any other value just gets its first
            // character uppercased, so busy becomes Busy and online becomes Online, while a value
            // like away would become Away, which no combo item matches. An empty string throws at
            // letters[0] and null throws on ToCharArray; inside ParseXML both land in its catch.
            if (strStatus == "do-not-disturb")
            {
                return "Do Not Disturb";
            }
            else
            {
                char[] letters = strStatus.ToCharArray();
                letters[0] = Char.ToUpper(letters[0]);
                return new string(letters);
            }
        }// ConvertDND (for loading from XML)

        // Set Status Light on Combobox Selection 
        private void SetStatusLight()
        {
            // Create status lights for Combobox1
            if (!(cmbStates1.SelectedItem == null))
            {
                // All four slots are re-evaluated whenever any combo box changes. A slot whose
                // SelectedItem is null is skipped, so its picture keeps whatever image it had; the
                // delete handlers therefore clear their picture themselves.
                if (cmbStates1.SelectedItem.ToString() == "Online")
                    picStatus1.Image = Communicator_Custom_States.Properties.Resources.Available;
                else if (cmbStates1.SelectedItem.ToString() == "Busy")
                    picStatus1.Image = Communicator_Custom_States.Properties.Resources.Busy;
                else if (cmbStates1.SelectedItem.ToString() == "Do Not Disturb")
                    picStatus1.Image = Communicator_Custom_States.Properties.Resources.DND;
                else
                    picStatus1.Image = null;
            }// StatusLight1

            // Create status lights for Combobox2
            if (!(cmbStates2.SelectedItem == null))
            {
                if (cmbStates2.SelectedItem.ToString() == "Online")
                    picStatus2.Image = Communicator_Custom_States.Properties.Resources.Available;
                else if (cmbStates2.SelectedItem.ToString() == "Busy")
                    picStatus2.Image = Communicator_Custom_States.Properties.Resources.Busy;
                else if (cmbStates2.SelectedItem.ToString() == "Do Not Disturb")
                    picStatus2.Image = Communicator_Custom_States.Properties.Resources.DND;
                else
                    picStatus2.Image = null;
            }// StatusLight2

            // Create status lights for Combobox3
            if (!(cmbStates3.SelectedItem == null))
            {
                if (cmbStates3.SelectedItem.ToString() == "Online")
                    picStatus3.Image = Communicator_Custom_States.Properties.Resources.Available;
                else if (cmbStates3.SelectedItem.ToString() == "Busy")
                    picStatus3.Image = Communicator_Custom_States.Properties.Resources.Busy;
                else if (cmbStates3.SelectedItem.ToString() == "Do Not Disturb")
                    picStatus3.Image = Communicator_Custom_States.Properties.Resources.DND;
                else
                    picStatus3.Image = null;
            }// StatusLight3

            // Create status lights for ComboBox4
            if (!(cmbStates4.SelectedItem == null))
            {
                if (cmbStates4.SelectedItem.ToString() == "Online")
                    picStatus4.Image = Communicator_Custom_States.Properties.Resources.Available;
                else if (cmbStates4.SelectedItem.ToString() == "Busy")
                    picStatus4.Image = Communicator_Custom_States.Properties.Resources.Busy;
                else if (cmbStates4.SelectedItem.ToString() == "Do Not Disturb")
                    picStatus4.Image = Communicator_Custom_States.Properties.Resources.DND;
                else
                    picStatus4.Image = null;
            }// StatusLight4

        }// SetStatusLight

        // Restart Communicator
        private void RestartCommunicator()
        {
            // Communicator may be running, check if it is
            Process[] commProcess = Process.GetProcessesByName("communicator");
            // GetProcessesByName matches on the process name without extension; if several
            // instances run, only the first one in the array is restarted below.
            if (commProcess.Length > 0)
            {
                System.Windows.Forms.DialogResult msgResult = System.Windows.Forms.MessageBox.Show("All settings saved successfully!" +
                    System.Environment.NewLine + System.Environment.NewLine + "Would you like to restart Communicator for the changes to take effect?" +
                    System.Environment.NewLine + "Note: All open conversations will be closed on clicking 'Yes'.", "Success",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
                if (msgResult == DialogResult.Yes)
                {
                    Process commProc = commProcess[0];
                    // The executable path is read before closing, since MainModule can no longer
                    // be read once the process has exited, and it is needed to start the same
                    // program again.
                    string FilePath = commProc.MainModule.FileName;
                    // CloseMainWindow asks the program to close normally; if it hasn't exited
                    // within 1000 milliseconds it is killed outright before the saved path is
                    // started again.
                    commProc.CloseMainWindow();
                    if (!commProc.WaitForExit(1000))
                    {
                        commProc.Kill();
                    }

                    Process.Start(FilePath);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("All settings saved successfully!", "Success", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }// If Communicator is running

        } // RestartCommunicator

        // Create directory
        private static void CreateDirectory(DirectoryInfo directory)
        {
            // Recurses up the Parent chain to the nearest existing ancestor and creates
            // directories on the way back down. For C:\A\B\C where only C:\ exists, the calls go
            // C, B, A, and then A, B and C are created in that order. If even the drive root is
            // missing, Parent becomes null and the call throws, which btnSave_Click's catch turns
            // into the invalid-path message.
            if (!directory.Parent.Exists)
            {
                CreateDirectory(directory.Parent);
            }
            directory.Create();
        }// CreateDirectory

        // Parse XML
        private void ParseXML(string strXMLFile)
        {
            // Points at the text box that receives the next Text node. It starts as a Control that
            // is never added to the form, so text appearing before any element with an ID
            // attribute goes there instead of into a slot.
            Control ctrlTextType = new Control();
            XmlTextReader reader = null;
            try
            {
                // instantiate XmlTextReader and open file
                reader = new XmlTextReader(strXMLFile);
                // With no resolver the reader fetches nothing outside the file itself, such as an
                // external DTD or entity.
                reader.XmlResolver = null;

                // process each node in turn
                while (reader.Read())
                {
                    // Only element starts and text nodes are handled. Indentation between tags is
                    // reported as whitespace node types, not Text, so the indented layout Apply
                    // writes does not overwrite the text boxes.
                    switch (reader.NodeType)
                    {
                        // process element tags
                        case XmlNodeType.Element:
                            // if attributes exist, retrieve
                            if (reader.HasAttributes)
                            {
                                // check all retrieved attributes
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    // GetAttribute(1) below reads by position from the owning
                                    // element, so availability must be the second attribute, as
                                    // Apply writes it. For customState ID="2" availability="busy",
                                    // slot 2 gets Busy and becomes the target for the following
                                    // activity text; the activity element carries LCID, not ID, so
                                    // it leaves the target unchanged. Any ID other than 1, 2 or 3,
                                    // such as 7, falls to slot 4, and an element with only one
                                    // attribute makes GetAttribute(1) throw into the catch.
                                    if (reader.Name == "ID")
                                    {
                                        if (reader.Value == "1")
                                        {
                                            // Setting SelectedItem raises SelectedIndexChanged, so
                                            // each loaded slot also moves focus and refreshes the
                                            // status lights.
                                            cmbStates1.SelectedItem = ConvertDND(reader.GetAttribute(1));
                                            ctrlTextType = txtStates1;
                                        }
                                        else if (reader.Value == "2")
                                        {
                                            cmbStates2.SelectedItem = ConvertDND(reader.GetAttribute(1));
                                            ctrlTextType = txtStates2;
                                        }
                                        else if (reader.Value == "3")
                                        {
                                            cmbStates3.SelectedItem = ConvertDND(reader.GetAttribute(1));
                                            ctrlTextType = txtStates3;
                                        }
                                        else
                                        {
                                            cmbStates4.SelectedItem = ConvertDND(reader.GetAttribute(1));
                                            ctrlTextType = txtStates4;
                                        }
                                    }// If AttrName == "ID"
                                 
                                }// For Checking all attributes
                            }// If HasAttribute

                            break;

                        // process tag text
                        case XmlNodeType.Text:
                            // The reader has already turned entities back into characters, so text
                            // that Apply escaped, such as &amp;, returns here as &.
                            ctrlTextType.Text = reader.Value;
                            break;

                    }// Check Node type
                }// While Reading XML
            }// Try
            catch(Exception ex)
            {
                // Parsing stops at the first error; slots filled before it keep their values and
                // later ones stay empty.
                System.Windows.Forms.MessageBox.Show("Error in parsing XML file:" + System.Environment.NewLine + ex.Message +
                    System.Environment.NewLine + System.Environment.NewLine + "Add/edit your custom states and click on 'Apply' to rewrite the XML file and fix this error.",
                    "XML Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }// Exception Error
            finally
            {
                // close and clean up reader and stream, also when the file is malformed, so that
                // Apply can rewrite it
                if (reader != null)
                    reader.Close();
            }
        
        }// ParseXML

        #region " Form Event Handlers "

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // The culture's LCID is stored in the shared static field and written into every
            // activity element by btnSave_Click; the initializer value applies only until Load
            // runs.
            strLCID = System.Globalization.CultureInfo.CurrentCulture.LCID.ToString();

            // Set Default font
            foreach(Control aControl in this.Controls)
            {
                // Only the form's direct children are set; controls inside the two group boxes
                // take the font from their group box through ambient inheritance unless their own
                // Font is set.
                aControl.Font = SystemFonts.MessageBoxFont;
            }

            // Check if Admin Rights are available, load previous settings if available
            if (IsAnAdministrator())
            {
                picAdminStatus.Image = Communicator_Custom_States.Properties.Resources.tick;
                lblAdminRights.Text = "You have administrator privileges.";

                // Check Previously Saved Settings from Registry
                string strRegSubKey = @"SOFTWARE\Policies\Microsoft\Communicator";

                // Get value of HKLM\Software\Policies\Microsoft\Communicator\EnableAppearOffline
                RegistryKey regHKLM = Registry.LocalMachine;
                // OpenSubKey returns null when the key is missing and GetValue returns null when
                // the value is missing. Either way the ToString call throws, the empty catch
                // swallows it, and the check box keeps its designer default of unchecked.
                RegistryKey regReadSubKey = regHKLM.OpenSubKey(strRegSubKey, false);
                try
                {
                    if (regReadSubKey.GetValue("EnableAppearOffline").ToString() == "1")
                        chkBoxAppearOffline.Checked = true;
                }// Read Registry for Preferences
                catch
                {
                    // Do nothing - Previous preferences not available
                }
                // Closed only when it was opened; a null key has nothing to release.
                if (regReadSubKey != null)
                    regReadSubKey.Close();

                // Get Value of HKCU\Software\Policies\Microsoft\Communicator\CustomStateURL
                strRegSubKey = @"Software\Policies\Microsoft\Communicator";
                RegistryKey regHKCU = Registry.CurrentUser;
                try
                {
                    // A null key from OpenSubKey is allowed by using, but GetValue on it throws,
                    // as does ToString on a missing value; both send control to the catch.
                    using (RegistryKey regReadSubKey2 = regHKCU.OpenSubKey(strRegSubKey, false))
                        txtXMLPath.Text = regReadSubKey2.GetValue("CustomStateURL").ToString();
                    
                }// Try
                catch
                {
                    // With no readable stored URL, the box gets a default file under the roaming
                    // application data folder, and Reset is disabled because there is no value to
                    // remove.
                    txtXMLPath.Text = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                        @"Microsoft\Communicator\CustomPresence.xml");
                    btnDisable.Enabled = false;
                }// Get default XML path if previous setting is not available

                // Get value of CustomStateURL in Registry
                if (txtXMLPath.Text.StartsWith("file:"))
                    txtXMLPath.Text = txtXMLPath.Text.Remove(0, 8).Replace(@"/", "\\");
            
                // Check is XML file exist?
                // Parse XML if file exist
                FileInfo fiFile = new FileInfo(txtXMLPath.Text);
                if (fiFile.Exists)
                {
                    // Parse XML
                    ParseXML(fiFile.FullName);
                }// XML file exist

            }
            else
            {
                // Show admin rights cross
                picAdminStatus.Image = Communicator_Custom_States.Properties.Resources.cross;
                lblAdminRights.Text = "You do not have admin rights. This tool won't work!";

                // Disable Buttons
                gpBoxStates.Enabled = false;
                // Only Exit and the About link stay usable for a user without the role.
                btnSave.Enabled = false;
                btnDisable.Enabled = false;
                chkBoxAppearOffline.Enabled = false;
            }// Check for admin rights

        }// frmMain_Load

        /// <summary>
        /// Moves the caret to the slot's text box so the activity can be typed right after
        /// choosing. This also runs when ParseXML sets a selection and when a delete handler sets
        /// the index to -1.
        /// </summary>
        private void cmbStates1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtStates1.Focus();
            SetStatusLight();
        }// ComboBox 1 Selected Index Changed

        /// <summary>
        /// Same behaviour for slot 2; the four handlers differ only in which text box gets focus.
        /// </summary>
        private void cmbStates2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtStates2.Focus();
            SetStatusLight();
        }// ComboBox 2 Selected Index Changed

        private void cmbStates3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtStates3.Focus();
            SetStatusLight();
        }// ComboBox 3 Selected Index Changed

        private void cmbStates4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtStates4.Focus();
            SetStatusLight();
        }// ComboBox 4 Selected Index Changed

        /// <summary>
        /// Overwrites the whole file each time from the current controls, so states removed in the
        /// form vanish from the file. Encoding.UTF8 makes the writer emit a byte order mark before
        /// the declaration.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Save custom states to XML
            // Missing folders and an empty file are created first. A bad path aborts here, before
            // anything is written to the registry. File.Exists is false for an empty or invalid path.
            if (!File.Exists(txtXMLPath.Text))
            {
                try
                {
                    // For a bare file name such as states.xml the directory name is an empty
                    // string and new DirectoryInfo throws, so a name without a folder is rejected
                    // here.
                    string strDirectoryPath = Path.GetDirectoryName(txtXMLPath.Text);
                    // Create all directories needed to create our file
                    DirectoryInfo diXML = new DirectoryInfo(strDirectoryPath);
                    // When the folder already exists, Create has no effect, so an existing
                    // directory passes through unchanged.
                    CreateDirectory(diXML);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Invalid XML file path and/or name! Ensure path and filename are valid and click on 'Apply' again.",
                        "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // Returning here leaves both the file and the registry unchanged.
                    return;
                }// Try-Catch 

                // Create new XML file
                File.Create(txtXMLPath.Text).Close();
            }// If XML file path or file not found?

            // Write XML File
            using (StreamWriter sWriter = new StreamWriter(txtXMLPath.Text, false, Encoding.UTF8))
            {
                // Write UTF-8 encoded XML declaration
                sWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

                // Write custom states data
                sWriter.WriteLine("<customStates>");

                // A slot is written only when an availability is selected; activity text in a slot
                // with no selection is dropped. The ID is fixed to the slot number, so clearing
                // slot 2 leaves IDs 1 and 3 in the file, which ParseXML maps back to the same
                // slots.
                if (cmbStates1.SelectedIndex > -1)
                {
                    sWriter.WriteLine("  <customState");
                    sWriter.WriteLine("    ID=\"1\"");
                    // ID must stay before availability because ParseXML reads availability as the
                    // second attribute by position. The value needs no escaping since it can only
                    // be one of the three fixed combo items passed through StripSpaces.
                    sWriter.WriteLine("    availability=\"" + StripSpaces(cmbStates1.SelectedItem.ToString()) + "\">");
                    sWriter.WriteLine("    <activity");
                    // SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities,
                    // so text like R&D <later> stays well-formed; the LCID comes from the field
                    // set in Load.
                    sWriter.WriteLine("      LCID=\"" + strLCID + "\">" + SecurityElement.Escape(txtStates1.Text) + "</activity>");
                    sWriter.WriteLine("  </customState>");
                }// Add Custom State - 1

                // Slot 2 follows the same layout as slot 1 with ID 2.
                if (cmbStates2.SelectedIndex > -1)
                {
                    sWriter.WriteLine("  <customState");
                    sWriter.WriteLine("    ID=\"2\"");
                    sWriter.WriteLine("    availability=\"" + StripSpaces(cmbStates2.SelectedItem.ToString()) + "\">");
                    sWriter.WriteLine("    <activity");
                    sWriter.WriteLine("      LCID=\"" + strLCID + "\">" + SecurityElement.Escape(txtStates2.Text) + "</activity>");
                    sWriter.WriteLine("  </customState>");
                }// Add Custom State - 2

                // Slot 3 follows the same layout with ID 3.
                if (cmbStates3.SelectedIndex > -1)
                {
                    sWriter.WriteLine("  <customState");
                    sWriter.WriteLine("    ID=\"3\"");
                    sWriter.WriteLine("    availability=\"" + StripSpaces(cmbStates3.SelectedItem.ToString()) + "\">");
                    sWriter.WriteLine("    <activity");
                    sWriter.WriteLine("      LCID=\"" + strLCID + "\">" + SecurityElement.Escape(txtStates3.Text) + "</activity>");
                    sWriter.WriteLine("  </customState>");
                }// Add Custom State - 3

                // Slot 4 follows the same layout with ID 4.
                if (cmbStates4.SelectedIndex > -1)
                {
                    sWriter.WriteLine("  <customState");
                    sWriter.WriteLine("    ID=\"4\"");
                    sWriter.WriteLine("    availability=\"" + StripSpaces(cmbStates4.SelectedItem.ToString()) + "\">");
                    sWriter.WriteLine("    <activity");
                    sWriter.WriteLine("      LCID=\"" + strLCID + "\">" + SecurityElement.Escape(txtStates4.Text) + "</activity>");
                    sWriter.WriteLine("  </customState>");
                }// Add Custom State - 4

                // Write rather than WriteLine, so the file ends right after the closing tag.
                // Disposing the writer at the end of the using block flushes it before the
                // registry is pointed at the file.
                sWriter.Write("</customStates>");
            }// Write Output

            // Write Settings to Registry
            // CustomStateURL
            string strRegSubKey = @"Software\Policies\Microsoft\Communicator";
            string strValue = "file:///" + txtXMLPath.Text.Replace(@"\", "/");
            
            RegistryKey regHKCU = Registry.CurrentUser;
            // CreateSubKey opens the key or creates it with any missing parents; this one lives
            // under the current user's hive and so applies only to the signed-in user.
            RegistryKey regHKCUSubKeyOutput = regHKCU.CreateSubKey(strRegSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            regHKCUSubKeyOutput.SetValue("CustomStateURL", strValue, RegistryValueKind.String);
            regHKCUSubKeyOutput.Flush();
            regHKCUSubKeyOutput.Close();


            // EnableAppearOffline, EnableSIPHighSecurityMode
            strRegSubKey = @"SOFTWARE\Policies\Microsoft\Communicator";
            RegistryKey regHKLM = Registry.LocalMachine;
            // The machine-wide policy key applies to every user of the computer; opening it for
            // writing under HKEY_LOCAL_MACHINE normally needs the administrator rights checked in
            // Load.
            RegistryKey regHKLMSubKeyOutput = regHKLM.CreateSubKey(strRegSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (chkBoxAppearOffline.Checked)
            {
                // Stored as a DWORD 1 or 0, the same value Load compares against "1" through
                // ToString to set the check box.
                regHKLMSubKeyOutput.SetValue("EnableAppearOffline", 1, RegistryValueKind.DWord);
            }
            else
            {
                regHKLMSubKeyOutput.SetValue("EnableAppearOffline", 0, RegistryValueKind.DWord);
            }// Regsitry: Write status of 'Appear Offline'
            // Written as 0 on every Apply; no control on the form changes it.
            regHKLMSubKeyOutput.SetValue("EnableSIPHighSecurityMode", 0, RegistryValueKind.DWord);

            // Flush and close Registry
            regHKLMSubKeyOutput.Flush();
            regHKLMSubKeyOutput.Close();
            regHKLM.Close();

            // Enable reset button
            btnDisable.Enabled = true;

            // Restart Communicator
            // Check if Communicator is running
            RestartCommunicator();

        }// btnSave_Click

        /// <summary>
        /// Removes only the per-user CustomStateURL value; the XML file, the machine-wide values
        /// and the form's contents are left as they are. DeleteValue with false does not throw when
        /// the value is already gone, but OpenSubKey returns null if the key itself is missing.
        /// Load disables this button when the URL can't be read, and Apply enables it only after
        /// creating the key.
        /// </summary>
        private void btnDisable_Click(object sender, System.EventArgs e)
        {
            DialogResult Confirm = System.Windows.Forms.MessageBox.Show("Are you sure you want to remove all custom states from Communicator?" +
                System.Environment.NewLine + "Note: They can be added again at any point in the future.", "Confirm Reset",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (Confirm == DialogResult.Yes)
            {
                // Remove CustomStateURL from Registry
                string strRegSubKey = @"Software\Policies\Microsoft\Communicator";

                RegistryKey regHKCU = Registry.CurrentUser;
                RegistryKey regHKCUSubKey = regHKCU.OpenSubKey(strRegSubKey, true);
                regHKCUSubKey.DeleteValue("CustomStateURL", false);
                regHKCUSubKey.Close();
                regHKCU.Close();
                System.Windows.Forms.MessageBox.Show("All custom states removed. Restart Communicator for changes to take effect.", "Success",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }// Confirm to proceed

        }// btnDisable_Click

        /// <summary>
        /// Closes and disposes the form, then Environment.Exit ends the process immediately with
        /// exit code 1.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
            Dispose();
            System.Environment.Exit(1);
        }

        private void llblAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Show the about form
            frmAbout aboutForm = new frmAbout();
            // ShowDialog blocks this form until the about form is closed.
            aboutForm.ShowDialog();
        }// llblAbout_LinkClicked

        /// <summary>
        /// Setting the index to -1 raises SelectedIndexChanged, but SetStatusLight skips a slot
        /// with no selected item, so the picture has to be cleared here. The next Apply omits this
        /// slot from the XML.
        /// </summary>
        private void picDelete1_Click(object sender, System.EventArgs e)
        {
            // Clear Combobox 1 and text field 1
            cmbStates1.SelectedIndex = -1;
            txtStates1.Clear();
            picStatus1.Image = null;
        }

        /// <summary>
        /// Clears slot 2 the same way as slot 1.
        /// </summary>
        private void picDelete2_Click(object sender, System.EventArgs e)
        {
            // Clear Combobox 2 and text field 2
            cmbStates2.SelectedIndex = -1;
            txtStates2.Clear();
            picStatus2.Image = null;
        }

        /// <summary>
        /// Clears slot 3 the same way as slot 1.
        /// </summary>
        private void picDelete3_Click(object sender, System.EventArgs e)
        {
            // Clear Combobox 3 and text field 3
            cmbStates3.SelectedIndex = -1;
            txtStates3.Clear();
            picStatus3.Image = null;
        }

        /// <summary>
        /// Clears slot 4 the same way as slot 1.
        /// </summary>
        private void picDelete4_Click(object sender, System.EventArgs e)
        {
            // Clear Combobox 4 and text field 4
            cmbStates4.SelectedIndex = -1;
            txtStates4.Clear();
            picStatus4.Image = null;
        }

        /// <summary>
        /// Only the text box changes; nothing is written until Apply. The dialog proposes
        /// CustomStates.xml in the same roaming folder Load uses for its default, while Load's
        /// default name there is CustomPresence.xml.
        /// </summary>
        private void picBrowse_Click(object sender, System.EventArgs e)
        {
            // Browse for Save As XML Path
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                txtXMLPath.Text = saveFileDialog.FileName;
        }// Browse for XML file path (Save As)

        #endregion

        #region " Designer Generated Code "

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in the designer's usual pattern: layout is suspended and picture boxes
        /// are put in initialization mode while properties are set, then resumed. Each availability
        /// combo is a DropDownList holding exactly Online, Busy and Do Not Disturb, the only
        /// strings StripSpaces, ConvertDND and SetStatusLight handle, and the activity boxes accept
        /// at most 96 characters. AcceptButton makes Enter trigger Apply, and the event wiring here
        /// connects every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblIntro = new System.Windows.Forms.Label();
            this.gpBoxAdminCheck = new System.Windows.Forms.GroupBox();
            this.lblAdminRights = new System.Windows.Forms.Label();
            this.picAdminStatus = new System.Windows.Forms.PictureBox();
            this.gpBoxStates = new System.Windows.Forms.GroupBox();
            this.picBrowse = new System.Windows.Forms.PictureBox();
            this.picDelete4 = new System.Windows.Forms.PictureBox();
            this.picDelete3 = new System.Windows.Forms.PictureBox();
            this.picDelete2 = new System.Windows.Forms.PictureBox();
            this.picDelete1 = new System.Windows.Forms.PictureBox();
            this.picStatus4 = new System.Windows.Forms.PictureBox();
            this.picStatus3 = new System.Windows.Forms.PictureBox();
            this.picStatus2 = new System.Windows.Forms.PictureBox();
            this.picStatus1 = new System.Windows.Forms.PictureBox();
            this.txtXMLPath = new System.Windows.Forms.TextBox();
            this.lblXMLFile = new System.Windows.Forms.Label();
            this.lblHeaderCustomState = new System.Windows.Forms.Label();
            this.lblHeaderStatus = new System.Windows.Forms.Label();
            this.txtStates4 = new System.Windows.Forms.TextBox();
            this.txtStates3 = new System.Windows.Forms.TextBox();
            this.txtStates2 = new System.Windows.Forms.TextBox();
            this.txtStates1 = new System.Windows.Forms.TextBox();
            this.cmbStates4 = new System.Windows.Forms.ComboBox();
            this.cmbStates3 = new System.Windows.Forms.ComboBox();
            this.cmbStates2 = new System.Windows.Forms.ComboBox();
            this.cmbStates1 = new System.Windows.Forms.ComboBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkBoxAppearOffline = new System.Windows.Forms.CheckBox();
            this.btnDisable = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.llblAbout = new System.Windows.Forms.LinkLabel();
            this.gpBoxAdminCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdminStatus)).BeginInit();
            this.gpBoxStates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new System.Drawing.Point(55, 9);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(308, 71);
            this.lblIntro.TabIndex = 0;
            this.lblIntro.Text = resources.GetString("lblIntro.Text");
            // 
            // gpBoxAdminCheck
            // 
            this.gpBoxAdminCheck.Controls.Add(this.lblAdminRights);
            this.gpBoxAdminCheck.Controls.Add(this.picAdminStatus);
            this.gpBoxAdminCheck.Location = new System.Drawing.Point(15, 90);
            this.gpBoxAdminCheck.Name = "gpBoxAdminCheck";
            this.gpBoxAdminCheck.Size = new System.Drawing.Size(348, 61);
            this.gpBoxAdminCheck.TabIndex = 1;
            this.gpBoxAdminCheck.TabStop = false;
            this.gpBoxAdminCheck.Text = " Admin Rights Check ";
            // 
            // lblAdminRights
            // 
            this.lblAdminRights.AutoSize = true;
            this.lblAdminRights.Location = new System.Drawing.Point(37, 30);
            this.lblAdminRights.Name = "lblAdminRights";
            this.lblAdminRights.Size = new System.Drawing.Size(0, 13);
            this.lblAdminRights.TabIndex = 1;
            // 
            // picAdminStatus
            // 
            this.picAdminStatus.Location = new System.Drawing.Point(15, 28);
            this.picAdminStatus.Name = "picAdminStatus";
            this.picAdminStatus.Size = new System.Drawing.Size(16, 16);
            this.picAdminStatus.TabIndex = 0;
            this.picAdminStatus.TabStop = false;
            // 
            // gpBoxStates
            // 
            this.gpBoxStates.Controls.Add(this.picBrowse);
            this.gpBoxStates.Controls.Add(this.picDelete4);
            this.gpBoxStates.Controls.Add(this.picDelete3);
            this.gpBoxStates.Controls.Add(this.picDelete2);
            this.gpBoxStates.Controls.Add(this.picDelete1);
            this.gpBoxStates.Controls.Add(this.picStatus4);
            this.gpBoxStates.Controls.Add(this.picStatus3);
            this.gpBoxStates.Controls.Add(this.picStatus2);
            this.gpBoxStates.Controls.Add(this.picStatus1);
            this.gpBoxStates.Controls.Add(this.txtXMLPath);
            this.gpBoxStates.Controls.Add(this.lblXMLFile);
            this.gpBoxStates.Controls.Add(this.lblHeaderCustomState);
            this.gpBoxStates.Controls.Add(this.lblHeaderStatus);
            this.gpBoxStates.Controls.Add(this.txtStates4);
            this.gpBoxStates.Controls.Add(this.txtStates3);
            this.gpBoxStates.Controls.Add(this.txtStates2);
            this.gpBoxStates.Controls.Add(this.txtStates1);
            this.gpBoxStates.Controls.Add(this.cmbStates4);
            this.gpBoxStates.Controls.Add(this.cmbStates3);
            this.gpBoxStates.Controls.Add(this.cmbStates2);
            this.gpBoxStates.Controls.Add(this.cmbStates1);
            this.gpBoxStates.Location = new System.Drawing.Point(15, 161);
            this.gpBoxStates.Name = "gpBoxStates";
            this.gpBoxStates.Size = new System.Drawing.Size(348, 225);
            this.gpBoxStates.TabIndex = 2;
            this.gpBoxStates.TabStop = false;
            this.gpBoxStates.Text = " Custom Presence States ";
            // 
            // picBrowse
            // 
            this.picBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBrowse.Image = Communicator_Custom_States.Properties.Resources.open;
            this.picBrowse.Location = new System.Drawing.Point(322, 49);
            this.picBrowse.Name = "picBrowse";
            this.picBrowse.Size = new System.Drawing.Size(16, 16);
            this.picBrowse.TabIndex = 12;
            this.picBrowse.TabStop = false;
            this.picBrowse.Click += new System.EventHandler(this.picBrowse_Click);
            // 
            // picDelete4
            // 
            this.picDelete4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete4.Image = Communicator_Custom_States.Properties.Resources.delete;
            this.picDelete4.Location = new System.Drawing.Point(322, 190);
            this.picDelete4.Name = "picDelete4";
            this.picDelete4.Size = new System.Drawing.Size(16, 16);
            this.picDelete4.TabIndex = 11;
            this.picDelete4.TabStop = false;
            this.picDelete4.Click += new System.EventHandler(this.picDelete4_Click);
            // 
            // picDelete3
            // 
            this.picDelete3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete3.Image = Communicator_Custom_States.Properties.Resources.delete;
            this.picDelete3.Location = new System.Drawing.Point(322, 163);
            this.picDelete3.Name = "picDelete3";
            this.picDelete3.Size = new System.Drawing.Size(16, 16);
            this.picDelete3.TabIndex = 11;
            this.picDelete3.TabStop = false;
            this.picDelete3.Click += new System.EventHandler(this.picDelete3_Click);
            // 
            // picDelete2
            // 
            this.picDelete2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete2.Image = Communicator_Custom_States.Properties.Resources.delete;
            this.picDelete2.Location = new System.Drawing.Point(322, 136);
            this.picDelete2.Name = "picDelete2";
            this.picDelete2.Size = new System.Drawing.Size(16, 16);
            this.picDelete2.TabIndex = 11;
            this.picDelete2.TabStop = false;
            this.picDelete2.Click += new System.EventHandler(this.picDelete2_Click);
            // 
            // picDelete1
            // 
            this.picDelete1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete1.Image = Communicator_Custom_States.Properties.Resources.delete;
            this.picDelete1.Location = new System.Drawing.Point(322, 109);
            this.picDelete1.Name = "picDelete1";
            this.picDelete1.Size = new System.Drawing.Size(16, 16);
            this.picDelete1.TabIndex = 11;
            this.picDelete1.TabStop = false;
            this.picDelete1.Click += new System.EventHandler(this.picDelete1_Click);
            // 
            // picStatus4
            // 
            this.picStatus4.Location = new System.Drawing.Point(121, 190);
            this.picStatus4.Name = "picStatus4";
            this.picStatus4.Size = new System.Drawing.Size(16, 16);
            this.picStatus4.TabIndex = 10;
            this.picStatus4.TabStop = false;
            // 
            // picStatus3
            // 
            this.picStatus3.Location = new System.Drawing.Point(121, 163);
            this.picStatus3.Name = "picStatus3";
            this.picStatus3.Size = new System.Drawing.Size(16, 16);
            this.picStatus3.TabIndex = 10;
            this.picStatus3.TabStop = false;
            // 
            // picStatus2
            // 
            this.picStatus2.Location = new System.Drawing.Point(121, 136);
            this.picStatus2.Name = "picStatus2";
            this.picStatus2.Size = new System.Drawing.Size(16, 16);
            this.picStatus2.TabIndex = 10;
            this.picStatus2.TabStop = false;
            // 
            // picStatus1
            // 
            this.picStatus1.Location = new System.Drawing.Point(121, 109);
            this.picStatus1.Name = "picStatus1";
            this.picStatus1.Size = new System.Drawing.Size(16, 16);
            this.picStatus1.TabIndex = 10;
            this.picStatus1.TabStop = false;
            // 
            // txtXMLPath
            // 
            this.txtXMLPath.Location = new System.Drawing.Point(16, 47);
            this.txtXMLPath.Name = "txtXMLPath";
            this.txtXMLPath.Size = new System.Drawing.Size(304, 20);
            this.txtXMLPath.TabIndex = 0;
            // 
            // lblXMLFile
            // 
            this.lblXMLFile.AutoSize = true;
            this.lblXMLFile.Location = new System.Drawing.Point(12, 31);
            this.lblXMLFile.Name = "lblXMLFile";
            this.lblXMLFile.Size = new System.Drawing.Size(48, 13);
            this.lblXMLFile.TabIndex = 9;
            this.lblXMLFile.Text = "XML File";
            // 
            // lblHeaderCustomState
            // 
            this.lblHeaderCustomState.AutoSize = true;
            this.lblHeaderCustomState.Location = new System.Drawing.Point(138, 87);
            this.lblHeaderCustomState.Name = "lblHeaderCustomState";
            this.lblHeaderCustomState.Size = new System.Drawing.Size(144, 13);
            this.lblHeaderCustomState.TabIndex = 8;
            this.lblHeaderCustomState.Text = "Your Presence State (Status)";
            // 
            // lblHeaderStatus
            // 
            this.lblHeaderStatus.AutoSize = true;
            this.lblHeaderStatus.Location = new System.Drawing.Point(12, 87);
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            this.lblHeaderStatus.Size = new System.Drawing.Size(56, 13);
            this.lblHeaderStatus.TabIndex = 8;
            this.lblHeaderStatus.Text = "Availability";
            // 
            // txtStates4
            // 
            this.txtStates4.Location = new System.Drawing.Point(141, 188);
            this.txtStates4.MaxLength = 96;
            this.txtStates4.Name = "txtStates4";
            this.txtStates4.Size = new System.Drawing.Size(179, 20);
            this.txtStates4.TabIndex = 9;
            // 
            // txtStates3
            // 
            this.txtStates3.Location = new System.Drawing.Point(141, 161);
            this.txtStates3.MaxLength = 96;
            this.txtStates3.Name = "txtStates3";
            this.txtStates3.Size = new System.Drawing.Size(179, 20);
            this.txtStates3.TabIndex = 7;
            // 
            // txtStates2
            // 
            this.txtStates2.Location = new System.Drawing.Point(141, 134);
            this.txtStates2.MaxLength = 96;
            this.txtStates2.Name = "txtStates2";
            this.txtStates2.Size = new System.Drawing.Size(179, 20);
            this.txtStates2.TabIndex = 5;
            // 
            // txtStates1
            // 
            this.txtStates1.Location = new System.Drawing.Point(141, 107);
            this.txtStates1.MaxLength = 96;
            this.txtStates1.Name = "txtStates1";
            this.txtStates1.Size = new System.Drawing.Size(179, 20);
            this.txtStates1.TabIndex = 3;
            // 
            // cmbStates4
            // 
            this.cmbStates4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates4.FormattingEnabled = true;
            this.cmbStates4.Items.AddRange(new object[] {
            "Online",
            "Busy",
            "Do Not Disturb"});
            this.cmbStates4.Location = new System.Drawing.Point(15, 188);
            this.cmbStates4.MaxDropDownItems = 3;
            this.cmbStates4.Name = "cmbStates4";
            this.cmbStates4.Size = new System.Drawing.Size(103, 21);
            this.cmbStates4.TabIndex = 8;
            this.cmbStates4.SelectedIndexChanged += new System.EventHandler(this.cmbStates4_SelectedIndexChanged);
            // 
            // cmbStates3
            // 
            this.cmbStates3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates3.FormattingEnabled = true;
            this.cmbStates3.Items.AddRange(new object[] {
            "Online",
            "Busy",
            "Do Not Disturb"});
            this.cmbStates3.Location = new System.Drawing.Point(15, 161);
            this.cmbStates3.MaxDropDownItems = 3;
            this.cmbStates3.Name = "cmbStates3";
            this.cmbStates3.Size = new System.Drawing.Size(103, 21);
            this.cmbStates3.TabIndex = 6;
            this.cmbStates3.SelectedIndexChanged += new System.EventHandler(this.cmbStates3_SelectedIndexChanged);
            // 
            // cmbStates2
            // 
            this.cmbStates2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates2.FormattingEnabled = true;
            this.cmbStates2.Items.AddRange(new object[] {
            "Online",
            "Busy",
            "Do Not Disturb"});
            this.cmbStates2.Location = new System.Drawing.Point(15, 134);
            this.cmbStates2.MaxDropDownItems = 3;
            this.cmbStates2.Name = "cmbStates2";
            this.cmbStates2.Size = new System.Drawing.Size(103, 21);
            this.cmbStates2.TabIndex = 4;
            this.cmbStates2.SelectedIndexChanged += new System.EventHandler(this.cmbStates2_SelectedIndexChanged);
            // 
            // cmbStates1
            // 
            this.cmbStates1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates1.FormattingEnabled = true;
            this.cmbStates1.Items.AddRange(new object[] {
            "Online",
            "Busy",
            "Do Not Disturb"});
            this.cmbStates1.Location = new System.Drawing.Point(15, 107);
            this.cmbStates1.MaxDropDownItems = 3;
            this.cmbStates1.Name = "cmbStates1";
            this.cmbStates1.Size = new System.Drawing.Size(103, 21);
            this.cmbStates1.TabIndex = 2;
            this.cmbStates1.SelectedIndexChanged += new System.EventHandler(this.cmbStates1_SelectedIndexChanged);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.FileName = "CustomStates.xml";
            this.saveFileDialog.Filter = "XML File (*.xml)|*.xml";
            this.saveFileDialog.InitialDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Microsoft\Communicator");
            this.saveFileDialog.Title = "Save Custom States to XML File";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(189, 399);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(54, 27);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Apply";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkBoxAppearOffline
            // 
            this.chkBoxAppearOffline.AutoSize = true;
            this.chkBoxAppearOffline.Location = new System.Drawing.Point(15, 405);
            this.chkBoxAppearOffline.Name = "chkBoxAppearOffline";
            this.chkBoxAppearOffline.Size = new System.Drawing.Size(133, 17);
            this.chkBoxAppearOffline.TabIndex = 10;
            this.chkBoxAppearOffline.Text = "&Enable \'Appear Offline\'";
            this.chkBoxAppearOffline.UseVisualStyleBackColor = true;
            // 
            // btnDisable
            // 
            this.btnDisable.Location = new System.Drawing.Point(249, 399);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(54, 27);
            this.btnDisable.TabIndex = 12;
            this.btnDisable.Text = "Re&set";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(309, 399);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(54, 27);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // picLogo
            // 
            this.picLogo.Image = Communicator_Custom_States.Properties.Resources.logo;
            this.picLogo.Location = new System.Drawing.Point(15, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(32, 32);
            this.picLogo.TabIndex = 14;
            this.picLogo.TabStop = false;
            // 
            // llblAbout
            // 
            this.llblAbout.AutoSize = true;
            this.llblAbout.Location = new System.Drawing.Point(13, 48);
            this.llblAbout.Name = "llblAbout";
            this.llblAbout.Size = new System.Drawing.Size(35, 13);
            this.llblAbout.TabIndex = 15;
            this.llblAbout.TabStop = true;
            this.llblAbout.Text = "About";
            this.llblAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAbout_LinkClicked);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 441);
            this.Controls.Add(this.llblAbout);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDisable);
            this.Controls.Add(this.chkBoxAppearOffline);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gpBoxStates);
            this.Controls.Add(this.gpBoxAdminCheck);
            this.Controls.Add(this.lblIntro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communicator Custom States";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gpBoxAdminCheck.ResumeLayout(false);
            this.gpBoxAdminCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdminStatus)).EndInit();
            this.gpBoxStates.ResumeLayout(false);
            this.gpBoxStates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
