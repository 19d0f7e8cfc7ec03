using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.eHdmiPhyTester;
using Xunit;

namespace eHdmiPhyTesterGui.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the tester, analyzer and answerer start fresh
    /// every time.
    /// </summary>
    public class ConnectionDialogTests
    {
        private readonly VFeHdmiTester m_Tester = new VFeHdmiTester();
        private readonly VFeHdmiAnalyzer m_Analyzer = new VFeHdmiAnalyzer();
        private readonly Answerer m_Answerer = new Answerer();

        public ConnectionDialogTests()
        {
            // The service is static, so every test sets its own answerer before it runs; no real
            // message box is ever shown.
            Services.UserInteraction = m_Answerer;
        }

        [Fact]
        public void StartOpensTheDialogOverTheMainWindow()
        {
            Form owner = null;
            var main = Run(dialog => owner = dialog.Owner);

            Assert.Same(main, owner);
        }

        [Fact]
        public void LoadShowsTheStoredSettings()
        {
            // These are set before Run because the dialog reads them when it loads.
            m_Tester.CmInstrumentConfig = CmInstrumentE.Dsga;
            m_Tester.InstrumentProperties.UseAudio = true;
            m_Tester.InstrumentProperties.DsgaAddress = "dsga";
            m_Tester.InstrumentProperties.AudioPulsarAddress = "pulsar";
            m_Analyzer.InstrumentProperties.UseDso = true;
            m_Analyzer.InstrumentProperties.DsoAddress = "dso";

            Run(dialog =>
            {
                Assert.Equal(CmInstrumentE.Dsga, Find<ComboBox>(dialog, "InstrumentSelectionBox").SelectedItem);
                Assert.True(Find<CheckBox>(dialog, "UseAudioCheckBox").Checked);
                // With Dsga chosen, the audio box shows DsgaAddress "dsga", not AudioPulsarAddress
                // "pulsar".
                Assert.Equal("dsga", Find<TextBox>(dialog, "AudioAddresstextBox").Text);
                Assert.True(Find<CheckBox>(dialog, "DsoCheckBox").Checked);
                Assert.Equal("dso", Find<TextBox>(dialog, "DsoTextBox").Text);
            });
        }

        [Fact]
        public void ChoosingDsgaMakesTheAddressBoxEditTheDsgaAddress()
        {
            var main = Run(dialog =>
            {
                var instruments = Find<ComboBox>(dialog, "InstrumentSelectionBox");
                Find<CheckBox>(dialog, "UseAudioCheckBox").Checked = true;
                // Changing the instrument updates UseDsga at once, before Connect is clicked.
                instruments.SelectedItem = CmInstrumentE.Dsga;
                Assert.True(m_Tester.InstrumentProperties.UseDsga);
                instruments.SelectedItem = CmInstrumentE.Pulsar81150A;
                Assert.False(m_Tester.InstrumentProperties.UseDsga);
                instruments.SelectedItem = CmInstrumentE.Dsga;
                Find<TextBox>(dialog, "AudioAddresstextBox").Text = "dsga";
                Find<Button>(dialog, "ConnectButton").PerformClick();
            });

            Assert.Equal("dsga", m_Tester.InstrumentProperties.DsgaAddress);
            // The typed text went only to the DSGA address, so the pulse generator address keeps
            // its default of "".
            Assert.Equal("", m_Tester.InstrumentProperties.AudioPulsarAddress);
            Assert.Equal(CmInstrumentE.Dsga, m_Tester.CmInstrumentConfig);
            Assert.Equal("eHdmiPhyTesterGui - HEAC, Dsga", main.Text);
        }

        [Fact]
        public void UseCheckBoxesEnableTheirAddressBoxes()
        {
            Run(dialog =>
            {
                // The audio box and the instrument list stay disabled until Use Audio is checked.
                Assert.False(Find<TextBox>(dialog, "AudioAddresstextBox").Enabled);
                Assert.False(Find<ComboBox>(dialog, "InstrumentSelectionBox").Enabled);
                Find<CheckBox>(dialog, "UseAudioCheckBox").Checked = true;
                Assert.True(Find<TextBox>(dialog, "AudioAddresstextBox").Enabled);
                Assert.True(Find<ComboBox>(dialog, "InstrumentSelectionBox").Enabled);

                Assert.False(Find<TextBox>(dialog, "DsoTextBox").Enabled);
                Find<CheckBox>(dialog, "DsoCheckBox").Checked = true;
                Assert.True(Find<TextBox>(dialog, "DsoTextBox").Enabled);

                // The differential generator is an eARC instrument: HEAC hides it.
                Assert.False(Find<GroupBox>(dialog, "EthernetGroupBox").Visible);
            });
        }

        [Fact]
        public void ConnectStoresTheChoicesAndConnects()
        {
            var result = DialogResult.None;
            var main = Run(dialog =>
            {
                Find<CheckBox>(dialog, "UseAudioCheckBox").Checked = true;
                Find<TextBox>(dialog, "AudioAddresstextBox").Text = "pulsar";
                Find<CheckBox>(dialog, "DsoCheckBox").Checked = true;
                Find<TextBox>(dialog, "DsoTextBox").Text = "dso";
                Find<Button>(dialog, "ConnectButton").PerformClick();
                result = dialog.DialogResult;
            });

            Assert.Equal(DialogResult.Yes, result);
            Assert.Empty(m_Answerer.Messages);
            Assert.True(m_Tester.InstrumentProperties.UseAudio);
            Assert.Equal("pulsar", m_Tester.InstrumentProperties.AudioPulsarAddress);
            Assert.True(m_Analyzer.InstrumentProperties.UseDso);
            Assert.Equal("dso", m_Analyzer.InstrumentProperties.DsoAddress);
            Assert.False(main.DemoMode);
            Assert.Equal("eHdmiPhyTesterGui - HEAC, Pulsar81150A", main.Text);
        }

        [Fact]
        public void FailedConnectShowsTheErrorAndKeepsTheDialogOpen()
        {
            Run(dialog =>
            {
                var connect = Find<Button>(dialog, "ConnectButton");
                // With DSO on and no address, connecting throws, and the dialog should report the
                // error.
                Find<CheckBox>(dialog, "DsoCheckBox").Checked = true;
                connect.PerformClick();

                Assert.StartsWith("Could not connect to instruments! ", Assert.Single(m_Answerer.Messages));
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                // After a failure the button must show its own text again and be usable.
                Assert.Equal("Connect", connect.Text);
                Assert.True(connect.Enabled);
            });
        }

        [Fact]
        public void DemoModeAnsweredYesMarksAllGeneratorsUsed()
        {
            m_Answerer.Answer = UserInteraction.ResultE.Yes;

            // Connect with no instrument checked leads to exactly one message, answered here.
            var main = Run(dialog => Find<Button>(dialog, "ConnectButton").PerformClick());

            Assert.Single(m_Answerer.Messages);
            Assert.True(main.DemoMode);
            Assert.True(m_Tester.InstrumentProperties.UseAudio);
            Assert.True(m_Tester.InstrumentProperties.UseEarcDifferentialPulsar);
            Assert.True(m_Tester.InstrumentProperties.UseDsga);
            Assert.Equal("eHdmiPhyTesterGui - HEAC, Pulsar81150A - Demo Mode", main.Text);
        }

        [Fact]
        public void DemoModeAnsweredNoStillClosesTheDialog()
        {
            // A No answer must still close the dialog with Yes, only without demo mode.
            m_Answerer.Answer = UserInteraction.ResultE.No;

            var main = Run(dialog => Find<Button>(dialog, "ConnectButton").PerformClick());

            Assert.Single(m_Answerer.Messages);
            Assert.False(main.DemoMode);
            Assert.False(m_Tester.InstrumentProperties.UseAudio);
            Assert.Equal("eHdmiPhyTesterGui - HEAC, Pulsar81150A", main.Text);
        }

        [Fact]
        public void EarcStaysOffBehindTheLicence()
        {
            Run(dialog =>
            {
                // The licence check in use never grants a feature, so only HEAC and the two
                // instruments without Pulsar81160A are listed.
                Assert.Equal(new object[] { SystemConfigE.HEAC },
                    Find<ComboBox>(dialog, "ApplicationSelectionBox").Items.Cast<object>());
                Assert.Equal(new object[] { CmInstrumentE.Pulsar81150A, CmInstrumentE.Dsga },
                    Find<ComboBox>(dialog, "InstrumentSelectionBox").Items.Cast<object>());
                Assert.False(Find<CheckBox>(dialog, "EarcTxCheckBox").Visible);
                Assert.False(dialog.EarcTxCheckBoxBool);
            });
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            // Single throws if the name is missing or appears twice, so a renamed control fails
            // the test.
            return (T) dialog.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Starts the main window as the program does, runs the act on the connection dialog it opens,
        /// closes the dialog if the act left it open, then closes the main window.
        /// </summary>
        private MainWindow Run(Action<ConnectionDialog> act)
        {
            MainWindow main = null;
            Exception failure = null;
            // WinForms needs an STA thread with its own message loop, and xUnit's threads are not
            // guaranteed to be STA.
            var thread = new Thread(() =>
            {
                main = new MainWindow(m_Tester, m_Analyzer);
                var acted = false;
                // This timer ticks on the UI thread, including while ShowDialog runs its modal
                // loop, so it can reach the open dialog.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // Only a visible dialog counts, so the act never runs before the dialog is
                    // actually shown.
                    var dialog = Application.OpenForms.OfType<ConnectionDialog>().FirstOrDefault(d => d.Visible);
                    if (!acted && dialog != null)
                    {
                        acted = true;
                        try
                        {
                            act(dialog);
                        }
                        catch (Exception ex)
                        {
                            // An exception that escaped the Tick handler would not reach the test
                            // thread, so it is kept and rethrown after Join.
                            failure = ex;
                        }

                        // If the act left no result, closing the dialog ends ShowDialog with a
                        // non-Yes answer, and the main window then closes itself.
                        if (dialog.DialogResult == DialogResult.None)
                        {
                            dialog.Close();
                        }
                    }
                    else if (acted && dialog == null)
                    {
                        // Reached only when the dialog closed with Yes and the main window stayed
                        // open.
                        timer.Stop();
                        main.Close();
                    }
                };
                timer.Start();
                Application.Run(main);
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A dialog that never closes fails the test after 60 seconds instead of hanging the
            // run.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "The main window did not close.");
            if (failure != null)
            {
                // ExceptionDispatchInfo keeps the original stack trace of the failure.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }

            return main;
        }

        private class Answerer : UserInteraction
        {
            /// <summary>
            /// Ok is not Yes, so by default any yes/no question is taken as declined.
            /// </summary>
            public ResultE Answer { get; set; } = ResultE.Ok;
            public List<string> Messages { get; } = new List<string>();

            public override ResultE ShowMessage(string text, string caption, OptionsE options, IconE icon,
                DefaultOptionE defaultOption = DefaultOptionE.Button1)
            {
                Messages.Add(text);
                return Answer;
            }
        }
    }
}
