/*
 * User control with no logic of its own; its layout and bindings are all declared in markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace CheckSplitter.Pages.Controls
{
    public partial class ParticipantControl : UserControl
    {
        public ParticipantControl()
        {
            InitializeComponent();
        }
    }
}
