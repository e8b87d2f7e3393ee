/*
 * Tests text-to-value conversion for a ranged number property. Ranged is a minimal
 * SADeviceProperty that reports every property as supported, gives property 1 a numeric IntRange
 * attribute and an empty wording table, and returns the option list 0 and 10. The test converts
 * valid text and then invalid text into the same ref value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Xunit;

namespace Lorvolin.Bus.Tests.AcDocument
{
    /// <summary>
    /// Text for a ranged number property: a number in range is taken, other text is refused.
    /// </summary>
    public class SADevicePropertyTests
    {
        private sealed class Ranged : SADeviceProperty
        {
            public Ranged()
            {
                // No wording table for this device kind, so property 1 is read by its attribute.
                m_PropertyStringHash = m_PropertyStringHash ?? new Hashtable();
                m_PropertyStringHash[DeviceType] = new Hashtable();
                m_PropertyAttributeHash = new Dictionary<int, DevicePropertyAttribute>
                {
                    { 1, new DevicePropertyAttribute(DevicePropertyAttribute.Attributes.IntRange, 0, 0,
                        DevicePropertyAttribute.CharTypes.Numeric, string.Empty) },
                };
            }

            public override bool IsSupportProperty(int propertyType)
            {
                return true;
            }

            public override int GetOption(int propertyType, ref ReadOnlyCollection<int> op)
            {
                // The only options given are 0 and 10; the "7" below lies between them.
                op = new ReadOnlyCollection<int>(new[] { 0, 10 });
                return MakeDllRetCode(19000, 19000);
            }
        }

        [Fact]
        public void RangedNumberTakesANumberAndRefusesOtherText()
        {
            Ranged prop = new Ranged();
            // The value starts at 3, so the first Assert shows the conversion wrote 7 as a boxed
            // int.
            object value = 3;
            Assert.True(SADeviceProperty.IsSuccess(prop.GetStringToValue(1, "7", ref value)));
            Assert.Equal(7, value);
            // A failed conversion leaves the ref value untouched: it still holds the 7 from the
            // first call.
            Assert.False(SADeviceProperty.IsSuccess(prop.GetStringToValue(1, "abc", ref value)));
            Assert.Equal(7, value);
        }
    }
}
