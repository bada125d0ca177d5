/*
 * Drives the Sx product tiles and the Dx prescription pickers of Form1. A click on an Sx tile
 * either selects it at once or, when alert2Sx contains "simili", opens a popup from showMessageSx.
 * sourceOfAlertSx records which tile asked, so the Yes/No handlers can act on it. Selection sets
 * selectedBrandSx and selectedProdSx and the p1SxF–p4SxF flags, which the MouseLeave handlers read
 * to keep the chosen tile highlighted. Each Dx button opens a borderless Form held in this.select
 * with a ListBox of values; a click or Enter writes the value back, resets dependent state and
 * runs searchLentiAllBrandDx once all three fields of that group are filled.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Deployment.Application;

namespace Obletro
{
    public partial class Form1 : Form
    {
         /*
        * PRODUCT 1 SX
        */
        private void moistSelectProd1Sx()
        {
            //Imposto colore
            moistProd1Sx.BackColor = Color.Cyan;
            // Only moistProd1Sx is left cyan; the other three tiles are set transparent, so at
            // most one tile shows as chosen after this call.
            moistProd2Sx.BackColor = Color.Transparent;
            oasysProd1Sx.BackColor = Color.Transparent;
            oasysProd2Sx.BackColor = Color.Transparent;

            // Both moist tiles set the same brand code, "1DMFA"; the specific product is told
            // apart only by selectedProdSx, taken from the tile text.
            selectedBrandSx = "1DMFA";
            selectedProdSx = moistProd1Sx.Text;
            ordinaSx.Visible = true;

            // The F flags follow the same numbering as the sourceOfAlertSx cases: 1 oasysProd1Sx,
            // 2 oasysProd2Sx, 3 moistProd1Sx, 4 moistProd2Sx. Setting p3SxF stops
            // moistProd1Sx_MouseLeave from clearing the cyan. p1Sx and p2Sx are cleared here, but
            // p3Sx and p4Sx are left for yesAlertSx_click to set.
            p1SxF = false;
            p2SxF = false;
            p3SxF = true;
            p4SxF = false;
            p1Sx = false;
            p2Sx = false;
        }

        /*
        * PRODUCT 2 SX
        */
        private void moistProd2Sx_Click(object sender, EventArgs e)
        {
            // A tile with empty text is an empty slot. Clicking it does not select anything; it
            // clears selectedBrandSx and hides impostaSx.
            if (moistProd2Sx.Text.Length > 0)
            {
                // With the "simili" marker, selection waits for confirmation: sourceOfAlertSx = 4
                // tells the Yes/No handlers to act on moistProd2Sx. If p4Sx is already true, no
                // popup opens and the tile is not reselected either.
                if (alert2Sx.Contains("simili"))
                {
                    sourceOfAlertSx = 4;
                    if (!p4Sx)
                    {
                        // Passing false anchors the popup at moistProd1Sx's position, even though
                        // this handler is for moistProd2Sx.
                        showMessageSx(false);
                    }
                }
                else
                {
                    // Without the marker the tile is selected directly and impostaSx is shown,
                    // with no popup.
                    moistSelectProd2Sx();
                    impostaSx.Visible = true;
                }
            }
            else
            {
                selectedBrandSx = "";
                impostaSx.Visible = false;
            }
        }

        /// <summary>
        /// Same steps as moistSelectProd1Sx, but for moistProd2Sx; here p4SxF is the flag kept
        /// true.
        /// </summary>
        private void moistSelectProd2Sx()
        {
            //Imposto colore
            moistProd2Sx.BackColor = Color.Cyan;
            moistProd1Sx.BackColor = Color.Transparent;
            oasysProd1Sx.BackColor = Color.Transparent;
            oasysProd2Sx.BackColor = Color.Transparent;

            selectedBrandSx = "1DMFA";
            selectedProdSx = moistProd2Sx.Text;
            ordinaSx.Visible = true;

            p1SxF = false;
            p2SxF = false;
            p3SxF = false;
            p4SxF = true;
            p1Sx = false;
            p2Sx = false;
        }

        /*
        * DOUBLE CLICK PRODOTTI SX
        */
        private void moistProd1Sx_DoubleClick(object sender, EventArgs e)
        {
            // While a "simili" alert is active, double-click does nothing until p3Sx has been set
            // by confirming this tile in the popup. So the confirmation (single click, then Yes)
            // must come before the values can be loaded.
            if (moistProd1Sx.Text.Length > 0)
            {
                if (alert2Sx.Contains("simili") && !p3Sx)
                {
                    return;
                }
                // resetInputSx runs before setInputSx, so the tile's values written by setInputSx
                // are what remain afterwards, not whatever the reset leaves.
                resetInputSx();
                // Both moist tiles show the prod_2 picture; impostaDx uses prod_1 only for the
                // brand "AOFA".
                pictureLacSx.Image = global::Obletro.Properties.Resources.prod_2;
                pictureLacSx.Visible = true;
                moistSelectProd1Sx();
                setInputSx(moistProd1Sx.Text);
                // The panels are enabled only after setInputSx has filled sfero, cilindro and
                // asse, so they never open with an incomplete prescription from this path.
                lentPanelSx.Enabled = true;
                correctionPanelSx.Enabled = true;
                resetCentreSx();
            }
            else
            {
                selectedBrandSx = "";
            }
        }

        /// <summary>
        /// Mirror of moistProd1Sx_DoubleClick for moistProd2Sx, gated on p4Sx instead of p3Sx.
        /// </summary>
        private void moistProd2Sx_DoubleClick(object sender, EventArgs e)
        {
            if (moistProd2Sx.Text.Length > 0)
            {
                if (alert2Sx.Contains("simili") && !p4Sx)
                {
                    return;
                }
                resetInputSx();
                pictureLacSx.Image = global::Obletro.Properties.Resources.prod_2;
                pictureLacSx.Visible = true;
                moistSelectProd2Sx();
                setInputSx(moistProd2Sx.Text);
                lentPanelSx.Enabled = true;
                correctionPanelSx.Enabled = true;
                resetCentreSx();
            }
            else
            {
                selectedBrandSx = "";
            }
        }

        /// <summary>
        /// getSplit's result is read at indexes 0, 1 and 2 as sfero, cilindro and asse, so it needs
        /// at least three elements. Each value goes to three places: the Fin label, the In button,
        /// and the NoCorrections field, which holds the value as set here, before any later change.
        /// </summary>
        private void setInputSx(string value) {            
            string[] splitted = getSplit(value);

            sferoFinSx.Text = btnSferoInSx.Text = splitted[0];
            cilindroFinSx.Text = btnCilindroInSx.Text = splitted[1];
            asseFinSx.Text = btnAsseInSx.Text = splitted[2];

            sferoFinNoCorrectionsSx = splitted[0];
            cilindroFinNoCorrectionsSx = splitted[1];
            asseFinNoCorrectionsSx = splitted[2];
        }

        /*
        * MOUSE HOVER PRODOTTI SX
        */
        private void oasysProd1Sx_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlighting applies only to tiles with text, so empty slots never light up.
            if (oasysProd1Sx.Text.Length > 0)
            {
                oasysProd1Sx.BackColor = Color.Cyan;
            }
        }

        private void oasysProd1Sx_MouseLeave(object sender, EventArgs e)
        {
            if (oasysProd1Sx.Text.Length > 0)
            {
                // On leave, the colour is cleared unless p1SxF marks this tile as the selected
                // one; a selected tile stays cyan after the pointer moves away.
                if(!p1SxF) {
                    oasysProd1Sx.BackColor = Color.Transparent;
                }
            }
        }

        private void oasysProd2Sx_MouseEnter(object sender, EventArgs e)
        {
            if (oasysProd2Sx.Text.Length > 0)
            {
                oasysProd2Sx.BackColor = Color.Cyan;
            }
        }

        private void oasysProd2Sx_MouseLeave(object sender, EventArgs e)
        {
            if (oasysProd2Sx.Text.Length > 0)
            {
                if(!p2SxF) {
                    oasysProd2Sx.BackColor = Color.Transparent;
                }
            }
        }

        private void moistProd1Sx_MouseEnter(object sender, EventArgs e)
        {
            if (moistProd1Sx.Text.Length > 0)
            {
                moistProd1Sx.BackColor = Color.Cyan;
            }
        }

        private void moistProd1Sx_MouseLeave(object sender, EventArgs e)
        {
            if (moistProd1Sx.Text.Length > 0)
            {
                // Each moist tile checks its own flag: p3SxF for moistProd1Sx here, p4SxF for
                // moistProd2Sx below.
                if (!p3SxF)
                {
                    moistProd1Sx.BackColor = Color.Transparent;
                }
            }
        }

        private void moistProd2Sx_MouseEnter(object sender, EventArgs e)
        {
            if (moistProd2Sx.Text.Length > 0)
            {
                moistProd2Sx.BackColor = Color.Cyan;
            }
        }

        private void moistProd2Sx_MouseLeave(object sender, EventArgs e)
        {
            if (moistProd2Sx.Text.Length > 0)
            {
                if(!p4SxF) {
                    moistProd2Sx.BackColor = Color.Transparent;
                }
            }
        }

        /*
        * SHOW MESSAGE
        */
        private void showMessageSx(bool first)
        {
            // Any earlier popup is disposed before a new one is built, so msgForm refers to at
            // most one live popup.
            if (msgForm != null)
            {
                msgForm.Dispose();
            }

            msgForm = new System.Windows.Forms.Form();

            msgForm.AutoScroll = true;
            msgForm.Size = new System.Drawing.Size(388, 180);
            msgForm.ClientSize = new System.Drawing.Size(388, 180);
            msgForm.MinimumSize = new System.Drawing.Size(388, 180);
            msgForm.BackColor = System.Drawing.Color.AliceBlue;
            // TransparencyKey equals BackColor, so AliceBlue areas are drawn see-through. With no
            // border, the visible shape comes from the popup2 background image.
            msgForm.TransparencyKey = System.Drawing.Color.AliceBlue;
            msgForm.BackgroundImage = global::Obletro.Properties.Resources.popup2;        

            msgForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            msgForm.Padding = new System.Windows.Forms.Padding(0);
            msgForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // With Manual positioning, Location is built by adding the offsets of the form,
            // mainContainer, panelProdSx and the anchor tile. For example, a form at (100,50),
            // container (0,40), panel (10,20) and tile (5,5) give (115,115).
            msgForm.StartPosition = FormStartPosition.Manual;

            // true anchors the popup at oasysProd1Sx, false at moistProd1Sx. No branch uses the
            // second tile of either pair.
            if (first)
            {
                msgForm.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.panelProdSx.Location.X + this.oasysProd1Sx.Location.X,
                                            this.Location.Y + this.mainContainer.Location.Y + this.panelProdSx.Location.Y + this.oasysProd1Sx.Location.Y);
            }
            else
            {
                msgForm.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.panelProdSx.Location.X + this.moistProd1Sx.Location.X,
                                            this.Location.Y + this.mainContainer.Location.Y + this.panelProdSx.Location.Y + this.moistProd1Sx.Location.Y);
            }


            Label lab1 = new Label();
            lab1.Text = "Esito ricerca";
            lab1.Width = 380;
            lab1.Height = 60;
            lab1.TextAlign = ContentAlignment.MiddleCenter;
            lab1.BackColor = Color.Transparent;
            lab1.ForeColor = Color.White;
            // Keeps the label's default font family, unit and charset and changes only the size
            // (10) and style (bold).
            lab1.Font = new Font(lab1.Font.Name, 10,
                                FontStyle.Bold, lab1.Font.Unit, lab1.Font.GdiCharSet, lab1.Font.GdiVerticalFont);

            Label lab2 = new Label();
            lab2.Text = "Il prodotto selezionato è quello con i parametri più simili alla prescrizione richiesta. Verificane l’efficacia per il portatore tramite l’applicazione. Vuoi procedere?";
            lab2.Width = 300;
            lab2.Height = 60;
            lab2.TextAlign = ContentAlignment.MiddleCenter;
            lab2.Location = new Point(50, 60);
            lab2.BackColor = Color.Transparent;

            
            Button yes = new Button();
            yes.Text = "Si";
            yes.BackColor = Color.WhiteSmoke;
            // Neither button carries the tile's identity; both handlers read sourceOfAlertSx,
            // which must be set before showMessageSx is called.
            yes.Click += new EventHandler(this.yesAlertSx_click);
            yes.Location = new Point(120, 130);

            Button no = new Button();
            no.Text = "No";
            no.BackColor = Color.WhiteSmoke;
            no.Click += new EventHandler(this.noAlertSx_click);
            no.Location = new Point(200, 130);

            msgForm.Controls.Add(lab1);
            msgForm.Controls.Add(lab2);
            msgForm.Controls.Add(yes);
            msgForm.Controls.Add(no);

            msgForm.Deactivate += new EventHandler(msgForm_Deactivate);

            // ShowDialog blocks this handler until Yes or No closes the popup. A form closed after
            // ShowDialog is not disposed, so it stays in msgForm until the next showMessageSx call
            // disposes it.
            msgForm.ShowDialog();
        }

        private void yesAlertSx_click(object sender, EventArgs e) 
        {
            // The popup is closed first. Then the case for the tile recorded in sourceOfAlertSx
            // selects it, sets its confirmed flag and its highlight flag, and clears the other
            // confirmed flags. For example, 4 calls moistSelectProd2Sx and sets p4Sx, so later
            // clicks on moistProd2Sx skip the popup and a double-click is allowed.
            msgForm.Close();

            switch (sourceOfAlertSx)
            {
                case 1:
                    oasysSelectProd1Sx();
                    p1Sx = true;
                    p1SxF = true;
                    p2Sx = false;
                    p3Sx = false;
                    p4Sx = false;
                    break;
                case 2:
                    oasysSelectProd2Sx();
                    p2Sx = true;
                    p2SxF = true;
                    p1Sx = false;
                    p3Sx = false;
                    p4Sx = false;
                    break;
                case 3:
                    moistSelectProd1Sx();
                    p3Sx = true;
                    p3SxF = true;
                    p2Sx = false;
                    p1Sx = false;
                    p4Sx = false;
                    break;
                case 4:
                    moistSelectProd2Sx();
                    p4Sx = true;
                    p4SxF = true;
                    p2Sx = false;
                    p3Sx = false;
                    p1Sx = false;
                    break;
            }
            // Runs for any sourceOfAlertSx value, including one that matched no case.
            this.impostaSx.Visible = true;
        }

        private void noAlertSx_click(object sender, EventArgs e)
        {
            // No leaves nothing selected. It only removes the highlight from the recorded tile and
            // clears its confirmed flag; the F flags and selectedBrandSx keep their earlier
            // values.
            msgForm.Close();

            switch (sourceOfAlertSx)
            {
                case 1:
                    this.oasysProd1Sx.BackColor = Color.Transparent;
                    p1Sx = false;
                    break;
                case 2:
                    this.oasysProd2Sx.BackColor = Color.Transparent;
                    p2Sx = false;
                    break;
                case 3:
                    this.moistProd1Sx.BackColor = Color.Transparent;
                    p3Sx = false;
                    break;
                case 4:
                    this.moistProd2Sx.BackColor = Color.Transparent;
                    p4Sx = false;
                    break;
            }
        }

        /*
         * ORDINA
         * */
        private void ordinaSx_Click(object sender, EventArgs e)
        {
            // Process.Start hands orderSite to the operating system shell, which opens it with the
            // associated program; for a web address that is the default browser.
            Process.Start(orderSite);
        }
        /* ----------------------- LENTI PANNELLO DX ------------------------------------------------------------------------*/

        private void btnSferoOccDx_Click(object sender, EventArgs e)
        {
            // Every picker builds a fresh borderless Form into this.select, replacing the
            // reference to any earlier one. The position sums the same screen offsets as the
            // popup, plus the clicked button's location, then adds 5 to x and 23 to y to place it
            // just below the button. The sender must be a Button or the cast throws.
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(86, 80);
            this.select.ClientSize = new System.Drawing.Size(86, 80);
            this.select.MinimumSize = new System.Drawing.Size(86, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.panelProdDx.Location.X + ((Button)sender).Location.X + 5,
                                             this.Location.Y + this.mainContainer.Location.Y + this.panelProdDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            float i;
            // Lists 10.00 down to -15.00 in steps of 0.25, which gives 101 items. 0.25 is exact in
            // binary, so the float loop lands exactly on -15 with no drift. "F2" uses the current
            // culture, e.g. "-2.25" or "-2,25".
            for (i = 10; i >= -15; i -= 0.25F)
            {
                list.Items.Add(i.ToString("F2"));
            }

            // Items are culture-formatted strings, so the default is formatted the same way.
            if (this.btnSferoOccDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(0f.ToString("F2"));
            else
                list.SelectedIndex = list.Items.IndexOf(this.btnSferoOccDx.Text);

            // If the button text is not among the items, IndexOf gives -1, which leaves the list
            // with no selected item.
            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            // Click and Enter run the same steps; see the matching handlers below.
            list.Click += new System.EventHandler(this.listSferoOccDx_click);
            list.KeyDown += new KeyEventHandler(this.listSferoOccDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            // Show is non-modal, so the main form stays usable while the picker is open.
            this.select.Show();
        }

        private void listSferoOccDx_click(object sender, EventArgs e)
        {
            // The selected text is read before the popup is closed and disposed, since the ListBox
            // is disposed along with its form.
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnSferoOccDx.Text = n;
            // riinzializza i colori
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);
            // Changing any Occ value empties the four Dx product tiles, so results from an earlier
            // search are not shown next to new values.
            this.oasysProd1Dx.Text = "";
            this.oasysProd2Dx.Text = "";
            this.moistProd1Dx.Text = "";
            this.moistProd2Dx.Text = "";

            // Conversion and search run only when all three Occ buttons have a value. Until then,
            // a single change just clears the earlier results.
            if (checkAllOccDxReady())
            {
                getLentValueDx();
                searchLentiAllBrandDx();
            }
        }

        private void listSferoOccDx_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits, so arrow keys still move the selection inside the list without
            // closing it.
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnSferoOccDx.Text = n;
                // riinzializza i colori
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);
                this.oasysProd1Dx.Text = "";
                this.oasysProd2Dx.Text = "";
                this.moistProd1Dx.Text = "";
                this.moistProd2Dx.Text = "";

                if (checkAllOccDxReady())
                {
                    getLentValueDx();
                    searchLentiAllBrandDx();
                }
            }
        }

        private void btnCilOccDx_Click(object sender, EventArgs e)
        {
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(86, 80);
            this.select.ClientSize = new System.Drawing.Size(86, 80);
            this.select.MinimumSize = new System.Drawing.Size(86, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.panelProdDx.Location.X + ((Button)sender).Location.X + 5,
                                             this.Location.Y + this.mainContainer.Location.Y + this.panelProdDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            float i;
            // The Occ cylinder range is 6.00 to -6.00 (49 items) and includes positive values,
            // which getLentValueDx transposes.
            for (i = 6; i >= -6; i -= 0.25F)
            {
                list.Items.Add(i.ToString("F2"));
            }

            if (this.btnCilOccDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(0f.ToString("F2"));
            else
                list.SelectedIndex = list.Items.IndexOf(this.btnCilOccDx.Text);

            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Click += new System.EventHandler(this.listCilOccDx_click);
            list.KeyDown += new KeyEventHandler(this.listCilOccDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            this.select.Show();
        }

        private void listCilOccDx_click(object sender, EventArgs e)
        {
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnCilOccDx.Text = n;
            // riinzializza i colori
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);
            this.oasysProd1Dx.Text = "";
            this.oasysProd2Dx.Text = "";
            this.moistProd1Dx.Text = "";
            this.moistProd2Dx.Text = "";

            if (checkAllOccDxReady())
            {
                getLentValueDx();
                searchLentiAllBrandDx();
            }
        }

        private void listCilOccDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnCilOccDx.Text = n;
                // riinzializza i colori
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);
                this.oasysProd1Dx.Text = "";
                this.oasysProd2Dx.Text = "";
                this.moistProd1Dx.Text = "";
                this.moistProd2Dx.Text = "";

                if (checkAllOccDxReady())
                {
                    getLentValueDx();
                    searchLentiAllBrandDx();
                }
            }
        }

        private void btnAsseOccDx_Click(object sender, EventArgs e)
        {
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(86, 80);
            this.select.ClientSize = new System.Drawing.Size(86, 80);
            this.select.MinimumSize = new System.Drawing.Size(86, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.panelProdDx.Location.X + ((Button)sender).Location.X + 5,
                                             this.Location.Y + this.mainContainer.Location.Y + this.panelProdDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            int i;
            // Axis items are the boxed integers 10 to 180 in steps of 10 (18 items). IndexOf
            // compares boxed ints, so the button text is parsed first and must be empty or an
            // integer, or int.Parse throws.
            for (i = 10; i <= 180; i += 10)
            {
                list.Items.Add(i);
            }

            if (this.btnAsseOccDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(10);
            else
                list.SelectedIndex = list.Items.IndexOf(int.Parse(this.btnAsseOccDx.Text));

            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Click += new System.EventHandler(this.listAsseOccDx_click);
            list.KeyDown += new KeyEventHandler(this.listAsseOccDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            this.select.Show();
        }

        private void listAsseOccDx_click(object sender, EventArgs e)
        {
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnAsseOccDx.Text = n;
            // riinzializza i colori
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);
            this.oasysProd1Dx.Text = "";
            this.oasysProd2Dx.Text = "";
            this.moistProd1Dx.Text = "";
            this.moistProd2Dx.Text = "";

            if (checkAllOccDxReady())
            {
                getLentValueDx();
                searchLentiAllBrandDx();
            }
        }

        private void listAsseOccDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnAsseOccDx.Text = n;
                // riinzializza i colori
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);
                this.oasysProd1Dx.Text = "";
                this.oasysProd2Dx.Text = "";
                this.moistProd1Dx.Text = "";
                this.moistProd2Dx.Text = "";

                if (checkAllOccDxReady())
                {
                    getLentValueDx();
                    searchLentiAllBrandDx();
                }
            }
        }

        /// <summary>
        /// The In pickers are 100 wide, not 86, and are anchored to inputPanelDx with no extra x
        /// offset.
        /// </summary>
        private void btnSferoInDx_Click(object sender, EventArgs e)
        {
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(100, 80);
            this.select.ClientSize = new System.Drawing.Size(100, 80);
            this.select.MinimumSize = new System.Drawing.Size(100, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.inputPanelDx.Location.X + ((Button)sender).Location.X,
                                             this.Location.Y + this.mainContainer.Location.Y + this.inputPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            float i;
            for (i = 10; i >= -15; i -= 0.25F)
            {
                list.Items.Add(i.ToString("F2"));
            }

            if (this.btnSferoInDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(0f.ToString("F2"));
            else
                list.SelectedIndex = list.Items.IndexOf(this.btnSferoInDx.Text);

            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Click += new System.EventHandler(this.listSferoInDx_click);
            list.KeyDown += new KeyEventHandler(this.listSferoInDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            this.select.Show();
        }

        private void listSferoInDx_click(object sender, EventArgs e) 
        {
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnSferoInDx.Text = n;
            // Unlike the Occ handlers, an In change stores the value as the NoCorrections copy and
            // resets Fin and centre. It does not clear the product tiles' text or call
            // getLentValueDx; the entered value is used as given.
            sferoFinNoCorrectionsDx = n;
            resetFinDx();
            resetCentreDx();
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);

            // The panels are enabled and the search runs only once all three In fields are set.
            if (checkAllInputDxReady())
            {
                lentPanelDx.Enabled = true;
                correctionPanelDx.Enabled = true;
                searchLentiAllBrandDx();
            }            
        }

        private void listSferoInDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnSferoInDx.Text = n;
                sferoFinNoCorrectionsDx = n;
                resetFinDx();
                resetCentreDx();
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);

                if (checkAllInputDxReady())
                {
                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    searchLentiAllBrandDx();
                }
            }
        }

        private void btnCilindroInDx_Click(object sender, EventArgs e)
        {
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(100, 80);
            this.select.ClientSize = new System.Drawing.Size(100, 80);
            this.select.MinimumSize = new System.Drawing.Size(100, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.inputPanelDx.Location.X + ((Button)sender).Location.X,
                                             this.Location.Y + this.mainContainer.Location.Y + this.inputPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            float i;
            // The In cylinder list runs from 0.00 down to -6.00 (25 items), so it never offers a
            // positive cylinder.
            for (i = 0; i >= -6; i -= 0.25F)
            {
                list.Items.Add(i.ToString("F2"));
            }

            if (this.btnCilindroInDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(0f.ToString("F2"));
            else
                list.SelectedIndex = list.Items.IndexOf(this.btnCilindroInDx.Text);

            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Click += new System.EventHandler(this.listCilindroInDx_click);
            list.KeyDown += new KeyEventHandler(this.listCilindroInDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            this.select.Show();
        }

        private void listCilindroInDx_click(object sender, EventArgs e)
        {
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnCilindroInDx.Text = n;
            cilindroFinNoCorrectionsDx = n;
            resetFinDx();
            // Because this list holds no positive cylinder, the transposition picture shown by
            // getLentValueDx is hidden when the cylinder is chosen here.
            traspPictureDx.Visible = false;
            resetCentreDx();
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);

            if (checkAllInputDxReady())
            {
                lentPanelDx.Enabled = true;
                correctionPanelDx.Enabled = true;
                searchLentiAllBrandDx();
            }
        }

        private void listCilindroInDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnCilindroInDx.Text = n;
                cilindroFinNoCorrectionsDx = n;
                resetFinDx();
                traspPictureDx.Visible = false;
                resetCentreDx();
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);

                if (checkAllInputDxReady())
                {
                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    searchLentiAllBrandDx();
                }
            }
        }

        private void btnAsseInDx_Click(object sender, EventArgs e)
        {
            this.select = new System.Windows.Forms.Form();

            this.select.AutoScroll = true;
            this.select.Size = new System.Drawing.Size(100, 80);
            this.select.ClientSize = new System.Drawing.Size(100, 80);
            this.select.MinimumSize = new System.Drawing.Size(100, 80);
            this.select.Padding = new System.Windows.Forms.Padding(0);
            this.select.FormBorderStyle = FormBorderStyle.None;
            this.select.StartPosition = FormStartPosition.Manual;
            this.select.Location = new Point(this.Location.X + this.mainContainer.Location.X + this.inputPanelDx.Location.X + ((Button)sender).Location.X,
                                             this.Location.Y + this.mainContainer.Location.Y + this.inputPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox list = new ListBox();

            int i;
            for (i = 10; i <= 180; i += 10)
            {
                list.Items.Add(i);
            }

            if (this.btnAsseInDx.Text == "")
                list.SelectedIndex = list.Items.IndexOf(10);
            else
                list.SelectedIndex = list.Items.IndexOf(int.Parse(this.btnAsseInDx.Text));

            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Click += new System.EventHandler(this.listAsseInDx_click);
            list.KeyDown += new KeyEventHandler(this.listAsseInDx_KeyDown);
            this.select.Controls.Add(list);
            this.select.Deactivate += new EventHandler(this.select_Deactivate);

            this.select.Show();
        }

        private void listAsseInDx_click(object sender, EventArgs e)
        {
            string n = ((ListBox)sender).SelectedItem.ToString();
            this.select.Close();
            this.select.Dispose();
            this.btnAsseInDx.Text = n;
            asseFinNoCorrectionsDx = n;
            resetFinDx();
            resetCentreDx();
            resetCorrectionBoxDx(false);
            resetLentBoxDx(false);

            if (checkAllInputDxReady())
            {
                lentPanelDx.Enabled = true;
                correctionPanelDx.Enabled = true;
                searchLentiAllBrandDx();
            }
        }

        private void listAsseInDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string n = ((ListBox)sender).SelectedItem.ToString();
                this.select.Close();
                this.select.Dispose();
                this.btnAsseInDx.Text = n;
                asseFinNoCorrectionsDx = n;
                resetFinDx();
                resetCentreDx();
                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);

                if (checkAllInputDxReady())
                {
                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    searchLentiAllBrandDx();
                }
            }
        }

        // Verifica se i tre campi gradazione per la destra sono stati selezionati
        private bool checkAllInputDxReady()
        {
            // Checks only that each button has text; the values are not parsed or checked for
            // range here.
            if (btnSferoInDx.Text.Length == 0 || btnCilindroInDx.Text.Length == 0 || btnAsseInDx.Text.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // Verifica se i tre campi potere al vertice per la destra sono stati selezionati
        private bool checkAllOccDxReady()
        {
            // Same rule for the Occ buttons; getLentValueDx relies on all three being non-empty
            // before it converts them.
            if (btnSferoOccDx.Text.Length == 0 || btnCilOccDx.Text.Length == 0 || btnAsseOccDx.Text.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // Ritorna la valori delle lenti
        private void getLentValueDx()
        {
            try
            {
                resetInputDx();
                logger.Info("Valori Lenti Dx");
                double sferoValue = Convert.ToDouble(btnSferoOccDx.Text);
                double cilValue = Convert.ToDouble(btnCilOccDx.Text);
                // Convert.ToInt16 accepts only integer text that fits in a short; the axis picker
                // offers 10 to 180.
                Int16 asseValue = Convert.ToInt16(btnAsseOccDx.Text);

                // Se il cilindro è positivo allora devo trasporre
                if (cilValue > 0)
                {
                    // A positive cylinder is converted to the equivalent negative-cylinder form.
                    // The cylinder is added to the sphere, its sign is flipped, and the axis is
                    // turned by 90. For example, +1.00 / +0.50 / 30 gives +1.50 / -0.50 / 120.
                    this.traspPictureDx.Visible = true;
                    logger.Info("TrapostaDx");
                    try
                    {
                        //modifico i valori dello sfero e del cilindro
                        sferoValue += cilValue;
                        cilValue = 0.00 - cilValue;

                        //modifico i valori dell'asse            
                        if (asseValue > 90)
                        {
                            asseValue -= 90;
                        }
                        else if (asseValue < 90)
                        {
                            asseValue += 90;
                        }
                        else
                        {
                            asseValue = 180;
                        }
                    }
                    catch(Exception ex)
                    {
                        logger.Error("Trasposta Dx : {0}", ex.ToString());
                    }
                }
                else
                {
                    this.traspPictureDx.Visible = false;
                }
                // imposto valore a la griglia
                sferoFinNoCorrectionsDx = sferoFinDx.Text = sferoValue.ToString();
                cilindroFinNoCorrectionsDx = cilindroFinDx.Text = cilValue.ToString();
                asseFinNoCorrectionsDx = asseFinDx.Text = asseValue.ToString();
            }
            catch(Exception ex)
            {
                // Any failure here is logged, not raised, so the grid keeps whatever state
                // resetInputDx left.
                logger.Error("Potere al vertice Dx : {0}", ex.ToString());
            }
        }

        private void impostaDx_Click(object sender, EventArgs e)
        {
            // The Dx input is rebuilt from selectedProdDx after a reset; then the panels are
            // enabled and the button hides itself.
            resetInputDx();
            setInputDx(this.selectedProdDx);
            this.lentPanelDx.Enabled = true;
            this.correctionPanelDx.Enabled = true;
            this.impostaDx.Visible = false;
            // The picture depends only on the brand code: "AOFA" shows prod_1, and every other
            // value, including an empty one, shows prod_2.
            if (selectedBrandDx == "AOFA")
            {
                this.pictureLacDx.Image = global::Obletro.Properties.Resources.prod_1;
            }
            else
            {
                this.pictureLacDx.Image = global::Obletro.Properties.Resources.prod_2;
            }
            pictureLacDx.Visible = true;
            resetCentreDx();
        }
    }
}
