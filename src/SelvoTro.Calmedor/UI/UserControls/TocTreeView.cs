/*
 * A tree view that shows an icon and text for each node, read from the node's "Icon" and "Text"
 * properties, with whole-row selection; its node controls are disposed along with it.
 */
using System;
using System.ComponentModel;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace SelvoTro.Calmedor.UI.UserControls
{
    internal class TocTreeView : TreeViewAdv
    {
        private readonly NodeIcon iconControl;
        private readonly NodeTextBox textBoxControl;

        public TocTreeView()
        {
            InitializeComponent();

            // InitializeComponent never assigns components, so the container is created here to
            // hold the node controls for Dispose.
            if (components == null)
                components = new Container();

            iconControl = new NodeIcon();
            iconControl.DataPropertyName = "Icon";
            NodeControls.Add(iconControl);
            components.Add(iconControl);

            textBoxControl = new NodeTextBox();
            textBoxControl.DataPropertyName = "Text";
            NodeControls.Add(textBoxControl);
            components.Add(textBoxControl);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Repaints the tree once focus leaves it.
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            SuspendLayout();
            FullRowSelect = true;
            ResumeLayout(false);
        }
    }
}
