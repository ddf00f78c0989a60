// Stand-in for the System.Windows.Forms.Components library (not available): the result pop-up of Glob.Print(msg, result).
using System.Drawing;

namespace System.Windows.Forms.Components
{
    public class InfoDailog : Form
    {
        private readonly Label m_Msg = new Label();

        public InfoDailog()
        {
            Text = "ZENTANIX";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(300, 110);

            m_Msg.SetBounds(10, 10, 280, 55);
            m_Msg.TextAlign = ContentAlignment.MiddleCenter;

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(112, 75, 75, 25);
            ok.Click += (s, e) => Close();

            Controls.Add(m_Msg);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public void SetMsg(string msg)
        {
            m_Msg.Text = msg;
        }

        public void SetMsgColor(bool success)
        {
            m_Msg.ForeColor = success ? Color.Green : Color.Red;
        }

        public static void Show(InfoDailog dlg)
        {
            dlg.Show();
        }
    }
}
