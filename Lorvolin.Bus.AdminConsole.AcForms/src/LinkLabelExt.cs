/*
 * Adds a Clone to LinkLabel that copies the same display properties as LabelExt.Clone into a new
 * instance that has no parent.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class LinkLabelExt : LinkLabel
    {
        public LinkLabelExt()
            : base()
        {

        }

        /// <summary>
        /// Link-specific settings, such as link areas and link colours, are not in the copied list
        /// and keep LinkLabel defaults.
        /// </summary>
        public LinkLabelExt Clone()
        {
            LinkLabelExt a_tempLabel = new LinkLabelExt()
            {
                Dock = this.Dock,
                Size = this.Size,
                AutoSize = this.AutoSize,
                BackColor = this.BackColor,
                ForeColor = this.ForeColor,
                TextAlign = this.TextAlign,
                Padding = this.Padding,
                Location = this.Location,
                Text = this.Text,
                TabIndex = this.TabIndex
            };
            return a_tempLabel;
        }
    }
}
