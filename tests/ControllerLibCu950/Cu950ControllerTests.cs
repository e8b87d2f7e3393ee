/*
 * Starts a Cu950Controller, connects a Cu950Panel to the port named by the "Cu950PortNumber"
 * constant, sends it text frames and checks the controller's key and joystick events. Handlers are
 * attached before Start, so no event raised after the panel connects is lost. Events land in
 * blocking collections, and tests take them with a time-out through Next. Dispose closes the panel
 * first, waits 100 ms, and then stops and disposes the controller.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Cu950StandIn;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Xunit;

namespace Lorvolin.Bus.Tests.ControllerLibCu950
{
    /// <summary>
    /// The main application starts Cu950Controller, which listens on Cu950PortNumber; the
    /// controller panel (its stand-in) connects from this machine and its key, joystick and
    /// numeric frames become the controller's events, while the panel's display shows the number
    /// being entered.
    /// </summary>
    public class Cu950ControllerTests : IDisposable
    {
        private readonly Cu950Controller _controller = new Cu950Controller();
        /// <summary>
        /// Filled on the controller's threads and emptied by the test thread, so a test can block
        /// until an event arrives.
        /// </summary>
        private readonly BlockingCollection<Cu950KeyEventArgs> _keys = new BlockingCollection<Cu950KeyEventArgs>();
        private readonly BlockingCollection<Cu950JoystickEventArgs> _moves = new BlockingCollection<Cu950JoystickEventArgs>();
        private readonly Cu950Panel _panel;

        public Cu950ControllerTests()
        {
            _controller.KeyPressEX += (sender, e) => _keys.Add(e);
            _controller.JoystickMove += (sender, e) => _moves.Add(e);
            Assert.True(_controller.Start());
            // The panel has 10 s to connect. The port comes from the same constant the controller
            // listens on.
            _panel = Cu950Panel.Connect(ConstantManager.Instance.GetAsInt("Cu950PortNumber"), TimeSpan.FromSeconds(10));
        }

        public void Dispose()
        {
            _panel.Dispose();
            Thread.Sleep(100);
            _controller.Stop();
            _controller.Dispose();
        }

        /// <summary>
        /// TryTake waits up to 5000 ms, and a time-out fails the test with a message instead of
        /// blocking forever.
        /// </summary>
        private static T Next<T>(BlockingCollection<T> events)
        {
            T e;
            Assert.True(events.TryTake(out e, 5000), "no event from the controller");
            return e;
        }

        /// <summary>
        /// Frames go out one at a time, in order, with a 30 ms pause after each.
        /// </summary>
        private void Send(params string[] frames)
        {
            foreach (string frame in frames)
            {
                _panel.Send(frame);
                Thread.Sleep(30);
            }
        }

        [Fact]
        public void NumberKeysThenCameraKeyStartTheEnteredCamera()
        {
            // Every key is sent as a "+" frame followed by a "-" frame. Keys 1 and 2 before key B
            // give the number 12 checked below.
            Send("A1+", "A1-", "A2+", "A2-", "AB+", "AB-");

            Cu950KeyEventArgs key = Next(_keys);
            Assert.Equal(Cu950Function.StartCamera, key.Code);
            Assert.Equal(12, key.Number);

            string shown = null;
            // The display frame is "b", the digits padded on the right to 20 characters, and then
            // "000000". For example, "12" is followed by 18 spaces.
            string entered = "b" + "12".PadRight(20) + "000000";
            // Earlier display frames are skipped until the expected one arrives. If 2 s pass with
            // nothing, TryTake sets shown to null and the assert fails.
            while (shown != entered && _panel.Received.TryTake(out shown, 2000)) { }
            Assert.Equal(entered, shown);
        }

        [Fact]
        public void ShiftSelectsTheSecondFunctionOfAKey()
        {
            Send("AK+", "AK-");
            Assert.Equal(Cu950Function.Play, Next(_keys).Code);

            // AM is held around a press of AK. The same key gave Play on its own and must now give
            // Pause.
            Send("AM+", "AK+", "AK-", "AM-");
            Assert.Equal(Cu950Function.Pause, Next(_keys).Code);
        }

        [Fact]
        public void APanelThatConnectsAgainIsServedAtOnce()
        {
            _panel.Dispose();
            // The new connection uses the same port, and its key must produce an event within
            // Next's 5 s.
            using (Cu950Panel again = Cu950Panel.Connect(ConstantManager.Instance.GetAsInt("Cu950PortNumber"), TimeSpan.FromSeconds(10)))
            {
                again.Send("AK+");
                Thread.Sleep(30);
                again.Send("AK-");
                Assert.Equal(Cu950Function.Play, Next(_keys).Code);
            }
        }

        [Fact]
        public void JoystickFrameGivesSignedPanTiltZoomUntilNeutral()
        {
            // This frame must give pan -26, tilt 5 and zoom -2.
            Send("Bh1A056");
            Cu950JoystickEventArgs move = Next(_moves);
            Assert.Equal(-26, move.Pan);
            Assert.Equal(5, move.Tilt);
            Assert.Equal(-2, move.Zoom);

            Send("B@00000");
            move = Next(_moves);
            // The neutral frame is checked through the sum of the three axes.
            Assert.Equal(0, move.Pan + move.Tilt + move.Zoom);
        }
    }
}
