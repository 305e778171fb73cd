/*
 * These tests drive Form1 through its first control, a list box, and check what it logs and how it
 * is laid out. They raise key events on the list box, click menu items by index, and read the
 * form's private input panel to show or hide it. The input panel's Enabled setter then fires
 * EnabledChanged, and the form resizes its list.
 */
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace GetKeyCode.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Calls the protected OnKeyUp or OnKeyDown of Control by reflection, so a key event can be
        /// raised without a real keyboard, and returns the args so the test can read Handled.
        /// </summary>
        private static KeyEventArgs Raise(Control target, string method, Keys key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
            return e;
        }

        [Fact]
        public void KeyUpLogsHexValueAndNameAndKeyDownAddsNothing()
        {
            Form1 form = new Form1();
            ListBox list = (ListBox)form.Controls[0];
            Assert.True(Raise(list, "OnKeyUp", Keys.A).Handled);
            Assert.True(Raise(list, "OnKeyUp", Keys.F1).Handled);
            // Each key-up line is the key code in hex, two spaces, then its name: Keys.A is 0x41
            // and Keys.F1 is 0x70.
            Assert.Equal(new object[] { "41  A", "70  F1" }, list.Items.Cast<object>());
            Assert.Equal(1, list.SelectedIndex);
            Assert.True(Raise(list, "OnKeyDown", Keys.B).Handled);
            Assert.Equal(2, list.Items.Count);
        }

        [Fact]
        public void ResetEmptiesTheList()
        {
            Form1 form = new Form1();
            ListBox list = (ListBox)form.Controls[0];
            list.Items.Add("41  A");
            form.Menu.MenuItems[0].PerformClick();
            Assert.Empty(list.Items);
        }

        [Fact]
        public void ExitClosesTheForm()
        {
            Form1 form = new Form1();
            form.Show();
            form.Menu.MenuItems[1].PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ResizeGivesTheListTheFormSizeAndSelectsTheLastLine()
        {
            Form1 form = new Form1();
            ListBox list = (ListBox)form.Controls[0];
            form.Show();
            list.Items.AddRange(new object[] { "41  A", "42  B" });
            form.Size = new Size(300, 200);
            Assert.Equal(300, list.Width);
            // The lower bound allows the list box to trim its height to whole item lines.
            Assert.InRange(list.Height, 200 - list.ItemHeight, 200);
            Assert.Equal(1, list.SelectedIndex);
            form.Close();
        }

        [Fact]
        public void InputPanelShrinksTheListWhileShown()
        {
            Form1 form = new Form1();
            ListBox list = (ListBox)form.Controls[0];
            // Reads the private inputPanel1 field so the test can toggle Enabled.
            InputPanel panel = (InputPanel)typeof(Form1).GetField("inputPanel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            panel.Enabled = true;
            Assert.InRange(list.Height, panel.VisibleDesktop.Height - list.ItemHeight, panel.VisibleDesktop.Height);
            panel.Enabled = false;
            Assert.InRange(list.Height, form.Height - list.ItemHeight, form.Height);
        }
    }
}
