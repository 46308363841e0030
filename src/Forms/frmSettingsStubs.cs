using System;
using System.Windows.Forms;
using Plclike.Libs;

namespace Plclike
{
    public class frmTransferConfig : Form
    {
        public frmTransferConfig(int iMode, clsDataAccess cDB, clsMstData cMst) { throw new NotImplementedException("settings"); }
        public string LinkHostUnitNo { get; set; }
        public string LinkComment { get; set; }
        public bool LinkConnect { get; set; }
        public clsMstData GetMstValue { get { throw new NotImplementedException("settings"); } }
    }
    public class frmTitleInfo : Form
    {
        public frmTitleInfo(int iMode, clsDataAccess cDB, clsMstData cMst) { throw new NotImplementedException("settings"); }
        public clsMstData GetMstValue { get { throw new NotImplementedException("settings"); } }
    }
    public class frmAbout : Form
    {
        public frmAbout() { throw new NotImplementedException("settings"); }
    }
    public class frmLicense : Form
    {
        public frmLicense(int iMode) { throw new NotImplementedException("settings"); }
        public int LicenseFlag { get { throw new NotImplementedException("settings"); } }
    }
}
