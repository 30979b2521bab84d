/*
 * A Panel that hands itself to a FormMover and exposes that mover's Enabled flag as Movable, while
 * DoubleBuffer passes straight through to DoubleBuffered. IsCurledEdge and PanelBorderColor are
 * only stored, since nothing in this class reads them.
 */
using System.Windows.Forms;

namespace SysFramework.Tools.SysPanel
{
    /// <summary>
    /// A panel that, when Movable, moves its form while dragged.
    /// </summary>
    public class SysPanel : Panel
    {
        public enum MyEnum
        {
            Default
        }

        private readonly FormMover m_objMover;

        public SysPanel()
        {
            m_objMover = new FormMover(this);
        }

        public bool Movable
        {
            get { return m_objMover.Enabled; }
            set { m_objMover.Enabled = value; }
        }

        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }

        public bool IsCurledEdge { get; set; }

        public MyEnum PanelBorderColor { get; set; }
    }
}
