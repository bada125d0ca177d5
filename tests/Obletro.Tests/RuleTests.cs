/*
 * Checks the rules the jobs rest on. These cover search outcomes by cylinder and axis, axis 0,
 * choosing neighbours, the over-refraction sums, the yes and no paths of the popups, and dragging
 * the lens. They also cover list defaults, closing on focus loss, the name hint, and the printed
 * page and its preview. Each test has its own FormDriver and database copy. Each driver sets it-IT
 * again, so the en-US switch in one test does not reach the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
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
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The outcome depends on the cylinder and axis. Cylinder -0,75 at axis 90 gives the
        /// neighbours 80 and 100. Cylinder -1,25 suggests -0,75, cylinder -2,25 is not available,
        /// and -3,00 is out of range with sphere -2,00. In every case except the first, both labels
        /// stay empty.
        /// </summary>
        [Theory]
        [InlineData("Dx", "-0,75", 90, "-2,00 / -0,75 / 80", "-2,00 / -0,75 / 100", "Per l'asse selezionato non è disponibile un prodotto corrispondente. I prodotti mostrati sono i più simili alla prescrizione richiesta.")]
        [InlineData("Sx", "-0,75", 90, "-2,00 / -0,75 / 80", "-2,00 / -0,75 / 100", "Per l'asse selezionato non è disponibile un prodotto corrispondente. I prodotti mostrati sono i più simili alla prescrizione richiesta.")]
        [InlineData("Dx", "-1,25", 180, "", "", "Ti consigliamo di provare il cilindro : -0,75")]
        [InlineData("Sx", "-1,25", 180, "", "", "Ti consigliamo di provare il cilindro : -0,75")]
        [InlineData("Dx", "-2,25", 180, "", "", "Il cilindro selezionato non è disponibile.")]
        [InlineData("Sx", "-2,25", 180, "", "", "Il cilindro selezionato non è disponibile.")]
        [InlineData("Dx", "-3,00", 180, "", "", "La combinazione sfero-cilindro selezionata è fuori range.")]
        [InlineData("Sx", "-3,00", 180, "", "", "La combinazione sfero-cilindro selezionata è fuori range.")]
        public void SearchOutcomeFillsTheLabelsAndTheAlertOfTheBrand(string eye, string cilindro, int asse, string prod1, string prod2, string alert)
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens(eye, "-2,00", cilindro, asse);

                Assert.Equal(prod1, d.Text("oasysProd1" + eye));
                Assert.Equal(prod2, d.Text("oasysProd2" + eye));
                Assert.Equal(alert, d.Text("textAlert1" + eye));
                // Both brands give the same first product for these prescriptions, so only
                // moistProd1 is compared.
                Assert.Equal(prod1, d.Text("moistProd1" + eye));
            }
        }

        [Theory]
        [InlineData("Dx")]
        [InlineData("Sx")]
        public void AxisZeroIsSearchedAs180(string eye)
        {
            using (FormDriver d = new FormDriver())
            {
                // The final labels are filled directly, skipping the buttons, so the search sees
                // an axis of 0.
                d.Get<Label>("sferoFin" + eye).Text = "-2,00";
                d.Get<Label>("cilindroFin" + eye).Text = "-0,75";
                d.Get<Label>("asseFin" + eye).Text = "0";
                // The two search methods differ in the case of their names, SX against Dx.
                d.Call(eye == "Dx" ? "searchLentiAllBrandDx" : "searchLentiAllBrandSX");

                // Axis 0 is searched as 180.
                Assert.Equal("-2,00 / -0,75 / 180", d.Text("oasysProd1" + eye));
            }
        }

        [Fact]
        public void SearchMax2KeepsTheTwoNearestCasesNearestFirst()
        {
            using (FormDriver d = new FormDriver(false))
            {
                // With a target of 10 the distances are 9, 2, 5, 1 and 20.
                List<QueryResult> vicini = new[] { 1, 12, 5, 9, 30 }.Select(id => new QueryResult { idCaso = id }).ToList();

                List<QueryResult> kept = (List<QueryResult>)d.Call("searchMax2", 10, vicini);

                // So id 9 at distance 1 comes first and id 12 at distance 2 second; the rest are
                // dropped.
                Assert.Equal(new[] { 9, 12 }, kept.Select(q => q.idCaso));
            }
        }

        [Fact]
        public void SearchOnADatabaseWithoutTablesIsLoggedAndLeavesTheLabelsEmpty()
        {
            using (FormDriver d = new FormDriver())
            {
                MemoryTarget log = new MemoryTarget { Layout = "${level} ${message}" };
                NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(log, LogLevel.Info);
                // Without the copied file the connection opens an empty database, so the select
                // fails for lack of a table.
                File.Delete(Path.Combine(d.Dir, "DatabaseBelvarex.db"));

                d.EnterLens("Dx", "-2,00", "-0,75", 180);

                Assert.Equal("", d.Text("oasysProd1Dx"));
                // The failure is logged at Error level under the eye's prefix and the labels stay
                // empty.
                Assert.Contains(log.Logs, l => l.StartsWith("Error Search brand Dx") && l.Contains("no such table"));
            }
        }

        [Fact]
        public void UnconfirmedSuggestionIsNotSelectedAndNoClearsItsHighlight()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-0,75", 90);
                // At axis 90 moistProd2Dx holds a suggestion, so the click only opens the popup.
                d.Click("moistProd2Dx");
                // The highlight is set by hand so the test can see the no answer clear it.
                d.Get<Label>("moistProd2Dx").BackColor = Color.Cyan;
                d.Call("noAlertDx_click", null, EventArgs.Empty);

                Assert.Equal("", d.Get<string>("selectedBrandDx"));
                Assert.False(d.Get<PictureBox>("impostaDx").Visible);
                // After no, nothing is selected, imposta stays hidden and the label goes back to
                // transparent.
                Assert.Equal(Color.Transparent, d.Get<Label>("moistProd2Dx").BackColor);
            }
        }

        [Fact]
        public void OverRefractionWaitsForAllFourValues()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Dx", "-2,00", "-1,00", 180);
                d.Choose("btnSferoCorDx", "0,50");
                d.Choose("btnCilindroCorDx", "-0,50");
                d.Choose("btnAsseCorDx", "180");

                Assert.Equal(new[] { "-2,00", "-1,00", "180" }, d.Fin("Dx"));
                // Three of the four correction values change nothing, though correction mode is
                // already on.
                Assert.True(d.Get<bool>("correctionsDxEnabled"));
            }
        }

        [Theory]
        [InlineData("Dx", 90, "-0,25", "80", "0", "-1,00", "90")]
        [InlineData("Sx", 90, "-0,25", "80", "0", "-1,00", "90")]
        [InlineData("Dx", 20, "-0,50", "0", "20", "-1,25", "20")]
        [InlineData("Sx", 20, "-0,50", "0", "20", "-1,25", "20")]
        public void OverRefractionAxisTakesTheRotationBackAndTheNearestTen(string eye, int asse, string cilindro, string asseCor, string rot, string cilindroFin, string asseFin)
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens(eye, "-2,00", "-0,75", asse);
                d.Choose("btnSferoCor" + eye, "0,00");
                d.Choose("btnCilindroCor" + eye, cilindro);
                d.Choose("btnAsseCor" + eye, asseCor);
                d.Choose("btnRotCor" + eye, rot);

                // First rows: cylinders -0,75 and -0,25 on axes 90 and 80 with no rotation sum to
                // -1,00 on axis 90. Last rows: the lens at 20 and a correction axis of 0 with
                // rotation 20 end on axis 20, with -0,75 + -0,50 = -1,25.
                Assert.Equal(new[] { "-2,00", cilindroFin, asseFin }, d.Fin(eye));
            }
        }

        [Fact]
        public void CorrectionAfterARotationAsksAndNoKeepsTheRotation()
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens("Sx", "-2,00", "-0,75", 170);
                // Turning 170 by 20 gives 190, so the final axis becomes 10.
                d.Choose("lentRotationSx", "20");

                // A correction click while a rotation is set opens a popup; no keeps the rotation
                // and leaves the correction button empty.
                d.AnswerPopup("noCorSx_click", () => d.Click("btnSferoCorSx"));

                Assert.True(d.Get<bool>("rotationSxEnabled"));
                Assert.Equal("20", d.Text("lentRotationSx"));
                Assert.Equal("10", d.Text("asseFinSx"));
                Assert.Equal("", d.Text("btnSferoCorSx"));
            }
        }

        [Theory]
        [InlineData("Dx")]
        [InlineData("Sx")]
        public void DraggingTheLensFromItsGrabPointPicksTheStepUnderThePointer(string eye)
        {
            using (FormDriver d = new FormDriver())
            {
                d.EnterLens(eye, "-2,00", "-0,75", 180);
                PictureBox lent = d.Get<PictureBox>("lent" + eye);
                Point at = lent.Location;

                // The pointer is given in form coordinates 30,150 and turned into the lens's own
                // by subtracting its location.
                FormDriver.Raise(lent, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30 - at.X, 150 - at.Y, 0));
                FormDriver.Raise(lent, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 1, lent.Height / 2, 0));
                // The grab point 30,150 with the pointer moved to the lens's left edge picks step
                // 0.
                Assert.Equal("0", d.Text("lentRotation" + eye));

                FormDriver.Raise(lent, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 110 - at.X, 150 - at.Y, 0));
                FormDriver.Raise(lent, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 1, lent.Height / 2, 0));
                FormDriver.Raise(lent, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, lent.Height / 2, 0));

                // The grab point 110,150 with the same move picks step 40, which the mouse up
                // applies to the final axis.
                Assert.Equal("40", d.Text("lentRotation" + eye));
                Assert.Equal("40", d.Text("asseFin" + eye));
                // The lens now shows a turned copy, and originalImage is left as it was.
                Assert.NotSame(d.Get<Image>("originalImage"), lent.Image);
            }
        }

        [Fact]
        public void ReturnOnANewListTakesTheZeroDefaultWhereTheDecimalSeparatorIsAPoint()
        {
            using (FormDriver d = new FormDriver())
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                foreach (string button in new[] { "btnSferoInSx", "btnSferoCorDx" })
                {
                    d.Click(button);
                    // Return on a list with nothing picked takes the zero default, formatted in
                    // the current culture, so en-US gives 0.00.
                    FormDriver.Raise(d.Get<Form>("select").Controls[0], "OnKeyDown", new KeyEventArgs(Keys.Return));

                    Assert.Equal("0.00", d.Text(button));
                }
            }
        }

        [Fact]
        public void ListsAndPopupsCloseWhenTheyLoseFocusAndNotTwice()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Click("btnSferoInDx");
                Form list = d.Get<Form>("select");
                FormDriver.Raise(list, "OnDeactivate", EventArgs.Empty);
                // Losing focus disposes the list, and the button keeps its empty text.
                Assert.True(list.IsDisposed);
                Assert.Equal("", d.Text("btnSferoInDx"));

                d.Choose("btnSferoInDx", "-2,00");
                // This list was already closed by the pick, so a second deactivate must pass
                // without error.
                FormDriver.Raise(d.Get<Form>("select"), "OnDeactivate", EventArgs.Empty);

                d.EnterLens("Dx", "-2,00", "-0,75", 90);
                d.Click("oasysProd1Dx");
                Form popup = d.Get<Form>("msgForm");
                FormDriver.Raise(popup, "OnDeactivate", EventArgs.Empty);
                // The popup is only hidden on focus loss, so it can still be answered afterwards.
                Assert.False(popup.Visible);
                d.Call("yesAlertDx_click", null, EventArgs.Empty);
                // After the answer, another deactivate must likewise do nothing harmful.
                FormDriver.Raise(popup, "OnDeactivate", EventArgs.Empty);
            }
        }

        [Fact]
        public void NameHintClearsOnClickTypedTextIsBlackAndAnEmptyFieldGetsTheHintBack()
        {
            using (FormDriver d = new FormDriver())
            {
                TextBox name = d.Get<TextBox>("clientName");
                // A click on the hint empties the field.
                FormDriver.Raise(name, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("", name.Text);
                name.Text = "Anna";
                Assert.Equal(Color.Black, name.ForeColor);
                FormDriver.Raise(name, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // A click on typed text leaves it as it is.
                Assert.Equal("Anna", name.Text);

                name.Text = "";
                FormDriver.Raise(name, "OnLeave", EventArgs.Empty);
                // Leaving an empty field restores the hint in dark gray.
                Assert.Equal("Nome e Cognome", name.Text);
                Assert.Equal(Color.DarkGray, name.ForeColor);
            }
        }

        [Fact]
        public void PrintedPageLeavesOutTheHintAndSaysWhenNoProductIsChosen()
        {
            using (FormDriver d = new FormDriver())
            {
                string page = d.PrintPage();

                Assert.DoesNotContain("Nome e Cognome", page);
                // With nothing chosen the page has one "Nessun prodotto selezionato" line for each
                // eye, and the hint is not printed as a name.
                Assert.Equal(2, page.Split('\n').Count(l => l.Trim() == "Nessun prodotto selezionato"));
            }
        }

        [Fact]
        public void EveryPrintPreviewShowsThePage()
        {
            using (FormDriver d = new FormDriver())
            {
                for (int volta = 0; volta < 3; volta++)
                {
                    PrintPreviewDialog shown = null;
                    int whitePixels = 0;
                    int ticks = 0;
                    // Clicking btnPrint opens the preview modally. The check runs from the
                    // preview's own message loop.
                    FormDriver.Modal(() => d.Click("btnPrint"), () =>
                    {
                        shown = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(f => f.Visible);
                        // It waits ten 50 ms ticks after the preview appears, so that the page can
                        // be drawn.
                        if (shown == null || ++ticks < 10)
                        {
                            return false;
                        }
                        Control control = shown.PrintPreviewControl;
                        using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
                        {
                            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                            // Every second pixel in each direction is sampled, which is a quarter
                            // of the area.
                            for (int x = 0; x < bitmap.Width; x += 2)
                            {
                                for (int y = 0; y < bitmap.Height; y += 2)
                                {
                                    if (bitmap.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                                    {
                                        whitePixels++;
                                    }
                                }
                            }
                        }
                        shown.Close();
                        return true;
                    });

                    Assert.Same(d.Get<System.Drawing.Printing.PrintDocument>("printDocument1"), shown.Document);
                    // More than 100 white samples count as a visible page. The check repeats for
                    // each of the three openings.
                    Assert.True(whitePixels > 100, "preview " + (volta + 1) + " shows no page");
                }
            }
        }
    }
}
