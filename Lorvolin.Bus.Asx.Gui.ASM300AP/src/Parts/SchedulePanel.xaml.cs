/*
 * Extends Grid with a bindable Title dependency property that defaults to null. Apart from loading
 * its markup in the constructor, it holds no logic.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// SchedulePanel.xaml の相互作用ロジック
    /// </summary>
    public partial class SchedulePanel:Grid
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(SchedulePanel), new PropertyMetadata(null));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public SchedulePanel()
        {
            InitializeComponent();
        }
    }
}
