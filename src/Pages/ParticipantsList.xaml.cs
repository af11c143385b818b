/*
 * User control whose contents are declared in markup; the constructor does nothing beyond loading
 * it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace CheckSplitter.Pages
{
    public partial class ParticipantsList : UserControl
    {
        public ParticipantsList()
        {
            InitializeComponent();
        }
    }
}
