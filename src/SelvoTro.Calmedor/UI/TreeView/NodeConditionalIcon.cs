/*
 * Draws one fixed Icon on a tree node only when a bool property of the node's Tag, named by
 * ConditionPropertyName, is true. Otherwise the control draws nothing and measures as Size.Empty,
 * so it takes up no space in the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class NodeConditionalIcon : NodeIcon
    {
        private string conditionPropertyName = "";
        private Image icon;

        [Category("Data")]
        [DefaultValue("")]
        public string ConditionPropertyName
        {
            get { return conditionPropertyName; }
            set { conditionPropertyName = value; }
        }

        public Image Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public override void Draw(TreeNodeAdv node, DrawContext context)
        {
            if (IsConditionTrue(node))
                base.Draw(node, context);
        }

        public override Size MeasureSize(TreeNodeAdv node, DrawContext context)
        {
            if (IsConditionTrue(node))
                return base.MeasureSize(node, context);

            return Size.Empty;
        }

        /// <summary>
        /// Ignores the node and returns the same Icon for every node; that value may be null if the
        /// Icon property was never set.
        /// </summary>
        protected override Image GetIcon(TreeNodeAdv node)
        {
            return icon;
        }

        /// <summary>
        /// Looks the property up by reflection on every call; a null Tag, a missing property or a
        /// property whose type is not bool all count as false.
        /// </summary>
        private bool IsConditionTrue(TreeNodeAdv node)
        {
            if (node.Tag != null)
            {
                Type type = node.Tag.GetType();
                var propertyInfo = type.GetProperty(conditionPropertyName);
                if (propertyInfo != null && propertyInfo.PropertyType == typeof(bool))
                {
                    return (bool)propertyInfo.GetValue(node.Tag, null);
                }
            }

            return false;
        }
    }
}
