/*
 * Button subclass with two dependency properties, a Geometry that defaults to null and a Thickness
 * that defaults to zero on every side. Because they are held in the WPF property system, styles,
 * templates and bindings can set them like any other property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public partial class CirclePadButtonPart : Button
    {
        public static readonly DependencyProperty AllowDataProperty = DependencyProperty.Register("AllowData", typeof(Geometry), typeof(CirclePadButtonPart), new PropertyMetadata(null));
        public Geometry AllowData
        {
            get { return (Geometry)GetValue(AllowDataProperty); }
            set { SetValue(AllowDataProperty, value); }
        }

        public static readonly DependencyProperty AllowMarginProperty = DependencyProperty.Register("AllowMargin", typeof(Thickness), typeof(CirclePadButtonPart), new PropertyMetadata(new Thickness()));
        public Thickness AllowMargin
        {
            get { return (Thickness)GetValue(AllowMarginProperty); }
            set { SetValue(AllowMarginProperty, value); }
        }

        public CirclePadButtonPart()
        {
            this.InitializeComponent();
        }
    }
}
