/*
 * Drives the Sx side of the form: borderless popup lists pick the three In values, the three Occ
 * values and four correction values, and each pick flows on into resets, lens-value derivation and
 * searchLentiAllBrandSX. Every list popup is held in the shared select field, which the matching
 * click or Enter handler closes and disposes after reading the chosen item, so only the latest
 * popup is tracked. Choosing an In value, or working out Occ values through getLentValueSx, writes
 * the sferoFin, cilindroFin and asseFin NoCorrections fields, and calculateCorrectionSX starts
 * from those fields rather than from the labels it overwrites. A new In value calls resetCentreSx,
 * so the Occ values and product labels must be chosen again afterwards. While rotationSxEnabled is
 * true, the correction buttons show a modal Yes/No popup instead of their list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Obletro {
    public partial class Form1 : Form {

        /// <summary>
        /// Builds a borderless popup around a list of values and stores it in the shared select
        /// field, replacing any popup reference held there, because listSferoInSx_click and
        /// listSferoInSx_KeyDown close and dispose whatever that field holds.
        /// </summary>
        private void btnSferoInSx_Click(object sender, EventArgs e) {
            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            // Adds the offsets of the form, mainContainer, inputPanelSx and the clicked button so
            // the popup's corner sits at the button's left edge, 23 pixels lower; the sender must
            // be a Button or the cast throws.
            select.Location = new Point(this.Location.X + mainContainer.Location.X + inputPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + inputPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

            ListBox lb = new ListBox();
            // A step of 0.25 is exact in binary floating point, so the counter never drifts: it
            // lands exactly on -15.00 and the list holds 101 entries, from 10.00 down to -15.00.
            for (float i = 10.00f; i >= -15.00f; i -= 0.25f) {
                lb.Items.Add(i.ToString("F2"));
            }
            if (btnSferoInSx.Text == "") {
                // The default is formatted with F2 in the current culture, as the entries are, so
                // it is found whatever the decimal separator. The same holds for the other
                // quarter-dioptre lists.
                lb.SelectedIndex = lb.Items.IndexOf(0f.ToString("F2"));
            } else {
                // A button text that is not one of the formatted entries gives IndexOf -1, and a
                // SelectedIndex of -1 leaves nothing selected.
                lb.SelectedIndex = lb.Items.IndexOf(btnSferoInSx.Text);
            }
            lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb.Dock = System.Windows.Forms.DockStyle.Fill;
            lb.Click += new System.EventHandler(listSferoInSx_click);
            lb.KeyDown += new KeyEventHandler(listSferoInSx_KeyDown);
            select.Controls.Add(lb);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();
        }

        /// <summary>
        /// Commits the clicked In value, clears everything derived from the previous one and, once
        /// all three In values are set, enables the lens and correction panels and runs the search.
        /// </summary>
        private void listSferoInSx_click(object sender, EventArgs e) {
            // The item is read before the popup is closed and disposed, since disposing the form
            // also disposes the list it owns.
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnSferoInSx.Text = selectedItem;
            // This field, not the button text, is the baseline that calculateCorrectionSX later
            // parses, so it is updated together with the button.
            sferoFinNoCorrectionsSx = selectedItem;
            resetFinSx();

            // resetCentreSx blanks the three Occ buttons, so after any In change
            // checkAllOccSxReady stays false until the Occ values are picked again.
            resetCentreSx();
            resetCorrectionBoxSx(false);
            resetLentBoxSx(false);
            oasysProd1Sx.Text = "";
            oasysProd2Sx.Text = "";
            moistProd1Sx.Text = "";
            moistProd2Sx.Text = "";

            // Only true when all three In buttons have text; a chosen value of "0.00" still counts
            // as set.
            if (checkAllInputSxReady()) {
                lentPanelSx.Enabled = true;
                correctionPanelSx.Enabled = true;
                searchLentiAllBrandSX();
            }
        }

        /// <summary>
        /// Keyboard counterpart of listSferoInSx_click: only Enter commits; arrow keys just move
        /// the selection inside the list.
        /// </summary>
        private void listSferoInSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnSferoInSx.Text = selectedItem;
                sferoFinNoCorrectionsSx = selectedItem;
                resetFinSx();

                resetCentreSx();
                resetCorrectionBoxSx(false);
                resetLentBoxSx(false);
                oasysProd1Sx.Text = "";
                oasysProd2Sx.Text = "";
                moistProd1Sx.Text = "";
                moistProd2Sx.Text = "";

                if (checkAllInputSxReady()) {
                    lentPanelSx.Enabled = true;
                    correctionPanelSx.Enabled = true;
                    searchLentiAllBrandSX();
                }
            }
        }

        /// <summary>
        /// Same popup as btnSferoInSx_Click, but the list carries only zero and minus values.
        /// </summary>
        private void btnCilindroInSx_Click(object sender, EventArgs e) {
            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + inputPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + inputPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

            ListBox lb = new ListBox();
            // Holds 25 entries, 0.00 down to -6.00; with no plus values here, a transposition done
            // from these inputs by trasponiTuttoSx always starts from a zero or minus value.
            for (float i = 0.00f; i >= -6.00f; i -= 0.25f) {
                lb.Items.Add(i.ToString("F2"));
            }
            if (btnCilindroInSx.Text == "") {
                lb.SelectedIndex = lb.Items.IndexOf(0f.ToString("F2"));
            } else {
                lb.SelectedIndex = lb.Items.IndexOf(btnCilindroInSx.Text);
            }
            lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb.Dock = System.Windows.Forms.DockStyle.Fill;
            lb.Click += new System.EventHandler(listCilindroInSx_click);
            lb.KeyDown += new KeyEventHandler(listCilindroInSx_KeyDown);
            select.Controls.Add(lb);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();
        }

        /// <summary>
        /// Commits the In value from the second list; besides the shared resets it hides
        /// traspPictureSx, the picture getLentValueSx shows when it transposes.
        /// </summary>
        private void listCilindroInSx_click(object sender, EventArgs e) {
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnCilindroInSx.Text = selectedItem;
            cilindroFinNoCorrectionsSx = selectedItem;
            resetFinSx();
            traspPictureSx.Visible = false;

            resetCentreSx();
            resetCorrectionBoxSx(false);
            resetLentBoxSx(false);
            oasysProd1Sx.Text = "";
            oasysProd2Sx.Text = "";
            moistProd1Sx.Text = "";
            moistProd2Sx.Text = "";

            if (checkAllInputSxReady()) {
                lentPanelSx.Enabled = true;
                correctionPanelSx.Enabled = true;
                searchLentiAllBrandSX();
            }
        }

        /// <summary>
        /// Enter-key counterpart of listCilindroInSx_click, with the same steps in the same order.
        /// </summary>
        private void listCilindroInSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnCilindroInSx.Text = selectedItem;
                cilindroFinNoCorrectionsSx = selectedItem;
                resetFinSx();
                traspPictureSx.Visible = false;

                resetCentreSx();
                resetCorrectionBoxSx(false);
                resetLentBoxSx(false);
                oasysProd1Sx.Text = "";
                oasysProd2Sx.Text = "";
                moistProd1Sx.Text = "";
                moistProd2Sx.Text = "";

                if (checkAllInputSxReady()) {
                    lentPanelSx.Enabled = true;
                    correctionPanelSx.Enabled = true;
                    searchLentiAllBrandSX();
                }
            }
        }

        /// <summary>
        /// Axis popup: the list holds boxed ints rather than strings, so lookups must pass an int.
        /// </summary>
        private void btnAsseInSx_Click(object sender, EventArgs e) {
            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + inputPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + inputPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);


            ListBox lb = new ListBox();
            // Holds 18 entries, 10 to 180 in steps of 10; 0 is not offered.
            for (int i = 10; i <= 180; i += 10) {
                lb.Items.Add(i);
            }
            if (btnAsseInSx.Text == "") {
                lb.SelectedIndex = lb.Items.IndexOf(10);
            } else {
                // Parses the button text back to an int so IndexOf matches the boxed item; text
                // that is not a whole number throws FormatException, which this handler does not
                // catch.
                lb.SelectedIndex = lb.Items.IndexOf(Int32.Parse(btnAsseInSx.Text));
            }
            lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb.Dock = System.Windows.Forms.DockStyle.Fill;
            lb.Click += new System.EventHandler(listAsseInSx_click);
            lb.KeyDown += new KeyEventHandler(listAsseInSx_KeyDown);
            select.Controls.Add(lb);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();
        }

        /// <summary>
        /// Commits the axis; SelectedItem.ToString() turns the boxed int back into text such as
        /// "120".
        /// </summary>
        private void listAsseInSx_click(object sender, EventArgs e) {
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnAsseInSx.Text = selectedItem;
            asseFinNoCorrectionsSx = selectedItem;
            resetFinSx();

            resetCentreSx();
            resetCorrectionBoxSx(false);
            resetLentBoxSx(false);
            oasysProd1Sx.Text = "";
            oasysProd2Sx.Text = "";
            moistProd1Sx.Text = "";
            moistProd2Sx.Text = "";

            if (checkAllInputSxReady()) {
                lentPanelSx.Enabled = true;
                correctionPanelSx.Enabled = true;
                searchLentiAllBrandSX();
            }
        }

        /// <summary>
        /// Enter-key counterpart of listAsseInSx_click.
        /// </summary>
        private void listAsseInSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnAsseInSx.Text = selectedItem;
                asseFinNoCorrectionsSx = selectedItem;
                resetFinSx();

                resetCentreSx();
                resetCorrectionBoxSx(false);
                resetLentBoxSx(false);
                oasysProd1Sx.Text = "";
                oasysProd2Sx.Text = "";
                moistProd1Sx.Text = "";
                moistProd2Sx.Text = "";

                if (checkAllInputSxReady()) {
                    lentPanelSx.Enabled = true;
                    correctionPanelSx.Enabled = true;
                    searchLentiAllBrandSX();
                }
            }
        }

        /// <summary>
        /// Opens a spectacle value list under the clicked button of panelProdSx, with the current
        /// text preselected, as the right eye's Occ buttons do.
        /// </summary>
        private void showOccListSx(object sender, ListBox lb, object current, EventHandler click, KeyEventHandler keyDown) {
            // Only places and wires the list the caller has already filled; this popup is 86
            // pixels wide and shifted 5 pixels right of the button, measured from panelProdSx
            // instead of inputPanelSx.
            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(86, 80);
            select.ClientSize = new Size(86, 80);
            select.MinimumSize = new Size(86, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + panelProdSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X + 5,
                this.Location.Y + mainContainer.Location.Y + panelProdSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);
            // The current value must have the same type as the items, a string for the value lists
            // and a boxed int for the axis list; a mismatch gives -1 and no selection.
            lb.SelectedIndex = lb.Items.IndexOf(current);
            lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb.Dock = System.Windows.Forms.DockStyle.Fill;
            lb.Click += click;
            lb.KeyDown += keyDown;
            select.Controls.Add(lb);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();
        }

        /// <summary>
        /// The list is the same 101 quarter-step entries as the In list, built by the caller before
        /// showOccListSx is called.
        /// </summary>
        private void btnSferoOccSx_Click(object sender, EventArgs e) {
            ListBox lb = new ListBox();
            for (float i = 10.00f; i >= -15.00f; i -= 0.25f) {
                lb.Items.Add(i.ToString("F2"));
            }
            // An empty button falls back to 0f formatted with F2 in the current culture, so it
            // matches the item text.
            showOccListSx(sender, lb, btnSferoOccSx.Text == "" ? 0f.ToString("F2") : btnSferoOccSx.Text, listSferoOccSx_click, listSferoOccSx_KeyDown);
        }

        /// <summary>
        /// Writes the choice before closing, since the argument is evaluated while the list still
        /// exists; occSxChanged then clears the dependent boxes.
        /// </summary>
        private void listSferoOccSx_click(object sender, EventArgs e) {
            btnSferoOccSx.Text = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            occSxChanged();
        }

        /// <summary>
        /// Keys.Return and Keys.Enter share one value, so this reacts to the same key as the In and
        /// correction lists.
        /// </summary>
        private void listSferoOccSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                listSferoOccSx_click(sender, e);
            }
        }

        /// <summary>
        /// The list holds 49 entries from 6.00 down to -6.00.
        /// </summary>
        private void btnCilOccSx_Click(object sender, EventArgs e) {
            ListBox lb = new ListBox();
            // Both signs: a plus cylinder is transposed by getLentValueSx.
            for (float i = 6.00f; i >= -6.00f; i -= 0.25f) {
                lb.Items.Add(i.ToString("F2"));
            }
            showOccListSx(sender, lb, btnCilOccSx.Text == "" ? 0f.ToString("F2") : btnCilOccSx.Text, listCilOccSx_click, listCilOccSx_KeyDown);
        }

        private void listCilOccSx_click(object sender, EventArgs e) {
            btnCilOccSx.Text = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            occSxChanged();
        }

        private void listCilOccSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                listCilOccSx_click(sender, e);
            }
        }

        private void btnAsseOccSx_Click(object sender, EventArgs e) {
            ListBox lb = new ListBox();
            // Boxed ints, as in the other axis lists, so the saved text is parsed back.
            for (int i = 10; i <= 180; i += 10) {
                lb.Items.Add(i);
            }
            // An empty button selects 10, the first entry.
            showOccListSx(sender, lb, btnAsseOccSx.Text == "" ? 10 : Int32.Parse(btnAsseOccSx.Text), listAsseOccSx_click, listAsseOccSx_KeyDown);
        }

        private void listAsseOccSx_click(object sender, EventArgs e) {
            btnAsseOccSx.Text = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            occSxChanged();
        }

        private void listAsseOccSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                listAsseOccSx_click(sender, e);
            }
        }

        /// <summary>
        /// A new spectacle value clears the boxes and product labels derived from the old ones,
        /// and once all three are chosen the lens values are worked out and searched.
        /// </summary>
        private void occSxChanged() {
            // Each pick invalidates the correction and lens boxes and the product labels computed
            // from the old Occ values.
            resetCorrectionBoxSx(false);
            resetLentBoxSx(false);
            oasysProd1Sx.Text = "";
            oasysProd2Sx.Text = "";
            moistProd1Sx.Text = "";
            moistProd2Sx.Text = "";

            // getLentValueSx must run before the search because it fills the Fin labels and
            // baseline fields the search follows.
            if (checkAllOccSxReady()) {
                getLentValueSx();
                searchLentiAllBrandSX();
            }
        }

        /// <summary>
        /// True only when every In button has text; the text is not parsed here.
        /// </summary>
        private bool checkAllInputSxReady() {
            if (btnSferoInSx.Text.Length == 0 || btnCilindroInSx.Text.Length == 0 || btnAsseInSx.Text.Length == 0) {
                return false;
            } else return true;
        }

        /// <summary>
        /// True only when every Occ button has text; getLentValueSx does the parsing.
        /// </summary>
        private bool checkAllOccSxReady() {
            if (btnSferoOccSx.Text.Length == 0 || btnCilOccSx.Text.Length == 0 || btnAsseOccSx.Text.Length == 0) {
                return false;
            } else return true;
        }

        /// <summary>
        /// Turns the Occ values into lens values: a plus cylinder is transposed to its minus form,
        /// and the result goes into the Fin labels and the NoCorrections baseline fields.
        /// </summary>
        private void getLentValueSx() {
            try {
                resetInputSx();
                logger.Info("Valori Lenti");
                double sfero = Convert.ToDouble(btnSferoOccSx.Text);
                double cil = Convert.ToDouble(btnCilOccSx.Text);
                Int16 asse = Convert.ToInt16(btnAsseOccSx.Text);
                // Transposition example: sfero -2.00, cil +1.50, asse 30 become sfero -0.5, cil
                // -1.5, asse 120; a zero or minus cylinder is kept as it is.
                if (cil > 0) {
                    traspPictureSx.Visible = true;
                    logger.Info("TrapostaSx");
                    try {
                        sfero += cil;
                        cil = cil * -1.00;
                        // Turns the axis by 90 within 1..180: 120 becomes 30, 30 becomes 120, and
                        // 90 becomes 180 instead of 0.
                        if (asse > 90) {
                            asse -= 90;
                        } else if (asse < 90) {
                            asse += 90;
                        } else asse = 180;
                    } catch (Exception exc) {
                        logger.Error("Trasposta Sx : {0}", exc.ToString());
                    }
                } else traspPictureSx.Visible = false;
                // ToString without a format writes the shortest form, for example "-0.5" rather
                // than "-0.50"; both the label and the baseline field get the same text.
                sferoFinNoCorrectionsSx = sferoFinSx.Text = sfero.ToString();
                cilindroFinNoCorrectionsSx = cilindroFinSx.Text = cil.ToString();
                asseFinNoCorrectionsSx = asseFinSx.Text = asse.ToString();
            } catch (Exception exc) {
                logger.Error("Valori lenti Sx : {0}", exc.ToString());
            }
        }

        /// <summary>
        /// Applies selectedProdSx as input, enables the lens and correction panels, hides this
        /// button and shows the picture chosen by brand.
        /// </summary>
        private void impostaSx_Click(object sender, EventArgs e) {
            resetInputSx();
            setInputSx(selectedProdSx);
            Console.WriteLine(selectedProdSx);
            lentPanelSx.Enabled = true;
            correctionPanelSx.Enabled = true;
            impostaSx.Visible = false;
            // The brand is read here, before resetCentreSx at the end clears selectedBrandSx and
            // selectedProdSx; moving that reset earlier would always show prod_2.
            if (selectedBrandSx == "AOFA") {
                pictureLacSx.Image = Obletro.Properties.Resources.prod_1;
            } else {
                pictureLacSx.Image = Obletro.Properties.Resources.prod_2;
            }
            pictureLacSx.Visible = true;
            resetCentreSx();
        }

        /// <summary>
        /// With manual rotation active, the click opens only the confirmation popup; after a Yes
        /// the list is not opened, so the button has to be clicked again.
        /// </summary>
        private void btnSferoCorSx_Click(object sender, EventArgs e) {
            if (rotationSxEnabled == true) {
                showPopCorSx();
            } else {
                select = new Form();
                select.AutoScroll = true;
                select.Size = new Size(100, 80);
                select.ClientSize = new Size(100, 80);
                select.MinimumSize = new Size(100, 80);
                select.Padding = new Padding(0);
                select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                select.StartPosition = FormStartPosition.Manual;
                // Positioned from correctionPanelSx, in which these correction buttons sit, with
                // the same 23-pixel drop as the other popups.
                select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X, 
                    this.Location.Y + mainContainer.Location.Y + correctionPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

                ListBox lb = new ListBox();
                // Holds 81 entries, 10.00 down to -10.00 in quarter steps.
                for (float i = 10.00f; i >= -10.00f; i -= 0.25f) {
                    lb.Items.Add(i.ToString("F2"));
                }
                if (btnSferoCorSx.Text == "") {
                    lb.SelectedIndex = lb.Items.IndexOf(0f.ToString("F2"));
                } else {
                    lb.SelectedIndex = lb.Items.IndexOf(btnSferoCorSx.Text);
                }
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lb.Dock = System.Windows.Forms.DockStyle.Fill;
                lb.Click += new System.EventHandler(listSferoCorrSx_click);
                lb.KeyDown += new KeyEventHandler(listSferoCorrSx_KeyDown);
                select.Controls.Add(lb);
                select.Deactivate += new EventHandler(select_Deactivate);
                select.Show();
            }

        }

        /// <summary>
        /// Marks corrections as in use, commits the value and recalculates; calculateCorrectionSX
        /// returns at once until all four correction buttons have text.
        /// </summary>
        private void listSferoCorrSx_click(object sender, EventArgs e) {
            correctionsSxEnabled = true;
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnSferoCorSx.Text = selectedItem;
            calculateCorrectionSX();
        }

        /// <summary>
        /// Enter-key counterpart of listSferoCorrSx_click.
        /// </summary>
        private void listSferoCorrSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                correctionsSxEnabled = true;
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnSferoCorSx.Text = selectedItem;
                calculateCorrectionSX();
            }
        }

        /// <summary>
        /// Same flow as btnSferoCorSx_Click, for the correction cylinder.
        /// </summary>
        private void btnCilindroCorSx_Click(object sender, EventArgs e) {
            if (rotationSxEnabled == true) {
                showPopCorSx();
            } else {
                select = new Form();
                select.AutoScroll = true;
                select.Size = new Size(100, 80);
                select.ClientSize = new Size(100, 80);
                select.MinimumSize = new Size(100, 80);
                select.Padding = new Padding(0);
                select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                select.StartPosition = FormStartPosition.Manual;
                select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                    this.Location.Y + mainContainer.Location.Y + correctionPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

                ListBox lb = new ListBox();
                // Both signs are offered, 49 entries from 6.00 to -6.00, since the cylinder is
                // combined by magnitude and angle in calculateCorrectionSX.
                for (float i = 6.00f; i >= -6.00f; i -= 0.25f) {
                    lb.Items.Add(i.ToString("F2"));
                }
                if (btnCilindroCorSx.Text == "") {
                    lb.SelectedIndex = lb.Items.IndexOf(0f.ToString("F2"));
                } else {
                    lb.SelectedIndex = lb.Items.IndexOf(btnCilindroCorSx.Text);
                }
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lb.Dock = System.Windows.Forms.DockStyle.Fill;
                lb.Click += new System.EventHandler(listCilindroCorrSx_click);
                lb.KeyDown += new KeyEventHandler(listCilindroCorrSx_keyDown);
                select.Controls.Add(lb);
                select.Deactivate += new EventHandler(select_Deactivate);
                select.Show();
            }

        }

        /// <summary>
        /// Commits the correction cylinder and recalculates.
        /// </summary>
        private void listCilindroCorrSx_click(object sender, EventArgs e) {
            correctionsSxEnabled = true;
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnCilindroCorSx.Text = selectedItem;
            calculateCorrectionSX();
        }

        /// <summary>
        /// Enter-key counterpart of listCilindroCorrSx_click.
        /// </summary>
        private void listCilindroCorrSx_keyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                correctionsSxEnabled = true;
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnCilindroCorSx.Text = selectedItem;
                calculateCorrectionSX();
            }
        }

        /// <summary>
        /// Same flow, for the correction axis.
        /// </summary>
        private void btnAsseCorSx_Click(object sender, EventArgs e) {
            if (rotationSxEnabled == true) {
                showPopCorSx();
            } else {
                select = new Form();
                select.AutoScroll = true;
                select.Size = new Size(100, 80);
                select.ClientSize = new Size(100, 80);
                select.MinimumSize = new Size(100, 80);
                select.Padding = new Padding(0);
                select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                select.StartPosition = FormStartPosition.Manual;
                select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                    this.Location.Y + mainContainer.Location.Y + correctionPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

                ListBox lb = new ListBox();
                // Unlike the In and Occ axis lists, these items are strings, 19 of them from "0"
                // to "180", so the button text is looked up directly without parsing.
                for (int i = 0; i <= 180; i += 10) {
                    lb.Items.Add(i.ToString());
                }
                if (btnAsseCorSx.Text == "") {
                    lb.SelectedIndex = lb.Items.IndexOf("0");
                } else {
                    lb.SelectedIndex = lb.Items.IndexOf(btnAsseCorSx.Text);
                }
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lb.Dock = System.Windows.Forms.DockStyle.Fill;
                lb.Click += new System.EventHandler(listAsseCorrSx_click);
                lb.KeyDown += new KeyEventHandler(listAsseCorrSx_KeyDown);
                select.Controls.Add(lb);
                select.Deactivate += new EventHandler(select_Deactivate);
                select.Show();
            }
        }

        /// <summary>
        /// Commits the correction axis and recalculates.
        /// </summary>
        private void listAsseCorrSx_click(object sender, EventArgs e) {
            correctionsSxEnabled = true;
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnAsseCorSx.Text = selectedItem;
            calculateCorrectionSX();
        }

        /// <summary>
        /// Enter-key counterpart of listAsseCorrSx_click.
        /// </summary>
        private void listAsseCorrSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                correctionsSxEnabled = true;
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnAsseCorSx.Text = selectedItem;
                calculateCorrectionSX();
            }
        }

        /// <summary>
        /// Same flow, for the rotation value.
        /// </summary>
        private void btnRotCorSx_Click(object sender, EventArgs e) {
            if (rotationSxEnabled == true) {
                showPopCorSx();
            } else {
                select = new Form();
                select.AutoScroll = true;
                select.Size = new Size(100, 80);
                select.ClientSize = new Size(100, 80);
                select.MinimumSize = new Size(100, 80);
                select.Padding = new Padding(0);
                select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                select.StartPosition = FormStartPosition.Manual;
                select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelSx.Location.X + ((System.Windows.Forms.Button)sender).Location.X,
                    this.Location.Y + mainContainer.Location.Y + correctionPanelSx.Location.Y + ((System.Windows.Forms.Button)sender).Location.Y + 23);

                ListBox lb = new ListBox();
                // Nine string entries, 40 down to -40 in steps of 10, with "0" as the default.
                for (int i = 40; i >= -40; i -= 10) {
                    lb.Items.Add(i.ToString());
                }
                if (btnRotCorSx.Text == "") {
                    lb.SelectedIndex = lb.Items.IndexOf("0");
                } else {
                    lb.SelectedIndex = lb.Items.IndexOf(btnRotCorSx.Text);
                }
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lb.Dock = System.Windows.Forms.DockStyle.Fill;
                lb.Click += new System.EventHandler(listRotCorrSx_click);
                lb.KeyDown += new KeyEventHandler(listRotCorrSx_KeyDown);
                select.Controls.Add(lb);
                select.Deactivate += new EventHandler(select_Deactivate);
                select.Show();
            }
        }

        /// <summary>
        /// Commits the rotation and recalculates; calculateCorrectionSX subtracts it from the
        /// baseline axis and adds it back to the result.
        /// </summary>
        private void listRotCorrSx_click(object sender, EventArgs e) {
            correctionsSxEnabled = true;
            String selectedItem = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            btnRotCorSx.Text = selectedItem;
            calculateCorrectionSX();
        }

        /// <summary>
        /// Enter-key counterpart of listRotCorrSx_click.
        /// </summary>
        private void listRotCorrSx_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                correctionsSxEnabled = true;
                String selectedItem = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                btnRotCorSx.Text = selectedItem;
                calculateCorrectionSX();
            }
        }

        /// <summary>
        /// Shows a modal Yes/No popup asking whether to go on and drop the manual rotation changes;
        /// the answer arrives through yesCorSx_click or noCorSx_click, which set the two flags.
        /// </summary>
        private void showPopCorSx() {

            msgForm = new Form();
            msgForm.BackgroundImage = Obletro.Properties.Resources.popup;
            msgForm.BackgroundImageLayout = ImageLayout.Center; ;
            msgForm.AutoScroll = true;
            msgForm.Size = new Size(409, 206);
            msgForm.ClientSize = new Size(409, 206);
            msgForm.MinimumSize = new Size(409, 206);
            msgForm.AutoSizeMode = AutoSizeMode.GrowOnly;
            msgForm.BackColor = System.Drawing.Color.AliceBlue;
            // BackColor and TransparencyKey are the same colour, so the form background is
            // see-through and only the popup image and the controls show.
            msgForm.TransparencyKey = System.Drawing.Color.AliceBlue;
            msgForm.Padding = new Padding(0);
            msgForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            msgForm.StartPosition = FormStartPosition.Manual;
            msgForm.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelSx.Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelSx.Location.Y);

            Label title = new Label();
            title.Text = "Attenzione";
            title.Width = 400;
            title.Height = 60;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.BackColor = System.Drawing.Color.Transparent;
            title.ForeColor = System.Drawing.Color.White;
            title.Font = new System.Drawing.Font(title.Font.Name, 10F, FontStyle.Bold, title.Font.Unit, title.Font.GdiCharSet, title.Font.GdiVerticalFont);

            Label lb = new Label();
            lb.Text = "Questa operazione annullerà le modifiche apportate mediante la Rotazione Manuale. Si desidera continuare?";
            lb.Width = 300;
            lb.Height = 60;
            lb.TextAlign = ContentAlignment.MiddleCenter;
            lb.Location = new Point(50, 70);
            lb.BackColor = System.Drawing.Color.Transparent;

            Button bt1 = new Button();
            bt1.Text = "Si";
            bt1.BackColor = System.Drawing.Color.WhiteSmoke;
            bt1.Click += new EventHandler(yesCorSx_click);
            bt1.Location = new Point(120, 130);

            Button bt2 = new Button();
            bt2.Text = "No";
            bt2.BackColor = System.Drawing.Color.WhiteSmoke;
            bt2.Click += new EventHandler(noCorSx_click);
            bt2.Location = new Point(200, 130);

            msgForm.Controls.Add(title);
            msgForm.Controls.Add(lb);
            msgForm.Controls.Add(bt1);
            msgForm.Controls.Add(bt2);

            // ShowDialog blocks until one of the two handlers closes msgForm, and only then is the
            // form disposed.
            msgForm.ShowDialog();
            msgForm.Dispose();
            // The Font built for the title at the start is disposed here as well, after the form.
            title.Font.Dispose();

        }

        /// <summary>
        /// Closing msgForm ends the ShowDialog in showPopCorSx; afterwards the correction lists
        /// open normally, because rotationSxEnabled is false.
        /// </summary>
        private void yesCorSx_click(object sender, EventArgs e) {
            msgForm.Close();
            correctionsSxEnabled = true;
            rotationSxEnabled = false;
            resetLentSx();
        }

        /// <summary>
        /// Keeps manual rotation in place, so the next click on a correction button shows this
        /// popup again.
        /// </summary>
        private void noCorSx_click(object sender, EventArgs e) {
            msgForm.Close();
            correctionsSxEnabled = false;
            rotationSxEnabled = true;
        }

        /// <summary>
        /// Combines the baseline lens from the NoCorrections fields, turned by the rotation, with
        /// the correction values, and writes the result rounded to quarter steps and tens of
        /// degrees into the Fin labels before searching.
        /// </summary>
        private void calculateCorrectionSX() {
            logger.Info("Calculate Correction Sx");
            if (btnSferoCorSx.Text.Length == 0 || btnCilindroCorSx.Text.Length == 0
                || btnAsseCorSx.Text.Length == 0 || btnRotCorSx.Text.Length == 0) {
                    return;
            }
            try {
                // The baseline comes from the NoCorrections fields, so repeated corrections never
                // stack on an already corrected result.
                double assebest = Convert.ToDouble(asseFinNoCorrectionsSx);
                double cylbest = Convert.ToDouble(cilindroFinNoCorrectionsSx);
                double sphbest = Convert.ToDouble(sferoFinNoCorrectionsSx);

                double sph = Convert.ToDouble(btnSferoCorSx.Text);
                double cyl = Convert.ToDouble(btnCilindroCorSx.Text);
                double ax = Convert.ToDouble(btnAsseCorSx.Text);
                double rot = Convert.ToDouble(btnRotCorSx.Text);

                // Dividing by 90 instead of 180 doubles each angle: each cylinder becomes the
                // components C·cos 2θ and C·sin 2θ, which add like vectors. Example: cylbest -1 at
                // axis 30, rot 0 and a zero correction cylinder give c0Total -0.5 and c45Total
                // -0.866.
                double c0Total = cylbest * Math.Cos((assebest - rot) * Math.PI / 90) + cyl * Math.Cos((ax) * Math.PI / 90);
                double c45Total = cylbest * Math.Sin((assebest - rot) * Math.PI / 90) + cyl * Math.Sin((ax) * Math.PI / 90);

                // Minus the length of the summed components, so c1 is zero or negative; in the
                // example, -sqrt(0.25 + 0.75) = -1.
                double c1 = -1.00 * Math.Pow((Math.Pow(c0Total, 2) + Math.Pow(c45Total, 2)), 0.5);
                logger.Info("c0Total = {0}", c0Total);
                logger.Info("c45Total = {0}", c45Total);
                logger.Info("c1 = {0}", c1);
                double a1;
                // Atan would divide by zero here. Because c1 is minus the magnitude, c1 equals
                // c0Total only when c0Total is zero or negative, which puts the axis at 180 plus
                // the rotation. A positive c0Total puts it at 90 plus the rotation.
                if (c45Total == 0) {
                    if (c1 - c0Total == 0) { a1 = 180 + rot; }
                    else { a1 = 90 + rot; }
                } else {
                    // Atan returns -90 to 90 degrees, so a1 lies within 90 of the rotation.
                    // Example: (-1 - -0.5) / -0.866 = 0.577, atan gives 30, and a1 = 30, the
                    // baseline axis.
                    a1 = rot + ((Math.Atan((c1 - c0Total) / c45Total)) * 180 / Math.PI);
                }
                logger.Info("A1 = {0}", a1);
                // Keeps the summed spherical equivalents: the new sphere plus half of c1 equals
                // both spheres plus half of both cylinders; in the example the sphere stays
                // sphbest.
                double sferoCorrection = sphbest + sph + ((cylbest + cyl) / 2) - (c1 / 2);
                logger.Info("Calcolo = {0}", sferoCorrection);

                int segno = 1;
                if (sferoCorrection < 0) { segno = -1; }
                // Adding 0.1249 with the value's sign and truncating rounds to the nearest
                // quarter, an exact eighth going toward zero. Example: 2.38 gives 10.0196 → 10 →
                // 2.50, and -1.37 gives -5.9796 → -5 → -1.25.
                int appr = (int)((sferoCorrection + segno * 0.1249) * 4);
                double sferoFin = appr / 4.00;
                sferoFinSx.Text = sferoFin.ToString("F2");

                segno = 1;
                // Because c1 is never positive, the sign is -1 unless c1 is exactly zero.
                if (c1 < 0) { segno = -1; }

                // Same quarter rounding as the sphere: c1 = -0.87 gives -3.9796 → -3 → -0.75.
                appr = (int)((c1 + segno * 0.1249) * 4);
                logger.Info("appr = {0}", appr);
                double cilindroFin = appr / 4.00;
                logger.Info("final = {0}", cilindroFin);

                cilindroFinSx.Text = cilindroFin.ToString("F2");

                int assefin;

                // Axes of 0.50 or less get 180 added first so the count of tens stays positive.
                // Adding 0.499 to the count and the int cast round it to the nearest ten, a half
                // going down. Example: a1 = -25 gives 15.999 → 15 → 150, and a1 = 95.3 gives
                // 10.029 → 10 → 100.
                if (a1 <= 0.50) {
                    assefin = (int)((a1 + 180) / 10 + 0.499);
                } else {
                    assefin = (int)(a1 / 10 + 0.499);
                }

                assefin = assefin * 10;

                // Folds the axis into 1..180: a count of 0 becomes 180 and, for example, a1 = 200
                // gives 20 → 200 → 20.
                if (assefin <= 0) {
                    assefin = 180 + assefin;
                } else if (assefin > 180) {
                    assefin = assefin - 180;
                }
                asseFinSx.Text = assefin.ToString();
                // Runs only when the calculation above succeeded; a parse failure goes to the
                // catch and the search is skipped.
                searchLentiAllBrandSX();
            } catch (Exception exc) {
                logger.Error(exc.ToString());
            }
        }

        /// <summary>
        /// Copies the Occ values unchanged into the Fin labels and baseline fields, dropping any
        /// transposition and correction.
        /// </summary>
        private void ripristinaTuttoSx() {
            sferoFinNoCorrectionsSx = sferoFinSx.Text = btnSferoOccSx.Text;
            asseFinNoCorrectionsSx = asseFinSx.Text = btnAsseOccSx.Text;
            cilindroFinNoCorrectionsSx = cilindroFinSx.Text = btnCilOccSx.Text;
        }

        /// <summary>
        /// Transposes the In values: sfero becomes sfero plus cilindro, cilindro changes sign, and
        /// the axis turns by 90 as in getLentValueSx.
        /// </summary>
        private void trasponiTuttoSx() {
            logger.Info("TrapostaSx");
            try {
                // Cilindro is parsed first and unguarded, so an empty text throws before any label
                // is written and the catch only logs it; sfero and asse are skipped when empty.
                double cil = Convert.ToDouble(btnCilindroInSx.Text);
                if (btnSferoInSx.Text.Length > 0) {
                    double sf = Convert.ToDouble(btnSferoInSx.Text) + cil;
                    sferoFinSx.Text = sf.ToString();
                    sferoFinNoCorrectionsSx = sferoFinSx.Text;
                }
                // For the zero or minus values of the In list this gives zero or a plus cylinder,
                // formatted without F2, for example "1.5".
                cilindroFinSx.Text = (cil * (-1)).ToString();
                cilindroFinNoCorrectionsSx = (cil * (-1)).ToString();
                if (btnAsseInSx.Text.Length > 0) {
                    Int16 asse = Convert.ToInt16(btnAsseInSx.Text);
                    // 120 becomes 30, 30 becomes 120, and 90 becomes 180.
                    if (asse > 90) {
                        asse -= 90;
                    } else if (asse < 90) {
                        asse += 90;
                    } else asse = 180;
                    asseFinSx.Text = asse.ToString();
                    asseFinNoCorrectionsSx = asse.ToString();
                }
            } catch (Exception exc) {
                logger.Error("Trasposta Sx : {0}", exc.ToString());
            }
        }

        /// <summary>
        /// Returns the centre area to its unpicked state: the Occ buttons, product labels, colours,
        /// alerts and selection flags are cleared, the count icons set back to ok, and the
        /// transposition picture and the impostaSx and ordinaSx buttons hidden.
        /// </summary>
        private void resetCentreSx() {
            btnSferoOccSx.Text = "";
            btnCilOccSx.Text = "";
            btnAsseOccSx.Text = "";
            oasysProd1Sx.Text = "";
            oasysProd2Sx.Text = "";
            moistProd1Sx.Text = "";
            moistProd2Sx.Text = "";
            oasysProd1Sx.BackColor = System.Drawing.Color.Transparent;
            oasysProd2Sx.BackColor = System.Drawing.Color.Transparent;
            moistProd1Sx.BackColor = System.Drawing.Color.Transparent;
            moistProd2Sx.BackColor = System.Drawing.Color.Transparent;
            prd1CountSx.BackgroundImage = Obletro.Properties.Resources.ok;
            prd2CountSx.BackgroundImage = Obletro.Properties.Resources.ok;
            textAlert1Sx.Text = "";
            textAlert2Sx.Text = "";
            traspPictureSx.Visible = false;
            impostaSx.Visible = false;
            // Clearing the selected brand and product means impostaSx_Click must not run after
            // this reset without a new selection.
            selectedBrandSx = "";
            selectedProdSx = "";
            p1Sx = false;
            p2Sx = false;
            p3Sx = false;
            p4Sx = false;
            p1SxF = false;
            p2SxF = false;
            p3SxF = false;
            p4SxF = false;
            ordinaSx.Visible = false;
        }

    }
}
