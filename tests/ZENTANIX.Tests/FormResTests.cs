using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZENTANIX.Tests
{
    // The .resx of the built forms besides EditorFormResTests' editors (messages, privacy, device info, print, tuning,
    // DTMF, contact, emergency, tones, keys, analog channel): each control is placed, shows its whole text, in the UI language.
    public class FormResTests
    {
        /// <summary>
        /// A form passes when its client area is larger than 250x60 and every declared control
        /// field is placed. Text controls must show text, with no CJK ideographs outside zh-CN, and
        /// must fit that text.
        /// </summary>
        internal static void AssertLaidOut(Form f, string lang)
        {
            Type t = f.GetType();
            Assert.True(f.ClientSize.Width > 250 && f.ClientSize.Height > 60, t.Name + " " + f.ClientSize);
            // DeclaredOnly leaves out base-form fields, and Form-typed fields are skipped.
            foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(x => typeof(Control).IsAssignableFrom(x.FieldType) && !typeof(Form).IsAssignableFrom(x.FieldType)))
            {
                Control c = (Control)fi.GetValue(f);
                string nm = t.Name + "." + c.Name;
                // A control at 0,0 that is not docked is taken as never placed; docked controls
                // sit at 0,0 by design.
                Assert.False(c.Location.IsEmpty && c.Dock == DockStyle.None, nm + " at 0,0");
                // lblContactType is written by the code, groupBox1 is a rule under the key table
                if ((c is Label || c is ButtonBase || c is GroupBox || c is TabPage) && nm != "WfmContact.lblContactType" && nm != "WfmBtnSet.groupBox1")
                {
                    Assert.True(c.Text.Length > 0, nm + " has no text");
                    // 0x4E00–0x9FFF is the CJK Unified Ideographs block, so any such character in
                    // en-US is untranslated text.
                    Assert.True(lang == "zh-CN" || !c.Text.Any(ch => ch >= 0x4e00 && ch <= 0x9fff), nm + ": " + c.Text);
                    // A label, check box or radio button may be at most 2 px narrower than its
                    // preferred size before its text counts as cut.
                    Assert.True(!(c is Label || c is CheckBox || c is RadioButton) || c.PreferredSize.Width <= c.Width + 2, nm + " cuts \"" + c.Text + "\"");
                }
            }
        }

        [Theory]
        [InlineData("zh-CN")]
        [InlineData("en-US")]
        public void FormsOpenLaidOutInTheLanguage(string lang)
        {
            Ui.Unhook(); // forms left open by other tests
            try
            {
                Ui.ChangeLanguage(lang);
                foreach (Type t in new[] { typeof(WfmDmrMsg), typeof(WfmDmrEncrypt), typeof(WfmChannelEncrypt), typeof(WfmBasInfo),
                    typeof(WfmRadioInfo), typeof(PrintRadio), typeof(TunePwr), typeof(WfmDTMFOne), typeof(WfmContact),
                    typeof(WfmUgrAlarm), typeof(WfmToneSet), typeof(WfmDTMFCodeSeq), typeof(WfmDtmfPttTemp), typeof(WfmBtnSet) })
                {
                    // The nonPublic flag lets forms whose constructor is not public be created
                    // too.
                    using (Form f = (Form)Activator.CreateInstance(t, true))
                    {
                        AssertLaidOut(f, lang);
                    }
                }
                // the analog editor keeps its Designer layout and is created at start: the switch re-texts it
                using (WfmAnalog a = new WfmAnalog())
                {
                    // The language is switched away and back so the re-text path runs on a form
                    // that already exists, not just its constructor.
                    Ui.ChangeLanguage(lang == "zh-CN" ? "en-US" : "zh-CN");
                    Ui.ChangeLanguage(lang);
                    AssertLaidOut(a, lang);
                    Assert.NotNull(a.Icon);
                }
            }
            finally { Ui.ChangeLanguage("zh-CN"); }
        }

        [Fact]
        public void PrintTakesItsLabelsFromTheForms()
        {
            Ui.ChangeLanguage("zh-CN");
            using (PrintRadio pr = new PrintRadio())
            {
                // GetPrintContent is private and is called by reflection. The labels are compared
                // in zh-CN, which is set above.
                string text = (string)typeof(PrintRadio).GetMethod("GetPrintContent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pr, null);
                foreach (string s in new[] { "基本信息", "序列号", "频段", "按键定义", "长按时间(秒)", "黄键", "一键呼叫",
                    "增强密钥", "加密类型", "预设短信", "DTMF序列码", "PTT加码" })
                {
                    Assert.Contains(s, text);
                }
            }
        }
    }
}
