/*
 * Shows a fixed-size help window whose read-only rich text box is filled with one of three
 * built-in RTF documents when the form loads. The caller creates the dialog, may set ShowFAQ, and
 * then shows it; the Load handler reads ShowFAQ and then GlobalState.enableTriggerConfigMenu to
 * pick the text. The first choice is a question-and-answer FAQ. The other two are step-by-step
 * instructions that differ only in whether a trigger configuration section is appended. The OK
 * button's handler simply closes the form.
 */
using System;
using System.Windows.Forms;

namespace PCElderixUpdater
{
    public partial class ElderixFAQDialog : Form
    {
        /// <summary>
        /// Picks between the FAQ text (true, the default) and the instruction text (false). It is
        /// read only once, in the Load handler, so it must be set after construction and before the
        /// form is first shown. Changing it after the form has loaded does not change the displayed
        /// text.
        /// </summary>
        public Boolean ShowFAQ = true;

        /// <summary>
        /// Only the designer setup runs here, so the text box stays empty until the Load event
        /// fires. Setting ShowFAQ between construction and showing is therefore enough to decide
        /// the content.
        /// </summary>
        public ElderixFAQDialog()
        {
            // Creates buttonClose and richTextBox1 and wires their Click and Load handlers.
            // Nothing may touch richTextBox1 before this call, because the field is still null
            // until then.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the OK button's Click event, which is subscribed in InitializeComponent.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing is the button's only effect. This handler assigns no DialogResult and does
            // no cleanup of its own; disposal is left to the designer's Dispose override.
            this.Close();
        }

