using System.Windows.Forms;

namespace SysFramework.Tools.SysLabel
{
    /// <summary>
    /// A label that, when Movable, moves its form while dragged.
    /// </summary>
    public class SysLabel : Label
    {
        private readonly FormMover m_objMover;

        public SysLabel()
        {
            m_objMover = new FormMover(this);
        }

        public bool Movable
        {
            get { return m_objMover.Enabled; }
            set { m_objMover.Enabled = value; }
        }
    }
}
