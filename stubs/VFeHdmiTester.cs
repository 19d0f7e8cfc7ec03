// Replacement for the tester and analyzer of TelbeRen.ValiFrame.eHdmiPhyTester, which are not
// available here. The instruments are devices: Connect() is a plain stand-in that checks each
// instrument in use has an address and reports it on standard output.
using System;

namespace TelbeRen.ValiFrame.eHdmiPhyTester
{
    public enum SystemConfigE
    {
        HEAC,
        Earc
    }

    public enum CmInstrumentE
    {
        Pulsar81150A,
        Dsga,
        Pulsar81160A
    }

    public class VFeHdmiTesterProperties
    {
        public bool UseAudio { get; set; }
        public bool UseDsga { get; set; }
        public bool UseEarcDifferentialPulsar { get; set; }
        public string AudioPulsarAddress { get; set; } = "";
        public string DsgaAddress { get; set; } = "";
        public string EarcDifferentialPulsarAddress { get; set; } = "";
    }

    public class VFeHdmiAnalyzerProperties
    {
        public bool UseDso { get; set; }
        public string DsoAddress { get; set; } = "";
    }

    public class VFeHdmiTester
    {
        public SystemConfigE SystemConfig { get; set; } = SystemConfigE.HEAC;
        public CmInstrumentE CmInstrumentConfig { get; set; } = CmInstrumentE.Pulsar81150A;
        public VFeHdmiTesterProperties InstrumentProperties { get; } = new VFeHdmiTesterProperties();

        public void Connect()
        {
            var properties = InstrumentProperties;
            if (properties.UseAudio && properties.UseDsga)
            {
                ConnectInstrument("DSGA", properties.DsgaAddress);
            }
            else if (properties.UseAudio)
            {
                ConnectInstrument("pulse generator", properties.AudioPulsarAddress);
            }

            if (properties.UseEarcDifferentialPulsar)
            {
                ConnectInstrument("differential eARC generator", properties.EarcDifferentialPulsarAddress);
            }
        }

        internal static void ConnectInstrument(string instrument, string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                throw new InvalidOperationException("No address is set for the " + instrument + ".");
            }

            Console.WriteLine("Connected the " + instrument + " at " + address);
        }
    }

    public class VFeHdmiAnalyzer
    {
        public VFeHdmiAnalyzerProperties InstrumentProperties { get; } = new VFeHdmiAnalyzerProperties();

        public void Connect()
        {
            if (InstrumentProperties.UseDso)
            {
                VFeHdmiTester.ConnectInstrument("DSO", InstrumentProperties.DsoAddress);
            }
        }
    }
}