        /// <summary>
        /// Runs once when the form is about to be shown and chooses the help text. ShowFAQ takes
        /// precedence: when it is true, the GlobalState flag is never consulted. For example,
        /// ShowFAQ = false with enableTriggerConfigMenu = true selects the middle branch, while
        /// ShowFAQ = false with the flag false falls through to the last branch.
        /// </summary>
        private void ElderixFAQDialog_Load(object sender, EventArgs e)
        {
            // The check is made against the field's current value at load time, not at
            // construction, so a caller's assignment made just before ShowDialog is honoured.
            if (this.ShowFAQ == true)
            {
                // Assigns RTF markup through the Rtf property rather than Text, so bold runs,
                // sizes and colour are rendered instead of shown as raw codes. The verbatim @
                // string keeps each backslash literal, and each doubled quote becomes one quote
                // character. The colour table defines white as colour 1, which \cf1 selects so the
                // text stays readable on the box's black background. \fs32 and \fs22 are RTF
                // half-point sizes, giving 16 pt headings and 11 pt body text. ReadOnly on the box
                // blocks user edits but not this programmatic assignment.
                this.richTextBox1.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fnil\fcharset0 Calibri;}}
{\colortbl ;\red255\green255\blue255;}
{\*\generator Riched20 6.3.9600}\viewkind4\uc1 
\pard\sa200\sl276\slmult1\cf1\b\f0\fs32\lang9 Frequently Asked Questions\b0   \par
\b\fs22 Q.\b0  I don't have an internet connection. Can I still use this application?\par
\b A.\b0  An internet connection is required to download the latest firmware updates from Elderix. However, once the updates have been downloaded, an internet connection is not required to install those updates. Please be sure to periodically allow the application to get the latest updates so your interface is kept up to date.\par
\b Q.\b0  How do I update my Elderix product using the 4-pin USB-CAB?\par
\b A.\b0  When using the 4-pin USB-CAB, first plug the USB end into your PC. \b Do not\b0  connect the 4-pin end to your Elderix product yet. From the main menu, select ""Update Firmware,"" and then click the ""Update Firmware"" button in the window that opens. At this time, plug the 4-pin end of the USB-CAB into your Elderix product.\par
\b Q.\b0  How do I update my Elderix product using the Micro-USB cable?\par
\b A.\b0  When using the Micro-USB cable, first plug the USB-A end into your PC. Then connect the USB-Micro-B end to your Elderix product. From the main menu, select ""Update Firmware,"" and then click the ""Update Firmware"" button in the window that opens.\par
\b Q.\b0  A dialog appeared asking me to choose a firmware option. What does this mean?\par
\b A.\b0  Some Elderix products can be loaded with different firmware to support different vehicle applications. Please consult the specific product documentation for more information on the available options.\par
\b Q\b0 . Can I force a firmware re-download to recover from a bad update or to restore default settings?\par
\b A.\b0  Yes. Simply ensure that the ""Force Update"" checkbox is checked before clicking the ""Update Firmware"" button. This will force the newest firmware update available to be downloaded to your Elderix product.\par
\b Q.\b0  My interface is not being recognized. Why?\par
\b A.\b0  Some Elderix products require external power in addition to the USB connection. This external power must be supplied through the genuine Elderix wiring harness. Other reasons that the interface may not be recognized include: the cable was connected at the wrong time and the interface is no longer in download mode; or there is an unsupported USB-serial device connected to the PC (please detach any conflicting devices before attempting to update firmware); or the connected product is not updatable.\par
\b Q.\b0  The application reported that an error was encountered while updating firmware. What does this mean?\par
\b A.\b0  Common causes of errors during update include: the Elderix product was disconnected during update; or there is an unsupported USB-serial device connected to the PC (please detatch any conflicting devices before attempting to update firmware); or the connected product is not updatable.\par
\b Q.\b0  How do I load test or custom firmware provided by technical support?\par
\b A.\b0  In certain cases, technical support may provide a custom or test firmware installation file to load into your Elderix product. These files are downloaded the same as normally, except instead of clicking the ""Update Firmware"" button on the Update Firmware screen, select Action -> Custom Download... A dialog will open asking for the location of the custom file. Select it and the update process will proceed as normal.\par
\b Q.\b0  How do I configure my Elderix ASWC-1?\par
\b A.\b0  To configure the ASWC-1, first plug the USB-A end of the Micro-USB cable into your PC. Then connect the USB-Micro-B end into your ASWC-1. From the main menu, select ""SWC Configuration."" Then, click the ""Read from ASWC"" button to read the current settings from the ASWC-1. Edit the settings as needed, then click the ""Write to ASWC"" button to write the configuration to the ASWC-1. \par
\par
}
";
            }
            else if (GlobalState.enableTriggerConfigMenu)
            {
            // Used only when the FAQ is not requested and GlobalState.enableTriggerConfigMenu is
            // true. The markup repeats the firmware update and SWC configuration sections word for
            // word and then appends a trigger configuration section. Any change to the shared
            // sections must therefore also be made in the last branch to keep the two in step. The
            // font and colour tables are the same as in the FAQ text, so all three documents look
            // alike.
            this.richTextBox1.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fnil\fcharset0 Calibri;}}
{\colortbl ;\red255\green255\blue255;}
{\*\generator Riched20 6.3.9600}\viewkind4\uc1 
\pard\sa200\sl276\slmult1\cf1\b\f0\fs32\lang9 Firmware Update Instructions\par
\fs22 1.\b0  Connect the Micro-USB or 4-pin download cable to your PC. If you are using the 4-pin download cable, do not connect the other end to the interface yet. If you are using the Micro-USB cable, connect the other end to the interface now.\par
\b 2. \b0 Click the ""Update Firmware"" button. This will begin the detection process.\par
\b 3. \b0 If you are using the 4-pin download cable, at this time connect the other end to the interface to be updated.\par
\b 4. \b0 If the interface is detected successfully, the download will begin. Do not disconnect the interface until the download is finished.\par
\b 5. \b0 You can cancel the detection process or the update process by clicking the appropriate button at any time. However, until the interface is fully updated it can not be used.\par
\b Additional Options\par
\b0 Some interfaces will present additional options before the download begins. Refer to the interface's specific documentation for more information on the specific options.\par
\b Force Update\par
\b0 To force downloading when the updater detects that the interface is already up to date, check the ""Force Update"" option before clicking ""Update Firmware.""\par
\b Custom Update\par
\b0 In certain cases, tech support may provide a specific file to download to your interface. Use the ""Custom Update"" option instead of the ""Update Firmware"" button in this case.\par
\b External Power\par
\b0 Some boards may require external power through the wiring harness in order to be updated.\par
\par
\b\fs32 SWC Configuration Instructions\par
\fs22 1. \b0 Connect the ASWC to the computer with the Micro-USB cable before continuing.\par
\b 2. \b0 Click the ""Read from ASWC"" button to read the current settings from the attached ASWC. Click the ""Write to ASWC"" button to write the customized settings to the attached ASWC.\par
\b 3. \b0 SWC Settings are available in the other tabs\par
\b Force Radio\par
\b0 This tab allows overriding the automatically detected radio type.\par
\b Map Buttons\par
\b0 This tab allows different vehicle buttons to be remapped to different functions. The actions selected will occur when the corresponding button is pressed and released.\par
\b Dual Assign\par
\b0 This tab allows different vehicle buttons to be remapped to different functions. The actions selected will occur when the corresponding button is pressed and held for a period of time. A value of ""Nothing"" causes nothing to happen when the key is held in this way.\par
\b Other Settings\par
\b0 This tab contains settings for SWC stalk and speed-dependent volume functions.\par
\par
\b\fs32 Trigger Configuration Instructions\par
\-\fs22 1. \b0 Connect the Trigger to the computer with the 4-pin download cable before continuing.\par
\b 2. \b0 Select the desired Trigger mode from the left-hand panel, then configure the mode-specific values in the right-hand panel as desired.\par
\b 3. \b0 Click the ""Program Trigger"" button to download the configuration to the Trigger module\par
\b\fs32\par
\b0\fs22\par
}
";
            }
            else
            {
            // Default instruction text for when ShowFAQ is false and the trigger flag is false. It
            // is identical to the previous branch up to the end of the SWC section but omits the
            // trigger configuration section, so the trigger steps are shown only when the flag
            // allows them. Both instruction branches end with an empty paragraph before the
            // closing brace, which leaves a blank line at the bottom of the scrolled text.
            this.richTextBox1.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fnil\fcharset0 Calibri;}}
{\colortbl ;\red255\green255\blue255;}
{\*\generator Riched20 6.3.9600}\viewkind4\uc1 
\pard\sa200\sl276\slmult1\cf1\b\f0\fs32\lang9 Firmware Update Instructions\par
\fs22 1.\b0  Connect the Micro-USB or 4-pin download cable to your PC. If you are using the 4-pin download cable, do not connect the other end to the interface yet. If you are using the Micro-USB cable, connect the other end to the interface now.\par
\b 2. \b0 Click the ""Update Firmware"" button. This will begin the detection process.\par
\b 3. \b0 If you are using the 4-pin download cable, at this time connect the other end to the interface to be updated.\par
\b 4. \b0 If the interface is detected successfully, the download will begin. Do not disconnect the interface until the download is finished.\par
\b 5. \b0 You can cancel the detection process or the update process by clicking the appropriate button at any time. However, until the interface is fully updated it can not be used.\par
\b Additional Options\par
\b0 Some interfaces will present additional options before the download begins. Refer to the interface's specific documentation for more information on the specific options.\par
\b Force Update\par
\b0 To force downloading when the updater detects that the interface is already up to date, check the ""Force Update"" option before clicking ""Update Firmware.""\par
\b Custom Update\par
\b0 In certain cases, tech support may provide a specific file to download to your interface. Use the ""Custom Update"" option instead of the ""Update Firmware"" button in this case.\par
\b External Power\par
\b0 Some boards may require external power through the wiring harness in order to be updated.\par
\par
\b\fs32 SWC Configuration Instructions\par
\fs22 1. \b0 Connect the ASWC to the computer with the Micro-USB cable before continuing.\par
\b 2. \b0 Click the ""Read from ASWC"" button to read the current settings from the attached ASWC. Click the ""Write to ASWC"" button to write the customized settings to the attached ASWC.\par
\b 3. \b0 SWC Settings are available in the other tabs\par
\b Force Radio\par
\b0 This tab allows overriding the automatically detected radio type.\par
\b Map Buttons\par
\b0 This tab allows different vehicle buttons to be remapped to different functions. The actions selected will occur when the corresponding button is pressed and released.\par
\b Dual Assign\par
\b0 This tab allows different vehicle buttons to be remapped to different functions. The actions selected will occur when the corresponding button is pressed and held for a period of time. A value of ""Nothing"" causes nothing to happen when the key is held in this way.\par
\b Other Settings\par
\b0 This tab contains settings for SWC stalk and speed-dependent volume functions.\par
\par
}
";
            }
        }
    }
}
