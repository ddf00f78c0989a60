// Stand-in for the System.Windows.Forms.Components library (not available): input restrictions for text boxes and up-downs.
namespace System.Windows.Forms.Components
{
    public static class CtrlHandlers
    {
        /// <summary>
        /// 只允许输入数字（退格等控制键照常）
        /// </summary>
        public static void SetDigitControl(this Control c)
        {
            c.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        public static void SetDigitControl(params Control[] cs)
        {
            foreach (Control c in cs)
            {
                c.SetDigitControl();
            }
        }

        public static void SetNumericMaxMinum(NumericUpDown n, decimal max, decimal min)
        {
            n.Maximum = max;
            n.Minimum = min;
        }

        /// <summary>
        /// 鼠标滚轮不改数值（滚动窗体时不误改参数）
        /// </summary>
        public static void SetNumericStable(params NumericUpDown[] ns)
        {
            foreach (NumericUpDown n in ns)
            {
                n.MouseWheel += (s, e) =>
                {
                    HandledMouseEventArgs he = e as HandledMouseEventArgs;
                    if (he != null)
                    {
                        he.Handled = true;
                    }
                };
            }
        }
    }
}
