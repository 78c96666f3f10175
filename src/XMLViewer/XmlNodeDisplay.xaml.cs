/*
 * Shows one XML element as a collapsible panel. Assigning Node clears the panel, fills in the root
 * element's name, text value and attributes, and reveals only the sections that have content.
 * Child elements are not built until the user first expands them; each child is re-parsed into its
 * own document and shown in its own nested XmlNodeDisplay, so the tree grows one level per
 * expansion. Each nested panel is narrower than its parent by a fixed indent.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace XMLViewer
{
    public partial class XmlNodeDisplay : UserControl
    {
        /// <summary>
        /// Width removed at each nesting level: with the page's 410, a child gets 388 and a
        /// grandchild 366.
        /// </summary>
        private const double INDENTATION = 22;
        private XDocument _node;

        public XDocument Node
        {
            get { return _node; }
            set
            {
                _node = value;
                // Reset must run before loading, or the attributes, value and child panels of the
                // previous document would stay next to the new ones.
                Reset();
                LoadRootNodeValues(_node);
                this.Visibility = Visibility.Visible;
            }
        }

        public XmlNodeDisplay()
        {
            InitializeComponent();
        }

        public XmlNodeDisplay(XDocument node)
        {
            InitializeComponent();
            this.Node = node;
        }

        public void Reset()
        {
            NodeAttributes.ItemsSource = null;
            NodeValue.Text = null;
            NodeChildren.Children.Clear();
            SetElementVisibility(this.Attributes, Visibility.Collapsed);
            SetElementVisibility(this.Value, Visibility.Collapsed);
            SetElementVisibility(this.Children, Visibility.Collapsed);
            SetElementVisibility(this.NodeChildren, Visibility.Collapsed);
        }

        private void ShowNodeAttributes_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ToggleVisibility(NodeAttributes);
        }

        private void ShowNodeChildren_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Children are built only on the first expansion. The count check keeps later clicks
            // from adding a second copy, since only Reset clears them.
            if (_node.Root.HasElements && NodeChildren.Children.Count == 0)
                LoadNodeChildren(_node);

            ToggleVisibility(NodeChildren);
        }

        private void LoadRootNodeValues(XDocument node)
        {
            if (node == null)
                throw new NullReferenceException("The node passed to LoadRootNodeValues must not be null.");

            //  load name
            NodeName.Text = node.Root.Name.ToString();

            //  load value if it says  <xml> value </xml>
            if (node.Root.Descendants().Count() == 0 && node.Root.Value != String.Empty)
            {
                // Text is shown only for a leaf element, e.g. <a>hi</a> shows hi. Descendants
                // counts elements only, so an element with child elements shows no value.
                NodeValue.Text = node.Root.Value;
                SetElementVisibility(this.Value, Visibility.Visible);
            }

            //  load attributes if any exist
            var attributes = node.Root.Attributes();
            if (attributes.Count() > 0)
            {
                // Attributes are sorted by name and wrapped in XmlAttribute so the list can bind
                // to Key and Value.
                NodeAttributes.ItemsSource = attributes.OrderBy(a => a.Name.ToString()).Select(a => new XmlAttribute(a.Name.ToString(), a.Value));
                SetElementVisibility(this.Attributes, Visibility.Visible);
            }

            //  load children if exist (controls are created but not visible)
            if (node.Root.HasElements)
                SetElementVisibility(this.Children, Visibility.Visible);
        }

        private void LoadNodeChildren(XDocument node)
        {
            // The first descendant in document order is the root's first child node, so the loop
            // walks the root's direct children, text and comment nodes included.
            var children = node.Root.DescendantNodes();

            //  start at the first child node and walk its siblings; each child is shown in its own display,
            //  which loads its own children when expanded
            for (XNode child = children.First(); child != null; child = child.NextNode)
            {
                // Each child is serialized and parsed again as a standalone document. Nodes that
                // are not a single element, such as text, fail to parse there and are skipped.
                AddChildXmlNodeDisplay(child.ToString(), ref NodeChildren);
            }
        }

        // toggles the visibility of a UIElement
        private void ToggleVisibility(FrameworkElement element)
        {
            Visibility visibility = (element.Visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            SetElementVisibility(element, visibility);
        }

        private void SetElementVisibility(FrameworkElement element, Visibility value)
        {
            //  if the element's parent is a border, update the border visibility to match the element
            if (element.Parent is Border border)
            {
                // Hiding the border along with its content keeps an empty frame from showing when
                // a section is collapsed.
                border.Visibility = value;
            }

            element.Visibility = value;
        }

        private void AddChildXmlNodeDisplay(string xml, ref StackPanel panel)
        {
            try
            {
                XDocument childNode = XDocument.Parse(xml);
                XmlNodeDisplay node = new XmlNodeDisplay(childNode);
                node.MainStackPanel.MinWidth = this.MainStackPanel.MinWidth - INDENTATION;
                // Both limits come from the parent's MinWidth, which the page sets equal to its
                // MaxWidth.
                node.MainStackPanel.MaxWidth = this.MainStackPanel.MinWidth - INDENTATION;
                panel.Children.Add(node);
            }
            catch  //  exception occurs when the child node isn't well-formed xml on its own
            {
            }
        }
    }

    /// <summary>
    /// Key and value pair used as the item type of the attribute list.
    /// </summary>
    public class XmlAttribute
    {
        private string _key;
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public XmlAttribute(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
}
