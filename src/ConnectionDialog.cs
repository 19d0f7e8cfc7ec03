/*
 * Lets the user pick the application (HEAC or eARC), the generator and analyzer instruments and
 * their addresses, and then connects the tester and analyzer. Feature flags decide which
 * applications and instruments are offered. The constructor and the change handlers call
 * UpdateElementAccessibility, which derives every enabled, visible and checked state from the
 * application text, the feature flags and the check boxes. On Load, UpdateControls copies the
 * stored instrument properties into the controls. The Connect button either enters demo mode when
 * nothing is selected or runs Connect, which writes the controls back through UpdateTester before
 * connecting.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.eHdmiPhyTester;

namespace eHdmiPhyTesterGui
{
    public partial class ConnectionDialog : Form
    {
        /// <summary>
        /// Its InstrumentProperties are read on Load, written before connecting, and UseDsga is
        /// also written directly whenever the instrument selection changes.
        /// </summary>
        private VFeHdmiTester m_Tester;
        private VFeHdmiAnalyzer m_Analyzer;

        /// <summary>
        /// Requires both the eARC equipment and the VEC package features, and queries the feature
        /// manager again on every read.
        /// </summary>
        private bool EarcRxFeature => VFFeatureManager.Instance.FeatureAvailable(VFFeatureE.EarcEquipment)
                                      && VFFeatureManager.Instance.FeatureAvailable(
                                          VFFeatureE.VecPackage);

        /// <summary>
        /// Like EarcRxFeature, but needs the eARC analyzer equipment feature instead.
        /// </summary>
        private bool EarcTxFeature => VFFeatureManager.Instance.FeatureAvailable(VFFeatureE.EarcAnalyzerEquipment)
                                      && VFFeatureManager.Instance.FeatureAvailable(
                                          VFFeatureE.VecPackage);

        public ConnectionDialog(VFeHdmiTester tester, VFeHdmiAnalyzer analyzer)
        {
            // The fields are assigned before InitializeComponent because selecting items during
            // setup fires handlers that write to m_Tester.InstrumentProperties.
            m_Tester = tester;
            m_Analyzer = analyzer;

            InitializeComponent();

            // The lists must be filled before the configured items are selected below.
            InitializeAvailableSelections();

            ApplicationSelectionBox.SelectedItem = tester.SystemConfig;
            // Runs after the application selection, whose handler already forced an instrument
            // index, so the stored instrument replaces that default.
            InstrumentSelectionBox.SelectedItem = tester.CmInstrumentConfig;
            UpdateElementAccessibility();
            // Starts checked only when the analyzer option is offered and the receiver feature is
            // absent, so the analyzer is then the only eARC setup.
            EarcTxCheckBox.Checked = EarcTxCheckBox.Enabled && !EarcRxFeature;
        }

        /// <summary>
        /// Item order fixes the indexes used elsewhere: Pulsar81150A is 0, Dsga is 1, and
        /// Pulsar81160A, when present, is 2.
        /// </summary>
        private void InitializeAvailableSelections()
        {
            ApplicationSelectionBox.Items.Add(SystemConfigE.HEAC);
            InstrumentSelectionBox.Items.Add(CmInstrumentE.Pulsar81150A);
            InstrumentSelectionBox.Items.Add(CmInstrumentE.Dsga);

            if (EarcRxFeature || EarcTxFeature)
            {
                ApplicationSelectionBox.Items.Add(SystemConfigE.Earc);
                InstrumentSelectionBox.Items.Add(CmInstrumentE.Pulsar81160A);
            }

            // With no eARC feature, HEAC is the only application and is selected at once; this
            // fires the selection handler.
            if (EarcRxFeature == false && EarcTxFeature == false)
            {
                ApplicationSelectionBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps Pulsar81160A in the instrument list only while the application is eARC. For
        /// example, switching to HEAC removes it and leaves indexes 0 and 1; switching back appends
        /// it at index 2. Without eARC features it was never added, so nothing changes.
        /// </summary>
        private void UpdateAvailableSelections()
        {
            if (!EarcRxFeature && !EarcTxFeature)
            {
                return;
            }

            var containsPulsar = InstrumentSelectionBox.Items.Contains(CmInstrumentE.Pulsar81160A);
            // The comparisons use the combo box display text, so the literal must match how the
            // item is shown: its enum member name.
            if (ApplicationSelectionBox.Text == "Earc" && !containsPulsar)
            {
                InstrumentSelectionBox.Items.Add(CmInstrumentE.Pulsar81160A);
                return;
            }

            if (ApplicationSelectionBox.Text != "Earc" && containsPulsar)
            {
                InstrumentSelectionBox.Items.Remove(CmInstrumentE.Pulsar81160A);
            }
        }

        private void UpdateElementAccessibility()
        {
            // Shown only for eARC with the analyzer feature; a hidden box is also unchecked, so it
            // holds no state.
            EarcTxCheckBox.Enabled = EarcTxFeature && ApplicationSelectionBox.Text == "Earc";
            EarcTxCheckBox.Visible = EarcTxCheckBox.Enabled;

            if (!EarcTxCheckBox.Enabled)
            {
                EarcTxCheckBox.Checked = false;
            }

            // For HEAC the audio group takes the top slot and the name "Generator 1". That slot is
            // left free because the differential group is hidden for HEAC further down.
            if (EarcRxFeature || ApplicationSelectionBox.Text == "HEAC" || EarcTxCheckBox.Checked)
            {
                AudioGroupBox.Enabled = true;
                if (ApplicationSelectionBox.Text == "HEAC")
                {
                    AudioGroupBox.Location = new System.Drawing.Point(12, 89);
                    AudioGroupBox.Text = "Generator 1";
                }
                else
                {
                    AudioGroupBox.Location = new System.Drawing.Point(12, 192);
                    AudioGroupBox.Text = "Generator 2";
                }
            }
            else
            {
                // Unchecking also fires UseAudioCheckBox_CheckedChanged, which runs this method
                // again with the same inputs.
                AudioGroupBox.Enabled = false;
                UseAudioCheckBox.Checked = false;
            }

            // The instrument choice needs the audio generator checked; with only the analyzer
            // feature it is also blocked while the analyzer is checked outside HEAC.
            InstrumentSelectionBox.Enabled = UseAudioCheckBox.Checked && (EarcRxFeature || !EarcTxCheckBox.Checked ||
                                                                          (EarcTxFeature && ApplicationSelectionBox.Text
                                                                              == "HEAC"));
            DiffEarcGroupBox.Enabled = EarcRxFeature || (!EarcTxCheckBox.Checked && EarcTxFeature &&
                                                         ApplicationSelectionBox.Text == "HEAC") || !EarcTxFeature;

            // Index 2 is Pulsar81160A. The box can only be checked for eARC, where
            // UpdateAvailableSelections has already added that item.
            if (EarcTxCheckBox.Checked)
            {
                DiffEarcGroupBox.Enabled = false;
                InstrumentSelectionBox.SelectedIndex = 2;
                UseDiffEarcCheckBox.Checked = false;
            }

            // In eARC the instrument is fixed and the oscilloscope is not used; outside eARC the
            // differential generator is hidden and deselected.
            if (ApplicationSelectionBox.Text == "Earc")
            {
                // The differential generator keeps its selection while its group is enabled.
                UseDiffEarcCheckBox.Checked = UseDiffEarcCheckBox.Checked && DiffEarcGroupBox.Enabled;
                DiffEarcGroupBox.Visible = true;
                InstrumentSelectionBox.Enabled = false;
                DsoCheckBox.Checked = false;
            }
            else
            {
                DiffEarcGroupBox.Enabled = false;
                UseDiffEarcCheckBox.Checked = false;
                DiffEarcGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Check states are loaded only outside demo mode; addresses are always loaded. Owner must
        /// be a MainWindow, or the cast fails.
        /// </summary>
        private void UpdateControls()
        {
            if (((MainWindow) Owner).DemoMode == false)
            {
                UseDiffEarcCheckBox.Checked = m_Tester.InstrumentProperties.UseEarcDifferentialPulsar;
                UseAudioCheckBox.Checked = m_Tester.InstrumentProperties.UseAudio;
                DsoCheckBox.Checked = m_Analyzer.InstrumentProperties.UseDso;
            }

            DiffEarcAddressTextBox.Text = m_Tester.InstrumentProperties.EarcDifferentialPulsarAddress;
            // One text box serves both the DSGA and the audio pulsar. UseDsga, set by the
            // instrument selection, decides which stored address it shows.
            if (m_Tester.InstrumentProperties.UseDsga)
            {
                AudioAddresstextBox.Text = m_Tester.InstrumentProperties.DsgaAddress;
            }
            else
            {
                AudioAddresstextBox.Text = m_Tester.InstrumentProperties.AudioPulsarAddress;
            }

            DsoTextBox.Text = m_Analyzer.InstrumentProperties.DsoAddress;
        }

        /// <summary>
        /// Mirrors UpdateControls. The audio text goes to whichever address field UseDsga selects,
        /// so choosing Dsga writes DsgaAddress and leaves AudioPulsarAddress unchanged.
        /// </summary>
        private void UpdateTester()
        {
            m_Tester.InstrumentProperties.UseEarcDifferentialPulsar = UseDiffEarcCheckBox.Checked;
            m_Tester.InstrumentProperties.UseAudio = UseAudioCheckBox.Checked;
            m_Tester.InstrumentProperties.EarcDifferentialPulsarAddress = DiffEarcAddressTextBox.Text;
            if (m_Tester.InstrumentProperties.UseDsga)
            {
                m_Tester.InstrumentProperties.DsgaAddress = AudioAddresstextBox.Text;
            }
            else
            {
                m_Tester.InstrumentProperties.AudioPulsarAddress = AudioAddresstextBox.Text;
            }

            m_Analyzer.InstrumentProperties.UseDso = DsoCheckBox.Checked;
            m_Analyzer.InstrumentProperties.DsoAddress = DsoTextBox.Text;
        }

        private void UseDiffEarcCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DiffEarcAddressTextBox.Enabled = UseDiffEarcCheckBox.Checked;
        }

        /// <summary>
        /// The instrument combo's enabled state depends on this box, so accessibility is
        /// re-evaluated.
        /// </summary>
        private void UseAudioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AudioAddresstextBox.Enabled = UseAudioCheckBox.Checked;
            UpdateElementAccessibility();
        }

        /// <summary>
        /// Exposes the application combo's text, such as "Earc" or "HEAC", which the other methods
        /// compare against.
        /// </summary>
        public string ConnectionString
        {
            get => ApplicationSelectionBox.Text;
            set => ApplicationSelectionBox.Text = value;
        }

        public string CmInstrumentString
        {
            get => InstrumentSelectionBox.Text;
            set => InstrumentSelectionBox.Text = value;
        }

        public bool EarcTxCheckBoxBool
        {
            get => EarcTxCheckBox.Checked;
            set => EarcTxCheckBox.Checked = value;
        }

        /// <summary>
        /// Demo mode is cleared first, so only the no-instrument path can set it again.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainWindow) Owner).DemoMode = false;

                if (UseAudioCheckBox.Checked == false && UseDiffEarcCheckBox.Checked == false
                    && DsoCheckBox.Checked == false)
                {
                    // Either answer closes the dialog with Yes. In demo mode all generators are
                    // marked as used and DSGA is chosen, without connecting.
                    if (UserInteraction.ResultE.Yes == Services.UserInteraction.ShowMessage(
                            "You have selected no instrument. Do you like to run the software in demo mode?",
                            "Demo Mode", UserInteraction.OptionsE.YesNo, UserInteraction.IconE.Question,
                            UserInteraction.DefaultOptionE.Button2))
                    {
                        ((MainWindow) Owner).DemoMode = true;
                        m_Tester.InstrumentProperties.UseAudio = true;
                        m_Tester.InstrumentProperties.UseEarcDifferentialPulsar = true;
                        m_Tester.InstrumentProperties.UseDsga = true;
                    }

                    DialogResult = DialogResult.Yes;
                }
                else
                {
                    // The button runs Connect; this catch only covers exceptions that reach this
                    // method.
                    ConnectButton.DoWork(Connect);
                }
            }
            catch (Exception ex)
            {
                Services.UserInteraction.ShowMessage("Could not connect to instruments! " + ex.Message, "Error",
                    UserInteraction.OptionsE.OkOnly, UserInteraction.IconE.Error);
            }
        }

        /// <summary>
        /// The tester connects before the analyzer, so a tester failure skips the analyzer. On any
        /// failure the dialog stays open and DialogResult is not set.
        /// </summary>
        private void Connect()
        {
            try
            {
                ConnectButton.SetRestoreTextAndState(true);
                UpdateTester();
                m_Tester.Connect();
                m_Analyzer.Connect();
                ConnectButton.SetRestoreTextAndState(false);
                DialogResult = DialogResult.Yes;
            }
            catch (FileNotFoundException ex)
            {
                Services.UserInteraction.ShowMessage(
                    "VISA Libraries not installed! You need to install the Agilent IO Libraries first to run this software! " +
                    ex.Message, "Error", UserInteraction.OptionsE.OkOnly, UserInteraction.IconE.Error);
            }
            catch (Exception ex)
            {
                Services.UserInteraction.ShowMessage("Could not connect to instruments! " + ex.Message,
                    "Error", UserInteraction.OptionsE.OkOnly, UserInteraction.IconE.Error);
            }
        }

        /// <summary>
        /// Marshals onto the UI thread with Invoke, because the form may only be closed on the
        /// thread that owns it.
        /// </summary>
        private void CloseDialog()
        {
            // If not in the same thread
            if (InvokeRequired)
            {
                // Invoke the same method again but in the main thread
                Invoke(new ThreadStart(CloseDialog));
                return;
            }

            Close();
        }

        /// <summary>
        /// Uses the same marshalling as CloseDialog, for Refresh.
        /// </summary>
        private void RefreshThreadSafe()
        {
            // If not in the same thread
            if (InvokeRequired)
            {
                // Invoke the same method again but in the main thread
                Invoke(new ThreadStart(RefreshThreadSafe));
                return;
            }

            Refresh();
        }

        private void ConnectionDialog_Load(object sender, EventArgs e)
        {
            // Done at Load, when the owner given to ShowDialog is available for the MainWindow
            // cast in UpdateControls.
            UpdateControls();
        }

        private void DsoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DsoTextBox.Enabled = DsoCheckBox.Checked;
        }

        private void AudioGroupBox_Enter(object sender, EventArgs e)
        {
        }

        private void ApplicationSelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must run before the index is set below, so that index 2 (Pulsar81160A) exists for
            // eARC.
            UpdateAvailableSelections();
            UpdateElementAccessibility();

            if (ApplicationSelectionBox.Text == "Earc")
            {
                UseDiffEarcCheckBox.Text = "Use Differential eARC (81160A)";
                UseAudioCheckBox.Text = "Use Common Mode eARC";
                DsoGroupBox.Enabled = false;
                DsoCheckBox.Checked = false;
                InstrumentSelectionBox.SelectedIndex = 2;
                InstrumentSelectionBox.Enabled = false;
            }
            else
            {
                InstrumentSelectionBox.Enabled = true;
                UseAudioCheckBox.Text = "Use Audio (81150A / 81160A)";
                DsoGroupBox.Enabled = true;
                // Outside eARC the instrument resets to Pulsar81150A.
                InstrumentSelectionBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes UseDsga to the tester immediately rather than at connect time, so UpdateControls
        /// and UpdateTester pick the matching address field.
        /// </summary>
        private void InstrumentSelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This matches the display text of CmInstrumentE.Dsga, which is its member name.
            if (InstrumentSelectionBox.Text == "Dsga")
            {
                m_Tester.InstrumentProperties.UseDsga = true;
            }
            else
            {
                m_Tester.InstrumentProperties.UseDsga = false;
            }
        }

        private void EarcTxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the analyzer forces instrument index 2, so the list is rebuilt before
            // accessibility is re-evaluated.
            UpdateAvailableSelections();
            UpdateElementAccessibility();
        }
    }
}
