/*
 * Implements a WPF command that empties the TextBox passed as its parameter, with availability
 * re-queried whenever the CommandManager suggests it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Commands
{
    public class TextBoxClearCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Compares exact types, so a subclass of TextBox, null or any other control makes the
            // command unavailable.
            if(parameter != null && parameter.GetType() == typeof(System.Windows.Controls.TextBox))
            {
                return true;
            }
            return false;
        }

        public void Execute(object parameter)
        {
            TextBox tb = parameter as TextBox;
            if (tb != null)
            {
                tb.Text = string.Empty;
            }
        }
    }
}
