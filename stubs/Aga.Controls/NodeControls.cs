// Stand-in for the Aga.Controls TreeViewAdv package, written from the program's callers:
// the node controls that draw and edit a row's icon and text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>
    /// Draws one part of a row. Values are read by reflection from the property named
    /// DataPropertyName on the node's Tag.
    /// </summary>
    public abstract class NodeControl : Component
    {
        public string DataPropertyName { get; set; }

        public TreeViewAdv Parent { get; internal set; }

        public abstract Size MeasureSize(TreeNodeAdv node, DrawContext context);

        public abstract void Draw(TreeNodeAdv node, DrawContext context);

        protected object GetValue(TreeNodeAdv node)
        {
            var property = node.Tag == null || string.IsNullOrEmpty(DataPropertyName) ? null : node.Tag.GetType().GetProperty(DataPropertyName);
            return property == null ? null : property.GetValue(node.Tag, null);
        }

        protected void SetValue(TreeNodeAdv node, object value)
        {
            var property = node.Tag == null || string.IsNullOrEmpty(DataPropertyName) ? null : node.Tag.GetType().GetProperty(DataPropertyName);
            if (property != null && property.CanWrite)
                property.SetValue(node.Tag, value, null);
        }
    }

    public class NodeIcon : NodeControl
    {
        public override Size MeasureSize(TreeNodeAdv node, DrawContext context)
        {
            Image image = GetIcon(node);
            return image == null ? Size.Empty : image.Size;
        }

        public override void Draw(TreeNodeAdv node, DrawContext context)
        {
            Image image = GetIcon(node);
            if (image != null)
                context.Graphics.DrawImage(image, context.Bounds.X, context.Bounds.Y + (context.Bounds.Height - image.Height) / 2, image.Width, image.Height);
        }

        protected virtual Image GetIcon(TreeNodeAdv node)
        {
            // A value that is not an Image gives no icon and takes no width in this stub, whereas
            // the library's NodeIcon falls back to its built-in folder and leaf images.
            return GetValue(node) as Image;
        }
    }

    /// <summary>
    /// Text of a row, editable in place with a TextBox: F2 or BeginEdit starts, Enter or leaving
    /// the box commits through DoApplyChanges, Escape cancels.
    /// </summary>
    public class NodeTextBox : NodeControl
    {
        private TextBox editor;
        private TreeNodeAdv editedNode;

        public bool EditEnabled { get; set; }

        public event EventHandler<NodeControlValueEventArgs> IsEditEnabledValueNeeded;

        public event EventHandler<DrawEventArgs> DrawText;

        public override Size MeasureSize(TreeNodeAdv node, DrawContext context)
        {
            return TextRenderer.MeasureText(GetLabel(node), context.Font);
        }

        public override void Draw(TreeNodeAdv node, DrawContext context)
        {
            bool highlighted = context.DrawSelection == DrawSelectionMode.Active || context.DrawSelection == DrawSelectionMode.FullRowSelect;
            var args = new DrawEventArgs(node, context, highlighted ? SystemColors.HighlightText : Parent.ForeColor);
            if (DrawText != null)
                DrawText(this, args);

            TextRenderer.DrawText(context.Graphics, GetLabel(node), context.Font, context.Bounds, args.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// Edits the tree's selected node when editing is on and IsEditEnabledValueNeeded allows it.
        /// </summary>
        public void BeginEdit()
        {
            TreeNodeAdv node = Parent == null ? null : Parent.SelectedNode;
            if (!EditEnabled || node == null || node.Tag == null || editor != null)
                return;

            var args = new NodeControlValueEventArgs(node) { Value = true };
            if (IsEditEnabledValueNeeded != null)
                IsEditEnabledValueNeeded(this, args);
            if (!Convert.ToBoolean(args.Value))
                return;

            editedNode = node;
            editor = new TextBox { Text = GetLabel(node), Bounds = Parent.GetControlBounds(node, this) };
            editor.KeyDown += HandleEditorKeyDown;
            editor.LostFocus += HandleEditorLostFocus;
            Parent.Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        protected virtual void DoApplyChanges(TreeNodeAdv node, Control editor)
        {
            SetLabel(node, ((TextBox)editor).Text);
        }

        protected string GetLabel(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value == null ? string.Empty : value.ToString();
        }

        protected void SetLabel(TreeNodeAdv node, string value)
        {
            SetValue(node, value);
        }

        /// <summary>
        /// Repaints the tree with the new label.
        /// </summary>
        protected void OnLabelChanged(object subject, string oldLabel, string newLabel)
        {
            Parent.Relayout();
        }

        private void HandleEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(e.KeyCode == Keys.Enter);
            }
        }

        private void HandleEditorLostFocus(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        private void EndEdit(bool apply)
        {
            TextBox closing = editor;
            if (closing == null)
                return;

            // Cleared first: removing the box moves the focus, which would end the edit again.
            editor = null;
            if (apply)
                DoApplyChanges(editedNode, closing);

            Parent.Controls.Remove(closing);
            closing.Dispose();
            Parent.Focus();
            Parent.Relayout();
        }
    }

    public class NodeControlValueEventArgs : EventArgs
    {
        private readonly TreeNodeAdv node;

        public TreeNodeAdv Node
        {
            get { return node; }
        }

        public object Value { get; set; }

        public NodeControlValueEventArgs(TreeNodeAdv node)
        {
            this.node = node;
        }
    }

    public class DrawEventArgs : EventArgs
    {
        private readonly TreeNodeAdv node;
        private readonly DrawContext context;

        public TreeNodeAdv Node
        {
            get { return node; }
        }

        public DrawContext Context
        {
            get { return context; }
        }

        public Color TextColor { get; set; }

        public DrawEventArgs(TreeNodeAdv node, DrawContext context, Color textColor)
        {
            this.node = node;
            this.context = context;
            TextColor = textColor;
        }
    }
}
