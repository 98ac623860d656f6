/*
 * An empty Control subclass, so any visuals come from its applied style.
 */
using System.Windows.Controls;

namespace UpdaterInstaller.Common.Controls.Logo
{
    public class Logo : Control
    {
    }
}
