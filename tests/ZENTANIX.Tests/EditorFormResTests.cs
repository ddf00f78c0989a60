using System;
using System.Windows.Forms;
using Xunit;

namespace ZENTANIX.Tests
{
    // The .resx of the channel, list and settings editors: each designer control is placed (not left at 0,0)
    // and shows its text in the UI language.
    public class EditorFormResTests
    {
        [Theory]
        [InlineData("zh-CN")]
        [InlineData("en-US")]
        public void FormsOpenLaidOutInTheLanguage(string lang)
        {
            // Forms left open by other tests are dropped first.
            Ui.Unhook(); // forms left open by other tests
            try
            {
                Ui.ChangeLanguage(lang);
                foreach (Type t in new[] { typeof(WfmDigit), typeof(WfmZoneSummary), typeof(WfmGroupList), typeof(WfmScanList),
                    typeof(WfmTotalSet), typeof(WfmBaseSet), typeof(WfmMenuSet), typeof(WfmDMRSet) })
                {
                    // These editors are built through their public parameterless constructor.
                    using (Form f = (Form)Activator.CreateInstance(t))
                    {
                        // The editors must be larger than AssertLaidOut's 250x60: more than
                        // 300x150.
                        Assert.True(f.ClientSize.Width > 300 && f.ClientSize.Height > 150, t.Name + " " + f.ClientSize);
                        FormResTests.AssertLaidOut(f, lang);
                    }
                }
            }
            finally { Ui.ChangeLanguage("zh-CN"); }
        }
    }
}
