// SKELETON (lead): each class is replaced by its helper.
using System.Windows.Forms;
namespace NORVOLOR.Extender.Testharness
{
    public class PeriodicTableVisualSettings : Form { }
    public class BCDialogVisualSettings : Form { }
    public class DetailDialogVisualSettings : Form { }
    public class Calibrate : Form { }
    public class EdMapAcquisition : Form { }
}
