using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZENTANIX.Tests
{
    // The .resx of the 001 forms: each designer control is placed (not left at 0,0) and shows its text in the UI language.
    public class FormResTests_001
    {
        [Theory]
        [InlineData("zh-CN")]
        [InlineData("en-US")]
        public void FormsOpenLaidOutInTheLanguage(string lang)
        {
            Ui.Unhook(); // forms left open by other tests, and the data beside the test host
            try
            {
                Ui.ChangeLanguage(lang);
                foreach (Type t in new[] { typeof(WfmDigit), typeof(WfmZoneSummary), typeof(WfmGroupList), typeof(WfmScanList),
                    typeof(WfmTotalSet), typeof(WfmBaseSet), typeof(WfmMenuSet), typeof(WfmDMRSet) })
                {
                    Form f = (Form)Activator.CreateInstance(t);
                    Assert.True(f.ClientSize.Width > 300 && f.ClientSize.Height > 150, t.Name + " " + f.ClientSize);
                    foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => typeof(Control).IsAssignableFrom(x.FieldType)))
                    {
                        Control c = (Control)fi.GetValue(f);
                        Assert.False(c.Location.IsEmpty, t.Name + "." + c.Name + " at 0,0");
                        if (c is Label || c is ButtonBase || c is GroupBox)
                        {
                            Assert.True(c.Text.Length > 0, t.Name + "." + c.Name + " has no text");
                            Assert.True(lang == "zh-CN" || !c.Text.Any(ch => ch >= 0x4e00 && ch <= 0x9fff), t.Name + "." + c.Name + ": " + c.Text);
                        }
                    }
                }
            }
            finally { Ui.ChangeLanguage("zh-CN"); }
        }
    }
}
