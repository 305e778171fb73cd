/*
 * Logs each key released while the list box has focus as a line holding the key value in hex and
 * its Keys name, so key codes on a Windows CE device can be read off. Key down, press and up are
 * all marked handled, but only key up adds a line. The Resize and input panel handlers refit the
 * list box and give it focus back so that keys keep landing there. Reset empties the list, Exit
 * closes the form, and Main runs the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace GetKeyCode
{
    public class Form1 : System.Windows.Forms.Form
    {

        public const string RET = "\r\n";    // 改行
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MainMenu mainMenu1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.ListBox keyCodeLst;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.keyCodeLst = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Reset";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Exit";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // keyCodeLst
            // 
            this.keyCodeLst.Location = new System.Drawing.Point(0, 0);
            this.keyCodeLst.Name = "keyCodeLst";
            this.keyCodeLst.Size = new System.Drawing.Size(240, 268);
            this.keyCodeLst.TabIndex = 0;
            this.keyCodeLst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyCodeLst_KeyPress);
            this.keyCodeLst.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyCodeLst_KeyUp);
            this.keyCodeLst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyCodeLst_KeyDown);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.keyCodeLst);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "GetKeyCode";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Form1
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 終了MenuClick
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Form1 Resize
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Only the form's Resize is wired to this handler, so sender is the form itself.
            Control Frm = (Control)sender;
            
            this.keyCodeLst.Height = Frm.Size.Height;
            this.keyCodeLst.Width = Frm.Size.Width;

            this.keyCodeLst.Focus();
            // After a Reset the list is empty, so this sets SelectedIndex to -1, which means no
            // selection.
            this.keyCodeLst.SelectedIndex = this.keyCodeLst.Items.Count - 1;
        }

        /// <summary>
        /// 入力パネル Enabled
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            // With the soft input panel off, the list takes the form's height; with it on, the
            // list shrinks to VisibleDesktop, the area the panel leaves uncovered.
            if (!this.inputPanel1.Enabled)
            {
                this.keyCodeLst.Height = this.Size.Height;
            }
            else
            {
                this.keyCodeLst.Height = this.inputPanel1.VisibleDesktop.Height;
            }
            this.keyCodeLst.Focus();
        }

        /// <summary>
        /// Reset MenuClick
        /// </summary>
        /// 
        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.keyCodeLst.Items.Clear();
            this.keyCodeLst.Focus();
        }

        /// <summary>
        /// KeyUp event
        /// </summary>
        /// 
        private void keyCodeLst_KeyUp(object sender, KeyEventArgs e)
        {
            int kv;
            string kvs, kc, buff;

            // Format X2 gives at least two uppercase hex digits, e.g. the A key with KeyValue 65
            // gives the line "41  A".
            kv = e.KeyValue;

            // １６進数＞文字列変換
            kvs = string.Format("{0,2:X2}", kv);

            // Enum＞文字列変換
            kc = e.KeyCode.ToString();

            // ListBoxに表示するデータ作成
            buff = kvs + "  " + kc;

            // ListBoxに出力
            this.keyCodeLst.BeginUpdate();
            this.keyCodeLst.Items.Add(buff);
            // Selecting the last entry keeps the newest key in view.
            this.keyCodeLst.SelectedIndex = this.keyCodeLst.Items.Count - 1;
            this.keyCodeLst.EndUpdate();

            e.Handled = true;
        }

        /// <summary>
        /// KeyDown event
        /// </summary>
        /// 
        private void keyCodeLst_KeyDown(object sender, KeyEventArgs e)
        {
            // Only KeyUp writes to the list; down and press are just marked handled here.
            e.Handled = true;
        }

        /// <summary>
        /// KeyPress event
        /// </summary>
        /// 
        private void keyCodeLst_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

    }

    
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [System.MTAThread]
        static void Main()
        {
            // Application.Run blocks until the form is closed, for example through the Exit menu.
            Application.Run(new Form1());
        }
    }
}
