/*
 * User control whose visuals and bindings live in markup; the code behind only calls
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace CheckSplitter.Pages.Controls
{
    public partial class PersonCheckLineControl : UserControl
    {
        public PersonCheckLineControl()
        {
            InitializeComponent();
        }
    }
}
