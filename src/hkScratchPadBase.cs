// The scratch pad: the base of panels that show the selected node, and its title bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanroRen
{
    public class hkScratchPadBase : UserControl
    {
        public delegate void Callback();

        protected hkRefMakerList<hkBaseNode> m_nodeRef = new hkRefMakerList<hkBaseNode>();
        private Type m_nodeType;
        private Callback m_showCallback;
        private Callback m_refreshCallback;

        // Shows a single selected node of nodeType: a new node runs the first callback, the same one the second.
        public void Init(Type nodeType, hkScratchPadBar bar, Callback showCallback, Callback refreshCallback)
        {
            m_nodeType = nodeType;
            m_showCallback = showCallback;
            m_refreshCallback = refreshCallback;
            hkMessagePump.AddReceiver(new hkMessagePump.Callback(OnSelection));
        }

        private object OnSelection(object sender, string message, object p1, object p2, object p3)
        {
            if (message == "SelectionChange" && hkDataStore.Selections.RefCount == 1)
            {
                hkBaseNode node = hkDataStore.Selections.Deref(0);
                if (m_nodeType.IsInstanceOfType(node))
                {
                    bool same = (m_nodeRef.QuickDeref(0) == node);
                    m_nodeRef.ClearRefs();
                    m_nodeRef.AddRef(node.RefEntryPoint);
                    (same ? m_refreshCallback : m_showCallback)();
                }
            }
            return null;
        }
    }

    public class hkScratchPadBar : UserControl
    {
        private Label m_title = new Label();

        public hkScratchPadBar()
        {
            m_title.Dock = DockStyle.Fill;
            m_title.TextAlign = ContentAlignment.MiddleLeft;
            m_title.Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);
            Controls.Add(m_title);
        }

        public string TitleString
        {
            get { return m_title.Text; }
            set { m_title.Text = value; }
        }
    }
}
