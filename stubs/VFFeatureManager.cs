// Stand-in for the licence manager of TelbeRen.ValiFrame.Base, which is not available here.
// It always refuses: no key, setting or date turns a feature on.
namespace TelbeRen.ValiFrame.Base
{
    public enum VFFeatureE
    {
        EarcEquipment,
        EarcAnalyzerEquipment,
        VecPackage
    }

    public class VFFeatureManager
    {
        public static VFFeatureManager Instance { get; } = new VFFeatureManager();

        public bool FeatureAvailable(VFFeatureE feature)
        {
            return false;
        }
    }
}
