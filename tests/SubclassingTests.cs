/*
 * Checks the Subclassing component against a real, shown form. Each test subclasses the form's
 * window, resizes it through Resize, and compares how many Message calls OnMessage and OnOther
 * recorded. xUnit builds the class anew for each test and calls Dispose after it, which ends
 * subclassing and disposes the form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorleBex;
using Stubs;
using Xunit;

namespace Tests
{
    public class SubclassingTests : System.IDisposable
    {
        private readonly Form form = new Form();

        /// <summary>
        /// Typed as the Subclassing interface, so Dispose on it needs a cast to IDisposable.
        /// </summary>
        private readonly Subclassing subclassing = new SubclassingStub();

        private readonly List<int> hwnds = new List<int>();

        private readonly List<int> others = new List<int>();

        private int handle;

        public SubclassingTests()
        {
            this.form.Show();
            // Reading Handle here creates the window, and the value is narrowed to the int that
            // NewSetControlHandle takes by ref.
            this.handle = (int)this.form.Handle.ToInt64();
        }

        public void Dispose()
        {
            this.subclassing.EndSubClassing();
            this.form.Dispose();
        }

        private void OnMessage(int Msg, int wp, int lp, int hwnd)
        {
            this.hwnds.Add(hwnd);
        }

        private void OnOther(int Msg, int wp, int lp, int hwnd)
        {
            this.others.Add(hwnd);
        }

        /// <summary>
        /// Resizes the form and answers how many Message calls each handler had from it.
        /// </summary>
        private int[] Resize()
        {
            this.hwnds.Clear();
            this.others.Clear();
            // Growing from the current size means every call really changes the size, so each
            // Resize brings messages.
            this.form.Size = new Size(this.form.Width + 40, this.form.Height + 30);
            // DoEvents pumps the queued messages, so the handlers have run before the counts are
            // read.
            Application.DoEvents();
            return new int[] { this.hwnds.Count, this.others.Count };
        }

        [Fact]
        public void HiAndLoWordsAreSignedHalves()
        {
            // 0xFFFE0003 splits into a high half 0xFFFE, which as a short is -2, and a low half 3.
            // Likewise 0x0005FFF0 gives 5 and 0xFFF0, which is -16.
            Assert.Equal(-2, this.subclassing.iHiWordToInteger(unchecked((int)0xFFFE0003)));
            Assert.Equal(3, this.subclassing.iLoWordToInteger(unchecked((int)0xFFFE0003)));
            Assert.Equal(5, this.subclassing.iHiWordToInteger(0x0005FFF0));
            Assert.Equal(-16, this.subclassing.iLoWordToInteger(0x0005FFF0));
        }

        [Fact]
        public void MessagesOfTheSubclassedWindowArriveUntilItEnds()
        {
            this.subclassing.add_Message(this.OnMessage);
            this.subclassing.NewSetControlHandle(ref this.handle);
            Assert.NotEqual(0, this.Resize()[0]);
            Assert.All(this.hwnds, hwnd => Assert.Equal(this.handle, hwnd));
            this.subclassing.EndSubClassing();
            // After EndSubClassing releases the handle, the window's messages no longer pass
            // through WndProc.
            Assert.Equal(0, this.Resize()[0]);
        }

        [Fact]
        public void SameHandlerAddedTwiceIsRaisedTwiceAndNeedsTwoRemoves()
        {
            // Removing a handler that was never added must not throw.
            this.subclassing.remove_Message(this.OnMessage);
            this.subclassing.add_Message(this.OnMessage);
            this.subclassing.add_Message(this.OnMessage);
            this.subclassing.add_Message(this.OnOther);
            this.subclassing.NewSetControlHandle(ref this.handle);
            int[] counts = this.Resize();
            // OnMessage, added twice, is raised twice per message, and OnOther once.
            Assert.Equal(2 * counts[1], counts[0]);
            this.subclassing.remove_Message(this.OnMessage);
            counts = this.Resize();
            // One remove takes away only one of the two OnMessage registrations.
            Assert.Equal(counts[1], counts[0]);
            this.subclassing.remove_Message(this.OnMessage);
            // The second remove clears OnMessage. The third finds nothing to remove, while OnOther
            // keeps getting calls.
            this.subclassing.remove_Message(this.OnMessage);
            counts = this.Resize();
            Assert.Equal(0, counts[0]);
            Assert.NotEqual(0, counts[1]);
        }

        [Fact]
        public void DisposeDetachesEveryHandler()
        {
            this.subclassing.add_Message(this.OnMessage);
            this.subclassing.add_Message(this.OnOther);
            this.subclassing.NewSetControlHandle(ref this.handle);
            ((System.IDisposable)this.subclassing).Dispose();
            // The window is still subclassed here, so both counts being zero shows that Dispose
            // detached both handlers.
            Assert.Equal(new int[] { 0, 0 }, this.Resize());
        }
    }
}
