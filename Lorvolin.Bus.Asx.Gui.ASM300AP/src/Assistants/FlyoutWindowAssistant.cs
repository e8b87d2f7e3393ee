/*
 * Builds the WPF double animations used to show and hide a flyout. Show runs from 0 to a target
 * over 250 ms. Hide has no From, so it starts at the property's current value and reaches 0 in 200
 * ms.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static class FlyoutWindowAssistant
    {
        public static DoubleAnimation GetShowAnimation(double toValue, EventHandler completed = null)
        {
            var animation = new DoubleAnimation
            {
                From = 0,
                To = toValue,
                Duration = new Duration(TimeSpan.FromMilliseconds(250))
            };

            // The handler must be attached before Freeze, because a frozen animation can no longer
            // be modified.
            if (completed != null)
            {
                animation.Completed += completed;
            }

            if (animation.CanFreeze)
            {
                animation.Freeze();
            }

            return animation;
        }

        public static DoubleAnimation GetHideAnimation(EventHandler completed = null)
        {
            var animation = new DoubleAnimation
            {
                To = 0,
                Duration = new Duration(TimeSpan.FromMilliseconds(200))
            };

            if (completed != null)
            {
                animation.Completed += completed;
            }

            if (animation.CanFreeze)
            {
                animation.Freeze();
            }

            return animation;
        }
    }
}
