/*
 * Lets the user adjust the Dx prescription in one of two ways that exclude each other: by picking
 * correction values from small drop-down lists, or by dragging a handle on the lens image to
 * rotate it. The four correction buttons each open a borderless, non-modal popup held in the
 * shared field select, which holds a list of allowed values. Choosing a value with a click or with
 * Return writes it back to the button, sets correctionsDxEnabled and calls calculateCorrectionDx.
 * That method combines the uncorrected values in the *FinNoCorrectionsDx fields with the
 * corrections, rounds the results, writes the Fin labels and starts searchLentiAllBrandDx.
 * Dragging sets rotationDxEnabled, snaps the angle to steps of 10 and on release recomputes only
 * the axis. Starting one mode while the other is active opens a modal popup in msgForm, and
 * confirming it resets the other mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using NLog.Targets;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Deployment.Application;

namespace Obletro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// If rotation mode is active, only the confirmation popup is shown and the method returns,
        /// so the user must click again to get the list. Otherwise it builds the popup by adding
        /// the Location of this form, mainContainer, correctionPanelDx and the clicked button, then
        /// moves it 23 px down so it opens under the button.
        /// </summary>
        private void btnSferoCorDx_Click(object sender, EventArgs e)
        {

            if (rotationDxEnabled)
            {
                showPopCorDx();
                return;
            }

            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelDx.Location.X + ((Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox b = new ListBox();

            // 0.25 is exact in binary, so the float loop yields exactly 81 values from 10.00 to
            // -10.00 with no drift. The strings use the current culture's decimal separator, and
            // so does the default looked up below. IndexOf returns -1 for a missing text, which
            // leaves nothing selected.
            for (var i = 10.00f; i >= -10.00f; i -= 0.25f)
            {
                b.Items.Add((i).ToString("F2"));

            }
            if (btnSferoCorDx.Text == "")
            {
                b.SelectedIndex = b.Items.IndexOf(0f.ToString("F2"));
            }
            else
            {

                b.SelectedIndex = b.Items.IndexOf(btnSferoCorDx.Text);
            }
            b.BorderStyle = BorderStyle.None;
            b.Dock = DockStyle.Fill;
            // A click or the Return key both commit the current selection, and the two handlers
            // run the same steps.
            b.Click += new EventHandler(listSferoCorrDx_click);
            b.KeyDown += new KeyEventHandler(listSferoCorrDx_KeyDown);

            select.Controls.Add(b);
            // The handler is registered on every new popup, because each click creates a fresh
            // Form in the shared select field.
            select.Deactivate += new EventHandler(select_Deactivate);

            select.Show();
        }

        /// <summary>
        /// SelectedItem is read before Close and Dispose, since the list belongs to the popup being
        /// destroyed. The button text is set before calculateCorrectionDx runs because that method
        /// reads all four correction buttons back from their Text.
        /// </summary>
        private void listSferoCorrDx_click(object sender, EventArgs e)
        {
            correctionsDxEnabled = true;
            var selected = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();
            btnSferoCorDx.Text = selected;
            calculateCorrectionDx();
        }

        /// <summary>
        /// Only Return commits. Arrow keys and other keys are left to the ListBox's own handling,
        /// so the user can move the selection before confirming.
        /// </summary>
        private void listSferoCorrDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                correctionsDxEnabled = true;
                var selected = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();
                btnSferoCorDx.Text = selected;
                calculateCorrectionDx();
            }
        }

        /// <summary>
        /// Same popup as the sphere button, but with 49 values from 6.00 to -6.00 in steps of 0.25.
        /// </summary>
        private void btnCilindroCorDx_Click(object sender, EventArgs e)
        {
            if (rotationDxEnabled)
            {
                showPopCorDx();
                return;
            }

            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelDx.Location.X + ((Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox b = new ListBox();

            for (var i = 6.00f; i >= -6.00f; i -= 0.25f)
            {
                b.Items.Add((i).ToString("F2"));
            }
            if (btnCilindroCorDx.Text == "")
            {
                b.SelectedIndex = b.Items.IndexOf(0f.ToString("F2"));
            }
            else
            {
                b.SelectedIndex = b.Items.IndexOf(btnCilindroCorDx.Text);
            }
            b.BorderStyle = BorderStyle.None;
            b.Dock = DockStyle.Fill;
            b.Click += new EventHandler(listCilindroCorrDx_click);
            b.KeyDown += new KeyEventHandler(listCilindroCorrDx_KeyDown);

            select.Controls.Add(b);
            select.Deactivate += new EventHandler(select_Deactivate);

            select.Show();
        }

        private void listCilindroCorrDx_click(object sender, EventArgs e)
        {
            correctionsDxEnabled = true;
            var selected = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();
            btnCilindroCorDx.Text = selected;
            calculateCorrectionDx();
        }

        private void listCilindroCorrDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                correctionsDxEnabled = true;
                var selected = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();
                btnCilindroCorDx.Text = selected;
                calculateCorrectionDx();
            }
        }

        /// <summary>
        /// Axis popup: integer values 0 to 180 in steps of 10, 19 items in all. An empty button
        /// preselects "0".
        /// </summary>
        private void btnAsseCorDx_Click(object sender, EventArgs e)
        {
            if (rotationDxEnabled)
            {
                showPopCorDx();
                return;
            }

            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelDx.Location.X + ((Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox b = new ListBox();

            for (var i = 0; i <= 180; i += 10)
            {
                b.Items.Add(i.ToString());
            }
            if (btnAsseCorDx.Text == "")
            {
                b.SelectedIndex = b.Items.IndexOf("0");
            }
            else
            {
                b.SelectedIndex = b.Items.IndexOf(btnAsseCorDx.Text);
            }
            b.BorderStyle = BorderStyle.None;
            b.Dock = DockStyle.Fill;
            b.Click += new EventHandler(listAsseCorrDx_click);
            b.KeyDown += new KeyEventHandler(listAsseCorrDx_KeyDown);

            select.Controls.Add(b);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();
        }

        /// <summary>
        /// Same commit sequence as the sphere list: mark correction mode, read the item, close the
        /// popup, store the text, then recalculate.
        /// </summary>
        private void listAsseCorrDx_click(object sender, EventArgs e)
        {
            correctionsDxEnabled = true;
            var selected = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();
            btnAsseCorDx.Text = selected;
            calculateCorrectionDx();
        }

        private void listAsseCorrDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                correctionsDxEnabled = true;
                var selected = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();
                btnAsseCorDx.Text = selected;
                calculateCorrectionDx();
            }
        }

        /// <summary>
        /// Rotation popup for the correction panel: 9 integer values from 40 down to -40 in steps
        /// of 10.
        /// </summary>
        private void btnRotCorDx_Click(object sender, EventArgs e)
        {
            if (rotationDxEnabled)
            {
                showPopCorDx();
                return;
            }

            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelDx.Location.X + ((Button)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelDx.Location.Y + ((Button)sender).Location.Y + 23);

            ListBox b = new ListBox();

            for (var i = 40; i >= -40; i -= 10)
            {
                b.Items.Add(i.ToString());
            }
            if (btnRotCorDx.Text == "")
            {
                b.SelectedIndex = b.Items.IndexOf("0");
            }
            else
            {
                b.SelectedIndex = b.Items.IndexOf(btnRotCorDx.Text);
            }
            b.BorderStyle = BorderStyle.None;
            b.Dock = DockStyle.Fill;
            b.Click += new EventHandler(listRotCorrDx_click);
            b.KeyDown += new KeyEventHandler(listRotCorrDx_keyDown);

            select.Controls.Add(b);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();

        }

        private void listRotCorrDx_click(object sender, EventArgs e)
        {
            correctionsDxEnabled = true;
            var selected = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();
            btnRotCorDx.Text = selected;
            calculateCorrectionDx();
        }

        private void listRotCorrDx_keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                correctionsDxEnabled = true;
                var selected = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();
                btnRotCorDx.Text = selected;
                calculateCorrectionDx();
            }
        }


        /// <summary>
        /// Asks whether to give up the manual rotation before switching to correction mode.
        /// ShowDialog blocks until yesCorDx_click or noCorDx_click closes msgForm. After that the
        /// form and the title font created for it are disposed. TransparencyKey equals BackColor,
        /// so only the background image and the controls stay visible.
        /// </summary>
        private void showPopCorDx()
        {
            msgForm = new Form();
            msgForm.BackgroundImage = Obletro.Properties.Resources.popup;
            msgForm.BackgroundImageLayout = ImageLayout.Center;
            msgForm.AutoScroll = true;
            msgForm.Size = new Size(409, 206);
            msgForm.ClientSize = new Size(409, 206);
            msgForm.MinimumSize = new Size(409, 206);
            msgForm.AutoSizeMode = AutoSizeMode.GrowOnly;
            msgForm.BackColor = Color.AliceBlue;
            msgForm.TransparencyKey = Color.AliceBlue;
            msgForm.Padding = new Padding(0);
            msgForm.FormBorderStyle = FormBorderStyle.None;
            msgForm.StartPosition = FormStartPosition.Manual;
            msgForm.Location = new Point(this.Location.X + mainContainer.Location.X + correctionPanelDx.Location.X,
                this.Location.Y + mainContainer.Location.Y + correctionPanelDx.Location.Y);

            Label lblT = new Label();
            lblT.Text = "Attenzione";
            lblT.Width = 400;
            lblT.Height = 60;
            lblT.TextAlign = ContentAlignment.MiddleCenter;
            lblT.BackColor = Color.Transparent;
            lblT.ForeColor = Color.White;
            lblT.Font = new Font(lblT.Font.Name, 10, FontStyle.Bold, lblT.Font.Unit, lblT.Font.GdiCharSet, lblT.Font.GdiVerticalFont);

            Label lbl = new Label();
            lbl.Text = "Questa operazione annullerà le modifiche apportate mediante la Rotazione Manuale. Si desidera continuare?";
            lbl.Width = 300;
            lbl.Height = 60;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Location = new Point(50, 70);
            lbl.BackColor = Color.Transparent;

            Button btnYes = new Button();
            btnYes.Text = "Si";
            btnYes.BackColor = Color.WhiteSmoke;
            btnYes.Click += new EventHandler(yesCorDx_click);
            btnYes.Location = new Point(120, 130);

            Button btnNo = new Button();
            btnNo.Text = "No";
            btnNo.BackColor = Color.WhiteSmoke;
            btnNo.Click += new EventHandler(noCorDx_click);
            btnNo.Location = new Point(200, 130);

            msgForm.Controls.Add(lblT);
            msgForm.Controls.Add(lbl);
            msgForm.Controls.Add(btnYes);
            msgForm.Controls.Add(btnNo);
            msgForm.ShowDialog();
            msgForm.Dispose();
            lblT.Font.Dispose();
        }

        /// <summary>
        /// Switches to correction mode. resetLentDx puts the Fin labels back to the uncorrected
        /// values and returns the lens image and handle to rotation 0.
        /// </summary>
        private void yesCorDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            correctionsDxEnabled = true;
            rotationDxEnabled = false;
            resetLentDx();
        }

        /// <summary>
        /// Keeps rotation mode, so the caller's early return leaves the correction buttons
        /// untouched.
        /// </summary>
        private void noCorDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            correctionsDxEnabled = false;
            rotationDxEnabled = true;

        }

        /// <summary>
        /// Combines the uncorrected prescription with the four correction buttons. It does nothing
        /// until all four have text. If any value fails to parse, the exception is caught and
        /// logged before any Fin label is written.
        /// </summary>
        private void calculateCorrectionDx()
        {
            logger.Info("Calculate correction Dx");
            try
            {

                if (btnSferoCorDx.Text.Length == 0 || btnCilindroCorDx.Text.Length == 0 || btnAsseCorDx.Text.Length == 0 || btnRotCorDx.Text.Length == 0)
                {
                    return;
                }

                double asseIn = Convert.ToDouble(asseFinNoCorrectionsDx);
                double cilIn = Convert.ToDouble(cilindroFinNoCorrectionsDx);
                double sferoIn = Convert.ToDouble(sferoFinNoCorrectionsDx);
                double sferoDx = Convert.ToDouble(btnSferoCorDx.Text);
                double cilindroDx = Convert.ToDouble(btnCilindroCorDx.Text);
                double asseDx = Convert.ToDouble(btnAsseCorDx.Text);
                double rotazione = Convert.ToDouble(btnRotCorDx.Text);

                // Multiplying degrees by π and dividing by 90 gives twice the angle in radians, so
                // each cylinder becomes a doubled-angle component pair. The input axis is first
                // shifted by rotazione, then the two pairs are added. For example, cilIn -1 at
                // axis 45 with no rotation or correction gives c0Total near 0 and c45Total -1.
                double c0Total = ((cilIn) * Math.Cos(((asseIn - rotazione) * Math.PI) / 90) + (cilindroDx * Math.Cos((asseDx * Math.PI) / 90.0)));
                double c45Total = ((cilIn) * Math.Sin(((asseIn - rotazione) * Math.PI) / 90) + (cilindroDx * Math.Sin((asseDx * Math.PI) / 90.0)));

                // c1 is the combined cylinder as a negative magnitude. In the example above it is
                // -1, and it is never positive.
                double c1 = -1.0 * Math.Pow((Math.Pow(c0Total, 2) + Math.Pow(c45Total, 2)), 0.5);

                logger.Info("c0Total = {0}", c0Total);
                logger.Info("c45Total = {0}", c45Total);
                logger.Info("c1 = {0}", c1);

                double asseFin;

                // With no 45° component the arctangent cannot be used. Here c1 equals -|c0Total|,
                // so c1 - c0Total is zero only when c0Total is zero or negative, which selects 180
                // + rotazione. Otherwise the result is 90 + rotazione.
                if (c45Total == 0)
                {
                    if ((c1 - c0Total) == 0)
                    {

                        asseFin = 180 + (rotazione);

                    }
                    else
                    {
                        asseFin = 90 + (rotazione);
                    }
                }
                else
                {
                    // Atan yields -90..90 degrees, which is then offset by rotazione. In the
                    // example, (c1 - c0Total) / c45Total is about 1, so asseFin is about 45.
                    // Results outside 1..180 are folded further down.
                    asseFin = rotazione + Math.Atan((c1 - c0Total) / c45Total) * 180 / Math.PI;
                }

                logger.Info("A1 = {0}", asseFin);


                // Sphere is adjusted so that the change in cylinder is balanced by half of it. For
                // example, sferoIn -2, sferoDx 0.25, cilIn -1, cilindroDx 0 and c1 -1 give -2 +
                // 0.25 - 0.5 + 0.5 = -1.75.
                double sferoCorrection = sferoIn + sferoDx + (cilIn + cilindroDx) / 2 - c1 / 2;

                logger.Info("Calcolo = {0}", sferoCorrection);

                int stepS = 1;
                if (sferoCorrection < 0)
                {
                    stepS = -1;
                }

                // Adds 0.1249 toward the value's sign, multiplies by 4 and truncates toward zero,
                // which rounds to the nearest quarter, with an exact eighth rounding toward zero.
                // For example, -1.37 becomes (int)(-5.98) = -5, then -1.25, and 1.38 becomes 6,
                // then 1.50.
                int approx = (int)(((sferoCorrection + (stepS * 0.1249)) * 4));
                double ris = approx / 4.0;

                sferoFinDx.Text = ris.ToString("F2");

                int stepC = 1;
                if (c1 < 0)
                {
                    stepC = -1;
                }

                // Same quarter rounding for the cylinder. Because c1 is never positive, stepC is
                // -1 except when c1 is zero, where both branches round to 0.
                approx = (int)(((c1 + (stepC * 0.1249)) * 4));

                logger.Info("appr = {0}", approx);

                ris = approx / 4.0;

                logger.Info("final = {0}", ris);

                cilindroFinDx.Text = ris.ToString("F2");


                int asseFinDxVal;
                // Values at or below 0.50 are lifted by 180 so the division works on a positive
                // number. Adding 0.499 to the count of tens and truncating rounds to the nearest
                // ten, an exact half going down. For example, 149.6 gives 150, 157.5 gives 160
                // and 155 gives 150; 0.3 gives 180.
                if (asseFin <= 0.50)
                {
                    asseFinDxVal = (int)((asseFin + 180) / 10 + 0.499);
                }
                else
                {
                    asseFinDxVal = (int)(asseFin / 10 + 0.499);
                }

                // Turns the rounded count of tens back into degrees before folding.
                asseFinDxVal = asseFinDxVal * 10;

                // Folds the result into 1..180, with 0 shown as 180. The c45Total == 0 branch can
                // reach 220: rotation 40 gives 180 + 40 = 220, which becomes 40.
                if (asseFinDxVal <= 0)
                {
                    asseFinDxVal = 180 + asseFinDxVal;
                }
                else if (asseFinDxVal > 180)
                {
                    asseFinDxVal -= 180;
                }


                // The axis is written as a plain integer, while sphere and cylinder use two
                // decimals. The lens search then runs with the new Fin values.
                asseFinDx.Text = asseFinDxVal.ToString();
                searchLentiAllBrandDx();
            }
            catch (Exception e)
            {
                logger.Error("Calculate Correction Dx : {0}", e.ToString());
            }
        }

        /// <summary>
        /// Copies the input buttons into both the Fin labels and the uncorrected fields. Each
        /// chained assignment stores the same text twice, so later corrections and rotations start
        /// from the raw input.
        /// </summary>
        private void ripristinaTuttoDx()
        {
            sferoFinNoCorrectionsDx = sferoFinDx.Text = btnSferoInDx.Text;
            asseFinNoCorrectionsDx = asseFinDx.Text = btnAsseInDx.Text;
            cilindroFinNoCorrectionsDx = cilindroFinDx.Text = btnCilindroInDx.Text;
        }

        /// <summary>
        /// Transposes the input prescription. Sphere becomes sphere plus cylinder, cylinder changes
        /// sign, and the axis moves by 90. For example, +1.00 / -2.00 x 30 becomes -1 / 2 x 120.
        /// Results go to both the Fin labels and the uncorrected fields.
        /// </summary>
        private void trasponiTuttoDx()
        {
            logger.Info("Trasposta Dx");
            try
            {
                // The cylinder is parsed without checking for empty text. An empty or non-numeric
                // cylinder throws here, so nothing is changed and only the log entry remains.
                double cilindriDx = Convert.ToDouble(btnCilindroInDx.Text);
                if (btnSferoInDx.Text.Length > 0)
                {
                    double sferitrasp = Convert.ToDouble(btnSferoInDx.Text) + cilindriDx;
                    sferoFinDx.Text = sferitrasp.ToString();
                    sferoFinNoCorrectionsDx = sferoFinDx.Text;
                }
                cilindroFinDx.Text = (cilindriDx * -1).ToString();
                cilindroFinNoCorrectionsDx = (cilindriDx * -1).ToString();
                if (btnAsseInDx.Text.Length > 0)
                {
                    int val = Convert.ToInt16(btnAsseInDx.Text);
                    // An axis of exactly 90 is left as is, and 0 becomes 90.
                    if (val > 90)
                    {
                        val = val - 90;
                    }
                    else if (val < 90)
                    {
                        val = val + 90;
                    }
                    asseFinDx.Text = val.ToString();
                    asseFinNoCorrectionsDx = val.ToString();
                }
            }
            catch (Exception e)
            {
                logger.Error("TraspostaDx : {0}", e.ToString());
            }

        }

        /// <summary>
        /// Clears the selected brand and product, the product labels and their colours, and the
        /// p1Dx..p4DxF flags. The count icons go back to the ok image and the transposition
        /// picture, impostaDx and ordinaDx are hidden.
        /// </summary>
        private void resetCentreDx()
        {

            btnSferoOccDx.Text = "";
            btnCilOccDx.Text = "";
            btnAsseOccDx.Text = "";

            oasysProd1Dx.Text = "";
            oasysProd2Dx.Text = "";
            moistProd1Dx.Text = "";
            moistProd2Dx.Text = "";

            oasysProd1Dx.BackColor = Color.Transparent;
            oasysProd2Dx.BackColor = Color.Transparent;
            moistProd1Dx.BackColor = Color.Transparent;
            moistProd2Dx.BackColor = Color.Transparent;

            prd1CountDx.BackgroundImage = Obletro.Properties.Resources.ok;
            prd2CountDx.BackgroundImage = Obletro.Properties.Resources.ok;
            textAlert1Dx.Text = "";
            textAlert2Dx.Text = "";
            traspPictureDx.Visible = false;
            impostaDx.Visible = false;

            selectedBrandDx = "";
            selectedProdDx = "";

            p1Dx = false;
            p2Dx = false;
            p3Dx = false;
            p4Dx = false;

            p1DxF = false;
            p2DxF = false;
            p3DxF = false;
            p4DxF = false;

            ordinaDx.Visible = false;


        }

        /// <summary>
        /// Clears all Dx input and every value derived from it. It resets both the correction and
        /// the rotation state with search off, then disables both panels. Any failure is logged
        /// instead of being thrown.
        /// </summary>
        private void resetInputDx()
        {

            logger.Info("Rest Input Dx");

            try
            {
                btnSferoInDx.Text = "";
                btnCilindroInDx.Text = "";
                btnAsseInDx.Text = "";
                sferoFinNoCorrectionsDx = "";
                cilindroFinNoCorrectionsDx = "";
                asseFinNoCorrectionsDx = "";
                sferoFinDx.Text = "";
                cilindroFinDx.Text = "";
                asseFinDx.Text = "";

                traspPictureDx.Visible = false;

                resetCorrectionBoxDx(false);
                resetLentBoxDx(false);

                lentPanelDx.Enabled = false;
                correctionPanelDx.Enabled = false;


                pictureLacDx.Visible = false;

            }
            catch (Exception e)
            {
                logger.Error("Reset Input Dx :  {0}", e.ToString());
            }

        }

        /// <summary>
        /// The Fin labels are reset before the correction box, so the search started inside
        /// resetCorrectionBoxDx sees the uncorrected prescription.
        /// </summary>
        private void resetCorrectionDx()
        {
            resetFinDx();


            resetCorrectionBoxDx(true);
        }

        /// <summary>
        /// Clears correction mode and the four correction buttons, so calculateCorrectionDx returns
        /// early until all four are chosen again. Both product lists are emptied. A new search runs
        /// only when search is true and checkAllInputDxReady reports the input complete.
        /// </summary>
        private void resetCorrectionBoxDx(bool search)
        {
            correctionsDxEnabled = false;

            btnSferoCorDx.Text = "";
            btnCilindroCorDx.Text = "";
            btnAsseCorDx.Text = "";
            btnRotCorDx.Text = "";

            prd1CountDx.BackgroundImage = Obletro.Properties.Resources.ok;
            prd2CountDx.BackgroundImage = Obletro.Properties.Resources.ok;

            listProductsDx1.Clear();
            listProductsDx2.Clear();

            if (checkAllInputDxReady())
            {
                if (search)
                {
                    searchLentiAllBrandDx();
                }
            }
        }

        /// <summary>
        /// Leaves rotation mode, shows rotation 0 and puts the drag handle back at 110,150, the
        /// position lentDx_MouseUp uses for rotation 0. A new search runs only when search is true
        /// and the input is complete.
        /// </summary>
        private void resetLentBoxDx(bool search)
        {
            rotationDxEnabled = false;

            lentRotationDx.Text = "0";

            // Turns the image back to its starting position.
            lentDx.Image = originalImage;


            prd1CountDx.BackgroundImage = Obletro.Properties.Resources.ok;
            prd2CountDx.BackgroundImage = Obletro.Properties.Resources.ok;

            listProductsDx1.Clear();
            listProductsDx2.Clear();

            if (checkAllInputDxReady())
            {
                if (search)
                {
                    searchLentiAllBrandDx();
                }

            }
            pointXDx = 110;
            pointYDx = 150;
        }

        // The Fin fields go back to the uncorrected prescription, dropping any correction or rotation.
        private void resetFinDx()
        {
            sferoFinDx.Text = sferoFinNoCorrectionsDx;
            cilindroFinDx.Text = cilindroFinNoCorrectionsDx;
            asseFinDx.Text = asseFinNoCorrectionsDx;
        }

        /// <summary>
        /// The Fin labels are reset first, so the search that resetLentBoxDx starts uses the
        /// uncorrected values.
        /// </summary>
        private void resetLentDx()
        {
            resetFinDx();

            resetLentBoxDx(true);
            pointXDx = 110;
            pointYDx = 150;
        }

        private void btnResetInDx_Click(object sender, EventArgs e)
        {

            resetInputDx();
        }


        /// <summary>
        /// In correction mode a press only opens the confirmation. Otherwise the press point is
        /// turned into the parent's coordinates by adding lentDx.Location. A drag starts only if
        /// that point lies strictly within 10 px of the handle on both axes. For example, with the
        /// handle at 110,150, X must be between 100 and 120.
        /// </summary>
        private void lentDx_MouseDown(object sender, MouseEventArgs e)
        {

            if (correctionsDxEnabled)
            {
                showPopRotDx();
                return;
            }


            Double Y;
            Double X;

            Y = lentDx.Location.Y + e.Y;
            X = lentDx.Location.X + e.X;

            if (X > (pointXDx - 10) && X < (pointXDx + 10) && Y > (pointYDx - 10) && Y < (pointYDx + 10))
            {
                mouseDownDx = true;
            }
        }


        /// <summary>
        /// Asks whether to drop the correction values before allowing rotation. It is modal like
        /// showPopCorDx, but is placed at the corner of lentPanelDx, and its buttons go to
        /// yesRotDx_click and noRotDx_click.
        /// </summary>
        private void showPopRotDx()
        {
            msgForm = new Form();
            msgForm.BackgroundImage = Obletro.Properties.Resources.popup;
            msgForm.BackgroundImageLayout = ImageLayout.Center;
            msgForm.AutoScroll = true;
            msgForm.Size = new Size(409, 206);
            msgForm.ClientSize = new Size(409, 206);
            msgForm.MinimumSize = new Size(409, 206);
            msgForm.AutoSizeMode = AutoSizeMode.GrowOnly;
            msgForm.BackColor = Color.AliceBlue;
            msgForm.TransparencyKey = Color.AliceBlue;
            msgForm.Padding = new Padding(0);
            msgForm.FormBorderStyle = FormBorderStyle.None;
            msgForm.StartPosition = FormStartPosition.Manual;
            msgForm.Location = new Point(this.Location.X + mainContainer.Location.X + lentPanelDx.Location.X,
                this.Location.Y + mainContainer.Location.Y + lentPanelDx.Location.Y);

            Label lblT = new Label();
            lblT.Text = "Attenzione";
            lblT.Width = 400;
            lblT.Height = 60;
            lblT.TextAlign = ContentAlignment.MiddleCenter;
            lblT.BackColor = Color.Transparent;
            lblT.ForeColor = Color.White;
            lblT.Font = new Font(lblT.Font.Name, 10, FontStyle.Bold, lblT.Font.Unit, lblT.Font.GdiCharSet, lblT.Font.GdiVerticalFont);

            Label lbl = new Label();
            lbl.Text = "Questa operazione annullerà tutte le modifiche apportate mediante la Sovra Refrazione. Si desidera continuare?";
            lbl.Width = 300;
            lbl.Height = 60;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Location = new Point(50, 70);
            lbl.BackColor = Color.Transparent;

            Button btnYes = new Button();
            btnYes.Text = "Si";
            btnYes.BackColor = Color.WhiteSmoke;
            btnYes.Click += new EventHandler(yesRotDx_click);
            btnYes.Location = new Point(120, 130);

            Button btnNo = new Button();
            btnNo.Text = "No";
            btnNo.BackColor = Color.WhiteSmoke;
            btnNo.Click += new EventHandler(noRotDx_click);
            btnNo.Location = new Point(200, 130);

            msgForm.Controls.Add(lblT);
            msgForm.Controls.Add(lbl);
            msgForm.Controls.Add(btnYes);
            msgForm.Controls.Add(btnNo);
            msgForm.ShowDialog();
            msgForm.Dispose();
            lblT.Font.Dispose();
        }

        /// <summary>
        /// Switches to rotation mode and clears the corrections, restoring the uncorrected Fin
        /// values. mouseDownDx stays false, so the user must press on the handle again to drag.
        /// </summary>
        private void yesRotDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            correctionsDxEnabled = false;
            rotationDxEnabled = true;
            resetCorrectionDx();
        }

        /// <summary>
        /// Stays in correction mode and cancels any drag.
        /// </summary>
        private void noRotDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            correctionsDxEnabled = true;
            rotationDxEnabled = false;
            mouseDownDx = false;
        }




        /// <summary>
        /// Runs only while a drag is active and correction mode is off, and the first move sets
        /// rotation mode. The angle of the pointer around the image centre is brought into
        /// -180..180. Only the lower half, ret from -180 to 0, updates the label and image. For
        /// example, a pointer straight below the centre gives -90, which maps to 0. A pointer to
        /// the right gives 0, which maps to -40, and one to the left gives -180, which maps to 40.
        /// </summary>
        private void lentDx_MouseMove(object sender, MouseEventArgs e)
        {

            if (mouseDownDx && !correctionsDxEnabled)
            {
                rotationDxEnabled = true;
                Double Y;
                Double y1;

                Double X;
                Double x1;

                Y = lentDx.Location.Y + e.Y;
                y1 = lentDx.Location.Y + lentDx.Height / 2;
                X = lentDx.Location.X + e.X;
                x1 = lentDx.Location.X + lentDx.Width / 2;

                Single ret = (float)(180f - Math.Atan2(y1 - Y, x1 - X) * 180 / Math.PI);

                if (ret >= 180)
                {
                    ret = ret - 360;
                }

                // Casting truncates toward zero, so -0.5 becomes 0. The bands below cover every
                // integer from -180 to 0 and give one of the nine rotation steps.
                int retInt = (int)ret;
                if (retInt >= -180 && retInt < -169)
                {
                    retInt = 40;
                }
                else if (retInt >= -169 && retInt < -146)
                {
                    retInt = 30;
                }
                else if (retInt >= -146 && retInt < -124)
                {
                    retInt = 20;
                }
                else if (retInt >= -124 && retInt < -101)
                {
                    retInt = 10;
                }
                else if (retInt >= -101 && retInt < -79)
                {
                    retInt = 0;
                }
                else if (retInt >= -79 && retInt < -56)
                {
                    retInt = -10;
                }
                else if (retInt >= -56 && retInt < -34)
                {
                    retInt = -20;
                }
                else if (retInt >= -34 && retInt < -11)
                {
                    retInt = -30;
                }
                else if (retInt >= -11 && retInt <= 0)
                {
                    retInt = -40;
                }




                if (ret <= 0 && ret >= -180)
                {
                    lentRotationDx.Text = retInt.ToString();
                    Image previous = lentDx.Image;
                    // The image is always rotated from originalImage, by -(ret + 90), so a pointer
                    // straight below gives no turn. The previous image is disposed unless it is
                    // the original, which must survive for later rotations.
                    lentDx.Image = Utility.RotateImage(originalImage, (-1) * (ret + 90));
                    if (previous != originalImage) previous.Dispose();

                }

            }
        }
        /// <summary>
        /// Snaps the image and the drag handle to the step shown in the label. For example, 20
        /// moves the handle to 75,135 and rotates the image by 50. If the label is empty, the
        /// method returns before mouseDownDx is cleared. Otherwise calculateRotCorrectionDx runs on
        /// every release, even when no drag was started.
        /// </summary>
        private void lentDx_MouseUp(object sender, MouseEventArgs e)
        {

            if (mouseDownDx)
            {
                int res;
                if (lentRotationDx.Text.Length == 0)
                {
                    return;
                }
                res = int.Parse(lentRotationDx.Text);
                switch (res)
                {
                    case -40:
                        pointXDx = 160;
                        pointYDx = 105;
                        res = 90;
                        break;
                    case -30:
                        pointXDx = 155;
                        pointYDx = 120;
                        res = 70;
                        break;
                    case -20:
                        pointXDx = 150;
                        pointYDx = 135;
                        res = 50;
                        break;
                    case -10:
                        pointXDx = 135;
                        pointYDx = 145;
                        res = 27;
                        break;
                    case 0:
                        pointXDx = 110;
                        pointYDx = 150;
                        res = 0;
                        break;
                    case 10:
                        pointXDx = 85;
                        pointYDx = 145;
                        res = -27;
                        break;
                    case 20:
                        pointXDx = 75;
                        pointYDx = 135;
                        res = -50;
                        break;
                    case 30:
                        pointXDx = 65;
                        pointYDx = 120;
                        res = -70;
                        break;
                    case 40:
                        pointXDx = 60;
                        pointYDx = 105;
                        res = -90;
                        break;
                    default:
                        pointXDx = 110;
                        pointYDx = 150;
                        res = 0;
                        break;
                }
                lentDx.Image = Utility.RotateImage(originalImage, (-1) * res);
            }
            mouseDownDx = false;
            calculateRotCorrectionDx();
        }

        /// <summary>
        /// Only the axis changes: the uncorrected axis plus the rotation, folded into 1..180. For
        /// example, 170 + 30 = 200 becomes 20, and 10 - 10 = 0 becomes 180. Int16.Parse throws on
        /// empty or non-numeric text, and nothing in this method catches it. Sphere and cylinder
        /// Fin values are left as they are.
        /// </summary>
        private void calculateRotCorrectionDx()
        {
            logger.Info("Rotation Correction Dx");
            short lRot = Int16.Parse(lentRotationDx.Text);
            short asse = Int16.Parse(asseFinNoCorrectionsDx);
            int final = asse + lRot;
            if (final <= 0)
            {
                final = 180 + final;
            }
            else if (final > 180)
            {
                final -= 180;
            }
            asseFinDx.Text = final.ToString();

            searchLentiAllBrandDx();
        }

        /// <summary>
        /// Opens the same kind of list as the correction buttons, but for the rotation label, with
        /// values 40 to -40. The popup is placed under the Label inside lentPanelDx. In correction
        /// mode only the confirmation popup appears. Focus is moved to the label before the popup
        /// opens.
        /// </summary>
        private void lentRotationDx_MouseClick(object sender, MouseEventArgs e)
        {
            if (correctionsDxEnabled)
            {
                showPopRotDx();
                return;
            }
            lentRotationDx.Focus();
            select = new Form();
            select.AutoScroll = true;
            select.Size = new Size(100, 80);
            select.ClientSize = new Size(100, 80);
            select.MinimumSize = new Size(100, 80);
            select.Padding = new Padding(0);
            select.FormBorderStyle = FormBorderStyle.None;
            select.StartPosition = FormStartPosition.Manual;
            select.Location = new Point(this.Location.X + mainContainer.Location.X + lentPanelDx.Location.X + ((Label)sender).Location.X,
                this.Location.Y + mainContainer.Location.Y + lentPanelDx.Location.Y + ((Label)sender).Location.Y + 23);

            ListBox b = new ListBox();

            for (var i = 40; i >= -40; i -= 10)
            {
                b.Items.Add(i.ToString());
            }
            if (lentRotationDx.Text == "")
            {
                b.SelectedIndex = b.Items.IndexOf("0");
            }
            else
            {
                b.SelectedIndex = b.Items.IndexOf(lentRotationDx.Text);
            }
            b.BorderStyle = BorderStyle.None;
            b.Dock = DockStyle.Fill;
            b.Click += new EventHandler(listRotButCorrDx_click);
            b.KeyDown += new KeyEventHandler(listRotButCorrDx_KeyDown);

            select.Controls.Add(b);
            select.Deactivate += new EventHandler(select_Deactivate);
            select.Show();

        }
    }



}
