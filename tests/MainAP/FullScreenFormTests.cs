using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// The 4K full-screen view: a cell clicked in one of its viewers' sub-layouts (areaSelect,
    /// from the main window's tree/area click) becomes the selected cell of the whole layout.
    /// Its constructor opens shared memory through kernel32, which Mono lacks, so the form is
    /// built as a plain Form with the two members areaSelect reads set.
    /// </summary>
    public class FullScreenFormTests
    {
        /// <summary>
        /// In the twenty-five-cell layout, child 9 of the second sub-layout is cell 12 of the whole
        /// layout (offset 3, as childAreaNoToFullAreaNo maps it), and that viewer becomes the
        /// selected one.
        /// </summary>
        [Fact]
        public void ClickInTheTwentyFiveCellLayoutSelectsTheMappedCell()
        {
            FullScreenForm_4K form = (FullScreenForm_4K)FormatterServices.GetUninitializedObject(typeof(FullScreenForm_4K));
            GC.SuppressFinalize(form);
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            typeof(FullScreenForm_4K).GetField("_cu950ControllerEventManager", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, new Cu950ControllerEventManager_4K());
            typeof(FullScreenFormBase).GetField("_screenComponent", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, new ScreenComponent(64));
            form.AreaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
            form.SelectAreaNo = 0;
            form.ProcNumber = 0;

            form.areaSelect(1, 9);

            Assert.Equal(12, form.SelectAreaNo);
            Assert.Equal(1, form.ProcNumber);
        }
    }
}
