/*
 * Code-behind for a Windows Phone page whose constructor only builds its XAML-defined content
 * through InitializeComponent; the page adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using CheckSplitter.Resources;
using CheckSplitter.ViewModels;
using CheckSplitter.ViewModels.Models;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;
using Microsoft.Phone.Tasks;
using CheckSplitter.Core;

namespace CheckSplitter
{
    public partial class CheckSplitterPage : PhoneApplicationPage
    {
        // Конструктор
        public CheckSplitterPage()
        {
            InitializeComponent();
        }
    }
}
