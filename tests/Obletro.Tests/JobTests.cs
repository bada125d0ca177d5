/*
 * Drives Form1 job by job through FormDriver, the way a user would. Each test builds a fresh
 * driver on its own copy of the database and enters values through the value buttons and the lists
 * they open. It then reads labels, fields and flags back by reflection. FormDriver's assembly
 * attribute turns off test parallelization, so the tests run one after another. The driver sets
 * the it-IT culture, so decimal values are written and compared with commas.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NLog;
using NLog.Targets;
using Xunit;

namespace Obletro.Tests
{
    /// <summary>
    /// One test a job, through Form1's handlers as the layout wires them.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartCreatesTheWindowWithResourcesAndLensPicture()
        {
            using (FormDriver d = new FormDriver())
            {
                // Only the left lens must hold originalImage itself. For the right lens only the
                // size is checked.
                Assert.Same(d.Get<PictureBox>("lentSx").Image, d.Get<Image>("originalImage"));
                Assert.Equal(d.Get<PictureBox>("lentDx").Image.Size, d.Get<Image>("originalImage").Size);
                Assert.NotNull(d.Form.BackgroundImage);
                Assert.NotNull(d.Form.Icon);
                // 1024 by 768 is the client size the window must come up with.
                Assert.Equal(new Size(1024, 768), d.Form.ClientSize);
            }
        }

        [Theory]
        [InlineData("Dx")]
        [InlineData("Sx")]
        public void SpectaclePrescriptionWithPlusCylinderIsTransposedAndSearched(string eye)
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("btnSferoOcc" + eye, "-2,75");
                d.Choose("btnCilOcc" + eye, "0,75");
                // No search runs while the axis is still empty, so after two of the three values
                // the product label is still blank.
                Assert.Equal("", d.Text("oasysProd1" + eye));
                d.Choose("btnAsseOcc" + eye, 90);

                Assert.True(d.Get<PictureBox>("traspPicture" + eye).Visible);
                // Transposing -2,75 / +0,75 / 90 gives sphere -2,75 + 0,75 = -2,00, cylinder -0,75
                // with its sign turned, and axis 90 + 90 = 180. Both brands then find that exact
                // product.
                Assert.Equal("-2,00 / -0,75 / 180", d.Text("oasysProd1" + eye));
                Assert.Equal("-2,00 / -0,75 / 180", d.Text("moistProd1" + eye));
            }
        }

        [Theory]
        [InlineData("Dx")]
        [InlineData("Sx")]
        public void ContactLensPrescriptionIsSearched(string eye)
        {
            using (FormDriver d = new FormDriver())
            {
                // The In buttons take a contact-lens prescription as it stands, so no
                // transposition happens and the values are searched as entered.
                d.EnterLens(eye, "-2,00", "-0,75", 180);

                Assert.Equal("-2,00 / -0,75 / 180", d.Text("oasysProd1" + eye));
                Assert.Equal("-2,00 / -0,75 / 180", d.Text("moistProd1" + eye));
                // This is the first brand's alert text for an exact match. Once a match is found,
                // the lens panel becomes usable.
                Assert.Equal("Prodotto corrispondente alla prescrizione richiesta.", d.Text("textAlert1" + eye));
                Assert.True(d.Get<Panel>("lentPanel" + eye).Enabled);
            }
        }

        [Fact]
        public void PlainClickSelectsAndSuggestionIsSelectedAfterYes()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-0,75", 180);
                // A click on a label that matches the prescription selects it at once, with no
                // popup. selectedBrandDx becomes 1DMFA, the brand shown by the moistProd labels.
                d.Click("moistProd1Dx");
                Assert.Equal("1DMFA", d.Get<string>("selectedBrandDx"));
                Assert.True(d.Get<PictureBox>("ordinaDx").Visible);
                Assert.True(d.Get<PictureBox>("impostaDx").Visible);

                // Changing the axis to 90 makes the search show the neighbours 80 and 100 instead
                // of an exact match.
                d.Choose("btnAsseInDx", 90);
                d.Click("oasysProd2Dx");
                // A click on a suggestion selects nothing yet; it only opens msgForm for
                // confirmation.
                Assert.Equal("", d.Get<string>("selectedProdDx"));
                Assert.True(d.Get<Form>("msgForm").Visible);
                // The yes handler is called directly with a null sender. It selects the suggested
                // product and its brand AOFA.
                d.Call("yesAlertDx_click", null, EventArgs.Empty);
                Assert.Equal("AOFA", d.Get<string>("selectedBrandDx"));
                Assert.Equal("-2,00 / -0,75 / 100", d.Get<string>("selectedProdDx"));
                Assert.True(d.Get<PictureBox>("impostaDx").Visible);
            }
        }

        [Fact]
        public void DoubleClickAndImpostaLoadTheProductIntoTheInputs()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-0,75", 90);
                Control label = d.Get<Control>("oasysProd1Dx");
                // The double click here comes before anything is selected, so the inputs keep the
                // entered axis 90.
                FormDriver.Raise(label, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("90", d.Text("btnAsseInDx"));

                d.Click("oasysProd1Dx");
                d.Call("yesAlertDx_click", null, EventArgs.Empty);
                // After the 80 suggestion is confirmed, the same double click loads that product
                // into the three In buttons.
                FormDriver.Raise(label, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(new[] { "-2,00", "-0,75", "80" }, new[] { d.Text("btnSferoInDx"), d.Text("btnCilindroInDx"), d.Text("btnAsseInDx") });
                d.Click("btnSferoInDx");
                // Reopening a list preselects the button's current value.
                Assert.Equal("-2,00", ((ListBox)d.Get<Form>("select").Controls[0]).SelectedItem);

                d.Choose("btnSferoOccSx", "-2,00");
                d.Choose("btnCilOccSx", "-0,75");
                // These spectacle values already have a minus cylinder, so they are searched
                // unchanged as -2,00 / -0,75 / 180.
                d.Choose("btnAsseOccSx", 180);
                d.Click("moistProd1Sx");
                // impostaSx copies the selected product into the In buttons and enables the
                // correction panel.
                d.Click("impostaSx");
                Assert.Equal(new[] { "-2,00", "-0,75", "180" }, new[] { d.Text("btnSferoInSx"), d.Text("btnCilindroInSx"), d.Text("btnAsseInSx") });
                Assert.True(d.Get<Panel>("correctionPanelSx").Enabled);
            }
        }

        [Theory]
        [InlineData("Dx")]
        [InlineData("Sx")]
        public void OverRefractionCorrectsTheLensAndTheRotationPopupSwitchesMethod(string eye)
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens(eye, "-2,00", "-1,00", 180);
                d.Choose("btnSferoCor" + eye, "0,50");
                d.Choose("btnCilindroCor" + eye, "-0,50");
                d.Choose("btnAsseCor" + eye, "180");
                // With only three of the four correction values chosen, the final labels still
                // show the lens itself.
                Assert.Equal(new[] { "-2,00", "-1,00", "180" }, d.Fin(eye));
                d.Choose("btnRotCor" + eye, "0");
                // With all four values the sums apply: sphere -2,00 + 0,50 = -1,50 and cylinder
                // -1,00 + -0,50 = -1,50, with the shared axis 180 kept.
                Assert.Equal(new[] { "-1,50", "-1,50", "180" }, d.Fin(eye));

                // Clicking the rotation button while corrections are in use opens a popup. Yes
                // switches the eye to rotation, empties the correction buttons and puts the lens
                // values back in the final labels.
                d.AnswerPopup("yesRot" + eye + "_click", () => FormDriver.Raise(d.Get<Control>("lentRotation" + eye), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Assert.False(d.Get<bool>("corrections" + eye + "Enabled"));
                Assert.True(d.Get<bool>("rotation" + eye + "Enabled"));
                Assert.Equal("", d.Text("btnSferoCor" + eye));
                Assert.Equal(new[] { "-2,00", "-1,00", "180" }, d.Fin(eye));
            }
        }

        [Theory]
        [InlineData("Dx", 170, "20", "10")]
        [InlineData("Sx", 10, "-10", "180")]
        public void RotationStepTurnsTheAxisWithinOneTo180(string eye, int asse, string step, string expected)
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens(eye, "-2,00", "-0,75", asse);
                // The step is added to the entered axis and kept within 1 to 180. For Dx, 170 + 20
                // = 190 becomes 10; for Sx, 10 - 10 = 0 becomes 180.
                d.Choose("lentRotation" + eye, step);

                Assert.Equal(expected, d.Text("asseFin" + eye));
                // The search runs again on the turned axis, so the product label follows the final
                // axis.
                Assert.Equal("-2,00 / -0,75 / " + expected, d.Text("oasysProd1" + eye));

                // A new input pick turns the lens back and searches the entered axis again.
                d.Choose("btnSferoIn" + eye, "-2,00");
                Assert.Equal("-2,00 / -0,75 / " + asse, d.Text("oasysProd1" + eye));
            }
        }

        [Fact]
        public void ResetAllEmptiesBothEyesAndRestoresTheNameHint()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-0,75", 180);
                d.EnterLens("Sx", "-2,00", "-0,75", 180);
                d.Get<TextBox>("clientName").Text = "Mario Rossi";

                // One click empties both eyes, the product labels and the client name.
                d.Click("btnResetAll");

                foreach (string eye in new[] { "Dx", "Sx" })
                {
                    Assert.Equal(new[] { "", "", "" }, d.Fin(eye));
                    Assert.Equal("", d.Text("btnSferoIn" + eye));
                    Assert.Equal("", d.Text("oasysProd1" + eye));
                    Assert.False(d.Get<Panel>("lentPanel" + eye).Enabled);
                }
                Assert.Equal("Nome e Cognome", d.Text("clientName"));
                // The hint text comes back in dark gray.
                Assert.Equal(Color.DarkGray, d.Get<TextBox>("clientName").ForeColor);
            }
        }

        [Fact]
        public void PrintedPageCarriesNameBrandBozrTdAndProductOfEachEye()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-0,75", 180);
                d.Click("oasysProd1Dx");
                d.EnterLens("Sx", "-2,00", "-0,75", 170);
                d.Click("moistProd1Sx");
                d.Get<TextBox>("clientName").Text = "Mario Rossi";

                // The page is printed to a PostScript file and turned back into text, so the check
                // only sees the words on the page.
                string page = d.PrintPage();

                Assert.Contains("Mario Rossi", page);
                // BOZR and TD print as the Brand texts hold them, with a point, while products
                // print with commas.
                Assert.Contains("Marca: AOFA   BOZR: 8.4   TD: 14.0", page);
                Assert.Contains("Prodotto: -2,00 / -0,75 / 180", page);
                Assert.Contains("Marca: 1DMFA   BOZR: 8.5   TD: 14.2", page);
                Assert.Contains("Prodotto: -2,00 / -0,75 / 170", page);
            }
        }

        [Fact]
        public void ImportaDBInsertsEachLineAndLogsABadOne()
        {
            using (FormDriver d = new FormDriver())
            {
                MemoryTarget log = new MemoryTarget { Layout = "${message}" };
                NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(log, LogLevel.Info);
                StringWriter console = new StringWriter();
                TextWriter stdout = Console.Out;
                Console.SetOut(console);
                try
                {
                    // The cast to object makes the string array one argument instead of letting
                    // params spread it into four. The empty line and the FALSO line are part of
                    // the input too.
                    d.Call("importaDB", (object)new[] { "201;1;1;VERO;-3,00;-0,75;180;-3,00;-0,75", "", "202;2;1;FALSO;-3,00;-0,75;180;-3,00;-0,75", "203;1;1" });
                }
                finally
                {
                    Console.SetOut(stdout);
                }

                // The console is captured only to find this line, which the import writes.
                Assert.Contains("Tables=44", console.ToString());
                // The three-field line is logged with its own text, and the lines around it still
                // go in.
                Assert.Contains(log.Logs, l => l.StartsWith("Importa riga 203;1;1"));
                d.EnterLens("Dx", "-3,00", "-0,75", 180);
                // After the import, the first brand finds the -3,00 prescription exactly, while
                // the second brand's alert says no product fits the axis.
                Assert.Equal("-3,00 / -0,75 / 180", d.Text("oasysProd1Dx"));
                Assert.Equal("Per l'asse selezionato non è disponibile un prodotto corrispondente.", d.Text("textAlert2Dx"));
            }
        }

        [Fact]
        public void TermsAndInfoShowTheirTexts()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Click("buttonTC");
                d.Click("buttonInfo");
                // Both windows are owned by the form and come in click order: the eula text first,
                // then the guida text, each in its first control.
                Assert.Equal(new[] { Properties.Resources.eula, Properties.Resources.guida }, d.Form.OwnedForms.Select(f => f.Controls[0].Text));
            }
        }

        [Fact]
        public void WindowMovesByItsBackgroundAndItsButtonsMinimiseMaximiseAndClose()
        {
            // Not shown: with no window manager under Xvfb, only the form's own state changes.
            using (FormDriver d = new FormDriver(false))
            {
                Point start = d.Form.Location;
                Control container = d.Get<Control>("mainContainer");
                FormDriver.Raise(container, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                FormDriver.Raise(container, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 40, 0));
                FormDriver.Raise(container, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0));
                FormDriver.Raise(container, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
                // The drag from 10,10 to 60,40 moves the window by 50,30. After the mouse up, a
                // move with no button pressed leaves it where it is.
                Assert.Equal(new Point(start.X + 50, start.Y + 30), d.Form.Location);

                d.Click("btnIcon");
                Assert.Equal(FormWindowState.Minimized, d.Form.WindowState);
                d.Click("btnResize");
                Assert.Equal(FormWindowState.Maximized, d.Form.WindowState);
                // btnResize toggles between maximized and normal.
                d.Click("btnResize");
                Assert.Equal(FormWindowState.Normal, d.Form.WindowState);
                d.Click("btnClose");
                // btnClose disposes the form, so the driver's Dispose skips closing it again.
                Assert.True(d.Form.IsDisposed);
            }
        }
    }
}
