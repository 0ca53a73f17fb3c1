/*
 * Extends the tree's text node control to colour labels by node state, to allow editing only on
 * catalog and disk nodes, and to let subscribers veto a rename. Editing is gated through the
 * IsEditEnabledValueNeeded handler. When an edit is committed, DoApplyChanges raises LabelChanging
 * before writing the label and OnLabelChanged after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvoTro.Calmedor.CatalogTreeModel;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class AzzNodeTextBox : NodeTextBox
    {
        public event EventHandler<LabelChangingEventArgs> LabelChanging;
        protected virtual void OnLabelChanging(LabelChangingEventArgs e)
        {
            if (LabelChanging != null)
                LabelChanging(this, e);
        }

        public AzzNodeTextBox()
        {
            DrawText += CustomNodeTextBox_DrawText;
            IsEditEnabledValueNeeded += this.AzzNodeTextBox_IsEditEnabledValueNeeded;
        }

        /// <summary>
        /// Nodes whose Tag is not an AzzNode are never editable; among AzzNode tags, only the
        /// Catalog and Disk types are.
        /// </summary>
        private void AzzNodeTextBox_IsEditEnabledValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is AzzNode)
            {
                AzzNode azzNode = (AzzNode)e.Node.Tag;

                e.Value = azzNode.NodeType == AzzNodeType.Catalog ||
                          azzNode.NodeType == AzzNodeType.Disk;
            }
            else
            {
                e.Value = false;
            }
        }

        /// <summary>
        /// Colours apply only when the node is drawn without selection; the broken check runs
        /// first, so a node that is both broken and changed shows red.
        /// </summary>
        private void CustomNodeTextBox_DrawText(object sender, DrawEventArgs e)
        {
            if (e.Context.DrawSelection == DrawSelectionMode.None)
            {
                if (IsNodeBroken(e.Node))
                    e.TextColor = Color.Red;
                else if (IsNodeChanged(e.Node))
                    e.TextColor = Color.Blue;
            }
        }

        private bool IsNodeChanged(TreeNodeAdv node)
        {
            return node.Tag is AzzNode && ((AzzNode)node.Tag).IsChanged;
        }

        private bool IsNodeBroken(TreeNodeAdv node)
        {
            return node.Tag is AzzNode && ((AzzNode)node.Tag).IsBroken;
        }

        protected override void DoApplyChanges(TreeNodeAdv node, Control editor)
        {
            // The editor control is expected to be a TextBox here.
            string newLabel = (editor as TextBox).Text;
            string oldLabel = GetLabel(node);

            // An unchanged label raises no events and writes nothing.
            if(oldLabel != newLabel)
            {
                object subject = node.Tag;

                LabelChangingEventArgs changingEventArgs = new LabelChangingEventArgs(subject, oldLabel, newLabel);
                OnLabelChanging(changingEventArgs);
                // If any handler set Cancel, the label keeps its old text and OnLabelChanged is
                // not raised.
                if (!changingEventArgs.Cancel)
                {
                    SetLabel(node, newLabel);
                    this.OnLabelChanged(subject, oldLabel, newLabel);
                }
            }
        }
    }
}
