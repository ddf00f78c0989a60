/*
 * Base form that gives each derived form its own ErrorProvider for validation messages and a
 * protected flag.
 */
using System.Windows.Forms;

namespace ZENTANIX
{
    public partial class WfmBase : Form
    {
        protected bool m_isAssign;
        protected ErrorProvider UIError = new ErrorProvider();
        public WfmBase()
        {
        }
    }
}
