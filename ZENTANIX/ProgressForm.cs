/*
 * Runs one whole-radio read or write on a background thread once the dialog is shown, posting
 * progress and completion back to the UI thread with BeginInvoke. Closing is refused while the
 * transfer runs. At the end the dialog closes with OK whatever happened, so callers read
 * OperateResult and, after a read, StruRadio. Set StruRadio and the operation type before showing
 * the dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol.RW;

namespace ZENTANIX
{
    /// <summary>
    /// 读写电台的进度框：显示后在后台线程按块读或写整机数据，结束时（失败也一样）以 OK 关闭，结果见 OperateResult
    /// </summary>
    public class ProgressForm : Form
    {
        private ProgressBar m_Bar;
        private Label m_Label;
        /// <summary>
        /// With None, Run takes neither branch and finishes at once with a Fail result.
        /// </summary>
        private EnumOperRadio m_OpType = EnumOperRadio.None;
        private RWRsp m_Rsp = new RWRsp();
        private SRadio m_Radio;
        private volatile bool m_Running;

        public ProgressForm()
        {
            InitializeComponent();
            Shown += new EventHandler(ProgressForm_Shown);
            // Refuses every close, by the user or by code, until Run's completion clears
            // m_Running.
            FormClosing += (s, e) => e.Cancel = m_Running;
        }

        public SRadio StruRadio
        {
            get { return m_Radio; }
            set { m_Radio = value; }
        }

        public RWRsp OperateResult
        {
            get { return m_Rsp; }
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void SetOptype(EnumOperRadio op)
        {
            m_OpType = op;
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            m_Running = true;
            Thread th = new Thread(Run);
            th.IsBackground = true;
            th.Start();
        }

        private void Run()
        {
            RWRsp rsp = new RWRsp();
            if (m_OpType == EnumOperRadio.Read)
            {
                rsp = RadioRW.Read(ref m_Radio, ShowProgress);
            }
            else if (m_OpType == EnumOperRadio.Write)
            {
                rsp = RadioRW.Write(m_Radio, ShowProgress);
            }
            BeginInvoke((MethodInvoker)delegate
            {
                m_Rsp = rsp;
                // Cleared before DialogResult is set, so FormClosing does not cancel the close
                // that setting it triggers.
                m_Running = false;
                DialogResult = DialogResult.OK;
            });
        }

        private void ShowProgress(int done, int total)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                // Maximum is set before Value, so Value never exceeds it.
                m_Bar.Maximum = total;
                m_Bar.Value = done;
                // Integer percent: 512 of 2048 bytes shows 25%.
                m_Label.Text = string.Format("{0}%  ({1} / {2})", done * 100 / total, done, total);
            });
        }

        private void InitializeComponent()
        {
            m_Label = new Label();
            m_Bar = new ProgressBar();
            SuspendLayout();
            m_Label.Location = new System.Drawing.Point(12, 12);
            m_Label.Size = new System.Drawing.Size(336, 20);
            m_Bar.Location = new System.Drawing.Point(12, 38);
            m_Bar.Size = new System.Drawing.Size(336, 23);
            ClientSize = new System.Drawing.Size(360, 75);
            Controls.Add(m_Label);
            Controls.Add(m_Bar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ProgressForm";
            ResumeLayout(false);
        }
    }
}
