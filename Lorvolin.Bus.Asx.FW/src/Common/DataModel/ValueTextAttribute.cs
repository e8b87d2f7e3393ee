using System;

namespace Lorvolin.Bus.Asx.FW.Common.DataModel
{
    /// <summary>
    /// Gives an enum member the text that stands for it in stored settings (e.g. "T1", "B3").
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValueTextAttribute : Attribute
    {
        /// <summary>The text of the member.</summary>
        public string Text { get; private set; }

        public ValueTextAttribute(string text)
        {
            Text = text;
        }
    }
}
