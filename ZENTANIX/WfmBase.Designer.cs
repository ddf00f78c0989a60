namespace ZENTANIX
{
    partial class WfmBase
    {
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBase));
            this.SuspendLayout();
            // 
            // WfmBase
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WfmBase";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }
    }
}
