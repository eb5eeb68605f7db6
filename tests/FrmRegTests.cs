/*
 * Tests the registration dialog by letting a 50 ms WinForms timer record the caption of every open
 * form other than FrmReg and then close it. Boxes the dialog raises therefore neither block the
 * test nor go unseen, and their order can be asserted. The timer only ticks while a message loop
 * runs, such as the one a modal box starts. xUnit builds a fresh instance for each test, so
 * captions start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PdfEditer;
using Xunit;

namespace PdfEditer.Tests
{
    public class FrmRegTests : IDisposable
    {
        readonly List<string> captions = new List<string>();
        readonly Timer closer = new Timer { Interval = 50 };

        // Under Mono a message box is a Form whose Text is its caption: each one is recorded and closed.
        public FrmRegTests()
        {
            closer.Tick += delegate
            {
                // ToList snapshots the forms, because closing one changes OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmReg)).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
        }

        [Fact]
        public void Opening_LoadsBackgroundAndTitle_AndShowsTheBrowserErrorInItsOwnCatch()
        {
            using (FrmReg frm = new FrmReg())
            {
                Assert.NotNull(frm.BackgroundImage);
                Assert.Equal("Registrazione prodotto", frm.Text);
                Assert.Equal(new[] { "" }, captions);
            }
        }

        [Theory]
        [InlineData("1470")]
        [InlineData("252525252525252")]
        public void Registra_RefusesAKeyLackingADigitOrListed_AndClosesTheDialog(string key)
        {
            FrmReg frm = new FrmReg();
            frm.Show();
            frm.Controls["txtKey"].Text = key;
            ((Button)frm.Controls["btnCheck"]).PerformClick();
            Assert.Equal(new[] { "", "Chiave non valida" }, captions);
            Assert.True(frm.IsDisposed);
        }
    }
}
