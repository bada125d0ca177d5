/*
 * Runs the Sx side of a lens-matching screen. The Fin text fields hold a prescription, and the
 * lens picture can be turned by dragging a handle or by picking a step from a list; the chosen
 * step shifts the axis. Both brands are then searched through Utility.searchLenti, and the result
 * labels and status icons are filled, ready for one result to be chosen. The NoCorrections strings
 * keep the base prescription that every reset and rotation starts from. The listProducts lists
 * carry results between the search and the click handlers. correctionsSxEnabled and
 * rotationSxEnabled switch between correction and rotation, and a confirmation popup guards the
 * move from correction to rotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using NLog;
using System.Linq;
using Obletro.Properties;

namespace Obletro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in the constructor before InitializeComponent, so every handler below can log.
        /// </summary>
        private Logger logger;
        /// <summary>
        /// The reset methods put this image back, and the mouse-move handler disposes a replaced
        /// image only when it is not this one.
        /// </summary>
        private Image originalImage;
        /// <summary>
        /// Borderless popup that holds the rotation step list. It is built on each click of the
        /// rotation label and closed and disposed by the list's click or Enter handler.
        /// </summary>
        private Form select;
        /// <summary>
        /// Modal confirmation popup. It is rebuilt on each call to showPopRotSx, closed by the
        /// yes/no handlers and disposed once ShowDialog returns.
        /// </summary>
        private Form msgForm;
        /// <summary>
        /// Read once from the application settings when the form is constructed.
        /// </summary>
        private string orderSite = Settings.Default.orderSite;

        /// <summary>
        /// Centre of the rotation drag handle, in the coordinates of lentSx's parent. 110,150 is
        /// the position for step 0, and each snap to a step moves the handle to a preset point on
        /// an arc around the lens.
        /// </summary>
        private int pointXSx = 110;
        private int pointYSx = 150;
        private int pointXDx = 110;
        private int pointYDx = 150;
        /// <summary>
        /// Set by a mouse-down that lands on the handle. The Sx mouse-move handler rotates only
        /// while it is true.
        /// </summary>
        private bool mouseDownSx, mouseDownDx;
        /// <summary>
        /// While correctionsSxEnabled is true, clicking the lens or the rotation label opens the
        /// confirmation popup instead of rotating.
        /// </summary>
        private bool correctionsSxEnabled, correctionsDxEnabled;
        private bool rotationSxEnabled, rotationDxEnabled;

        /// <summary>
        /// Prescription values from before any correction or rotation. resetFinSx copies them back
        /// into the Fin fields, and calculateRotCorrectionSx adds the rotation step to the axis
        /// stored here.
        /// </summary>
        private string sferoFinNoCorrectionsSx, cilindroFinNoCorrectionsSx, asseFinNoCorrectionsSx;
        private string sferoFinNoCorrectionsDx, cilindroFinNoCorrectionsDx, asseFinNoCorrectionsDx;
        /// <summary>
        /// Set to a brand code and the label text when a result is selected. Each search and each
        /// click on an empty label clears selectedBrandSx.
        /// </summary>
        private string selectedBrandSx = "", selectedProdSx = "";
        private string selectedBrandDx = "", selectedProdDx = "";
        /// <summary>
        /// Last status message shown for each brand. The click handlers test it for "simili" to
        /// tell a suggested neighbour from a direct match.
        /// </summary>
        private string alert1Sx = "", alert2Sx = "", alert1Dx = "", alert2Dx = "";
        /// <summary>
        /// p1Sx to p4Sx decide whether clicking a suggested result shows the message again: the
        /// click shows it only while the flag is false, and the double-click does nothing while it
        /// is false. p1SxF to p4SxF mark which of the four result labels is selected. In the shown
        /// code, 1 and 2 belong to the oasysProd labels and 3 to moistProd1Sx.
        /// </summary>
        private bool p1Sx, p2Sx, p3Sx, p4Sx, p1SxF, p2SxF, p3SxF, p4SxF;
        private bool p1Dx, p2Dx, p3Dx, p4Dx, p1DxF, p2DxF, p3DxF, p4DxF;
        /// <summary>
        /// Records which result label raised the suggestion message: 1 and 2 for the oasysProd
        /// labels, 3 for moistProd1Sx.
        /// </summary>
        private int sourceOfAlertSx, sourceOfAlertDx;
        private const string clientNameHint = "Nome e Cognome";
        private bool dragging;
        private Point dragStart;

        /// <summary>
        /// Results for brand 1 (lists 1) and brand 2 (lists 2). Index 0 is always the row the query
        /// returned. Indices 1 and 2 hold neighbour rows when the axis is unavailable, and the
        /// result labels read from those indices. The resets and each new search clear these lists.
        /// </summary>
        private List<QueryResult> listProductsSx1 = new List<QueryResult>();
        private List<QueryResult> listProductsSx2 = new List<QueryResult>();
        private List<QueryResult> listProductsDx1 = new List<QueryResult>();
        private List<QueryResult> listProductsDx2 = new List<QueryResult>();

        public Form1()
        {
            logger = LogManager.GetCurrentClassLogger();
            InitializeComponent();
            // The unrotated lens picture: the rotation code always turns a copy of it.
            originalImage = lentSx.Image;
        }
		

		#region Reset SX
		/// <summary>
		/// Clears the Sx prescription, the Fin fields and both box states, then disables the lens
		/// and correction panels until a product is loaded again. Both box resets receive false, so
		/// no search runs against the emptied fields. Exceptions are logged and not rethrown.
		/// </summary>
		private void resetInputSx()
		{			
			logger.Info("Reset Input Sx");
			try {

				this.btnSferoInSx.Text = "";
				this.btnCilindroInSx.Text = "";
				this.btnAsseInSx.Text = "";
				sferoFinNoCorrectionsSx = "";
				cilindroFinNoCorrectionsSx = "";
				asseFinNoCorrectionsSx = "";
				this.sferoFinSx.Text = "";
				this.cilindroFinSx.Text = "";
				this.asseFinSx.Text = "";

				this.traspPictureSx.Visible = false;
                                
				resetCorrectionBoxSx(false);
				resetLentBoxSx(false);

				lentPanelSx.Enabled = false;
                correctionPanelSx.Enabled = false;
                pictureLacSx.Visible = false;

			}catch(Exception err){
				logger.Error("Reset Input Sx : {0}", err.ToString());
			}

		}

		/// <summary>
		/// resetFinSx must run first, so that the search started inside resetCorrectionBoxSx reads
		/// the restored base values and not the corrected ones.
		/// </summary>
		private void resetCorrectionSx()
		{
			resetFinSx();
			resetCorrectionBoxSx(true);
		}

		/// <summary>
		/// Clears the correction buttons, sets both status icons back to ok and empties both result
		/// lists. A new search runs only when search is true and checkAllInputSxReady also agrees.
		/// </summary>
		private void resetCorrectionBoxSx(bool search)
		{            
            this.correctionsSxEnabled = false;            
            btnSferoCorSx.Text = "";
			btnCilindroCorSx.Text = "";
			btnAsseCorSx.Text = "";
			btnRotCorSx.Text = "";

			prd1CountSx.BackgroundImage = Resources.ok;
			prd2CountSx.BackgroundImage = Resources.ok;            

            listProductsSx1.Clear();
            listProductsSx2.Clear();

			if (checkAllInputSxReady ()) {
				if (search) {
					searchLentiAllBrandSX ();
				}
			}
		}


		/// <summary>
		/// Sets the rotation label to 0, restores the unrotated picture and moves the handle back
		/// to the step-0 point. Like resetCorrectionBoxSx, it clears both result lists and searches
		/// again only when search is true and the inputs are ready.
		/// </summary>
		private void resetLentBoxSx(bool search)
		{
            this.rotationSxEnabled = false;            
            lentRotationSx.Text = "0";
			lentSx.Image = originalImage;

			prd1CountSx.BackgroundImage = Resources.ok;
			prd2CountSx.BackgroundImage = Resources.ok;

            listProductsSx1.Clear();
            listProductsSx2.Clear();

			if (checkAllInputSxReady ()) {
				if (search) {
					searchLentiAllBrandSX ();
				}
			}

            // The handle is reset after any search; the search does not read the handle position.
            pointXSx = 110;
            pointYSx = 150;

        }

        // The Fin fields go back to the uncorrected prescription, dropping any correction or rotation.
        private void resetFinSx()
        {
			this.sferoFinSx.Text = sferoFinNoCorrectionsSx;
			this.cilindroFinSx.Text = cilindroFinNoCorrectionsSx;
			this.asseFinSx.Text = asseFinNoCorrectionsSx;
        }

        /// <summary>
        /// Restores the base Fin values before resetLentBoxSx searches, so the new query runs
        /// without the rotation applied.
        /// </summary>
        private void resetLentSx()
        {
            
			resetFinSx();
			resetLentBoxSx(true);

            pointXSx = 110;
            pointYSx = 150;
        }

       


        #endregion

        #region Events

        private void btnResetInSx_Click(object sender, EventArgs e)
		{			
			resetInputSx ();
		}


        #endregion


        #region Rotation Sx

        /// <summary>
        /// In correction mode a press asks for confirmation. Otherwise the press is converted to
        /// parent coordinates and arms the drag only when it falls strictly within 10 px of the
        /// handle centre on both axes.
        /// </summary>
        private void lentSx_MouseDown(object sender, MouseEventArgs e)
        {
            if (correctionsSxEnabled)
            {

                showPopRotSx();

            }
            else
            {
                
                double y, x;
                y = lentSx.Location.Y + e.Y;
                x = lentSx.Location.X + e.X;
                // Example: handle at 110,150, lens located at 60,100 and press at e=52,48 gives
                // x=112 and y=148, both inside the open ranges 100..120 and 140..160, so the drag
                // arms.
                if ( (x > (pointXSx - 10)) && (x < (pointXSx + 10)) && (y > (pointYSx - 10)) && (y < (pointYSx + 10)) ) { 
                    mouseDownSx = true;                    
                }
            }
        }

        /// <summary>
        /// Builds and shows a modal yes/no dialog over the lens panel. The yes and no handlers
        /// close it, and the form and the title's font are released once ShowDialog returns.
        /// </summary>
        private void showPopRotSx()
        {
            msgForm = new Form();
            msgForm.BackgroundImage = Obletro.Properties.Resources.popup;
            msgForm.BackgroundImageLayout = ImageLayout.Center;
            msgForm.AutoScroll = true;
            msgForm.Size = new System.Drawing.Size(409, 206);
            msgForm.ClientSize = new System.Drawing.Size(409, 206);
            msgForm.MinimumSize = new System.Drawing.Size(409, 206);
            msgForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            msgForm.BackColor = System.Drawing.Color.AliceBlue;
            // BackColor matches TransparencyKey, so the plain areas of the form are see-through
            // and only the popup image and the controls show.
            msgForm.TransparencyKey = System.Drawing.Color.AliceBlue;
            msgForm.Padding = new System.Windows.Forms.Padding(0);
            msgForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            msgForm.StartPosition = FormStartPosition.Manual;
            // Adds the form, container and panel offsets to place the dialog at the top-left of
            // the lens panel.
            msgForm.Location = new Point(this.Location.X + mainContainer.Location.X + lentPanelSx.Location.X, this.Location.Y + mainContainer.Location.Y + lentPanelSx.Location.Y);
            
            Label title = new Label();
            title.Text = "Attenzione";
            title.Width = 400;
            title.Height = 60;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.BackColor = Color.Transparent;
            title.ForeColor = Color.White;
            title.Font = new Font(title.Font.Name, 10, FontStyle.Bold, title.Font.Unit, title.Font.GdiCharSet, title.Font.GdiVerticalFont);

            Label contentMessage = new Label();
            contentMessage.Text = "Questa operazione annullerà tutte le modifiche apportate mediante la Sovra Refrazione. Si desidera continuare?";
            contentMessage.Width = 300;
            contentMessage.Height = 60;
            contentMessage.TextAlign = ContentAlignment.MiddleCenter;
            contentMessage.Location = new Point(50, 70);
            contentMessage.BackColor = Color.Transparent;

            Button yes = new Button();
            yes.Text = "Si";
            yes.BackColor = Color.WhiteSmoke;
            yes.Click += new EventHandler(yesRotSx_click);
            yes.Location = new Point(120, 130);

            Button no = new Button();
            no.Text = "No";
            no.BackColor = Color.WhiteSmoke;
            no.Click += new EventHandler(noRotSx_click);
            no.Location = new Point(200, 130);

            msgForm.Controls.Add(title);
            msgForm.Controls.Add(contentMessage);
            msgForm.Controls.Add(yes);
            msgForm.Controls.Add(no);



            // Blocks here until yesRotSx_click or noRotSx_click closes the form.
            msgForm.ShowDialog();
            msgForm.Dispose();
            // The title font was created with new Font above, so it is disposed once the dialog
            // has closed.
            title.Font.Dispose();
        }

        /// <summary>
        /// Switches to rotation mode, then resetCorrectionSx restores the base Fin values and
        /// searches both brands again.
        /// </summary>
        void yesRotSx_click(object sender, EventArgs e)
        {
            msgForm.Close();            
            correctionsSxEnabled = false;
            rotationSxEnabled = true;
            resetCorrectionSx();
        }

        /// <summary>
        /// Keeps correction mode and clears mouseDownSx, so moving the mouse after the dialog
        /// closes does not rotate the lens.
        /// </summary>
        void noRotSx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            correctionsSxEnabled = true;
            rotationSxEnabled = false;
            mouseDownSx = false;
        }

        /// <summary>
        /// While the drag is armed and correction mode is off, turns the pointer position around
        /// the lens centre into an angle. The picture follows that angle continuously, while the
        /// label snaps to a 10-step value.
        /// </summary>
        private void lentSx_MouseMove(object sender, MouseEventArgs e)
        {
            logger.Info("Lent rotation Sx");
            if (mouseDownSx && !correctionsSxEnabled)
            {

                rotationSxEnabled = true;

                double y, yC, x, xC;
                float angleBrut;

                y = lentSx.Location.Y + e.Y;
                yC = lentSx.Location.Y + (lentSx.Height / 2);
                x = lentSx.Location.X + e.X;
                xC = lentSx.Location.X + (lentSx.Width / 2);


                // Atan2 gives the pointer direction from the centre in radians. Converting to
                // degrees and subtracting from 180 yields roughly 0..360. A pointer level with the
                // centre on the left gives Atan2 0 and 180, and on the right Atan2 180 and 0.
                angleBrut = (float)(180 - ((Math.Atan2(yC - y, xC - x) * 180.0) / Math.PI));

                // After this wrap angleBrut lies in [-180, 180), and the lower half of the lens
                // maps to [-180, 0]. For example, a pointer straight below the centre gives Atan2
                // -90, 270 before the wrap, -90 after it and label 0.
                if (angleBrut >= 180)
                {
                    angleBrut = angleBrut - 360;
                }
                int angleTxt = (int)angleBrut;

                // Splits [-180, 0] into nine bands and maps them to labels 40 down to -40. For
                // example, the pointer left of the centre (-180) gives 40, and the pointer right
                // of the centre (0) gives -40. Positive angles match no band and stay unchanged.
                if(angleTxt >= -180 && angleTxt < -169)
                {
                    angleTxt = 40;
                }
                else if (angleTxt >= -169 && angleTxt < -146)
                {
                    angleTxt = 30;
                }
                else if (angleTxt >= -146 && angleTxt < -124)
                {
                    angleTxt = 20;
                }
                else if (angleTxt >= -124 && angleTxt < -101)
                {
                    angleTxt = 10;
                }
                else if (angleTxt >= -101 && angleTxt < -79)
                {
                    angleTxt = 0;
                }
                else if (angleTxt >= -79 && angleTxt < -56)
                {
                    angleTxt = -10;
                }
                else if (angleTxt >= -56 && angleTxt < -34)
                {
                    angleTxt = -20;
                }
                else if (angleTxt >= -34 && angleTxt < -11)
                {
                    angleTxt = -30;
                }
                else if (angleTxt >= -11 && angleTxt <= 0)
                {
                    angleTxt = -40;
                }
                // Only the lower half of the lens, angleBrut in [-180, 0], updates anything. When
                // the pointer is in the upper half, the label and the picture keep their last
                // values.
                if (!(angleBrut > 0 || angleBrut < -180))
                {

                    lentRotationSx.Text = (angleTxt).ToString();
                    Image previous = lentSx.Image;
                    // Turns the picture by -(angleBrut + 90): a pointer straight below gives 0,
                    // far left (-180) gives 90 and far right (0) gives -90.
                    lentSx.Image = Utility.RotateImage(originalImage, -1 * (angleBrut + 90));
                    // Each move creates a new rotated bitmap, so the one it replaces is disposed
                    // unless it is the shared original.
                    if (previous != originalImage) previous.Dispose();

                }

            }
        }

        /// <summary>
        /// On release after a drag, snaps the handle and the picture to the preset position for the
        /// label's step. calculateRotCorrectionSx then runs on every mouse-up over the lens,
        /// whether or not a drag took place.
        /// </summary>
        private void lentSx_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseDownSx)
            {
                // With an empty label this returns early, leaving mouseDownSx set and the axis
                // unchanged.
                if (lentRotationSx.Text.Length == 0)
                    return;

                int corr = int.Parse(lentRotationSx.Text);
                // Label steps map to picture angles 90, 70, 50, 27, 0 and their mirrors, with the
                // handle moved along the matching arc. For example, label -20 puts the handle at
                // 150,135 and turns the picture by -50.
                switch (corr)
                {
                    case (-40):
                        pointXSx = 160;
                        pointYSx = 105;
                        corr = 90;
                        break;
                    case (-30):
                        pointXSx = 155;
                        pointYSx = 120;
                        corr = 70;
                        break;
                    case (-20):
                        pointXSx = 150;
                        pointYSx = 135;
                        corr = 50;
                        break;
                    case (-10):
                        pointXSx = 135;
                        pointYSx = 145;
                        corr = 27;
                        break;
                    case (0):
                        pointXSx = 110;
                        pointYSx = 150;
                        corr = 0;
                        break;
                    case (10):
                        pointXSx = 85;
                        pointYSx = 145;
                        corr = -27;
                        break;
                    case (20):
                        pointXSx = 75;
                        pointYSx = 135;
                        corr = -50;
                        break;
                    case (30):
                        pointXSx = 65;
                        pointYSx = 120;
                        corr = -70;
                        break;
                    case (40):
                        pointXSx = 60;
                        pointYSx = 105;
                        corr = -90;
                        break;
                    // Any label value outside the nine steps falls back to the step-0 handle
                    // position and an unrotated picture.
                    default:
                        pointXSx = 110;
                        pointYSx = 150;
                        corr = 0;
                        break;

                }

                lentSx.Image = Utility.RotateImage(originalImage, -1 * corr);

            }
            mouseDownSx = false;
            calculateRotCorrectionSx();
        }

        /// <summary>
        /// Adds the rotation label to the base axis, wraps the result into 1..180, writes it to
        /// asseFinSx and searches both brands again. Both strings must hold integers, because
        /// short.Parse throws otherwise. Examples: 170 + 20 = 190 becomes 10, 5 - 10 = -5 becomes
        /// 175, and 10 - 10 = 0 becomes 180.
        /// </summary>
        private void calculateRotCorrectionSx()
        {
            logger.Info("Rotation Correction Sx");
            short lRot = short.Parse(lentRotationSx.Text);
            short asse = short.Parse(asseFinNoCorrectionsSx);
            int final = asse + lRot;
            if (final <= 0)
            {
                final = 180 + final;
            }
            else if (final > 180)
            {
                final = final - 180;
            }
            asseFinSx.Text = final.ToString();
            searchLentiAllBrandSX();
        }

        /// <summary>
        /// In correction mode, asks for confirmation. Otherwise opens a borderless list of the nine
        /// steps just below the clicked label, with the current step preselected; the choice is
        /// applied by the list's click or Enter handler.
        /// </summary>
        private void lentRotationSx_MouseClick(object sender, MouseEventArgs e)
        {            

            if (correctionsSxEnabled)
            {                
                showPopRotSx();
            }
            else
            {
                this.lentRotationSx.Focus();   
                select = new Form();
                select.AutoScroll = true;
                select.Size = new System.Drawing.Size(100, 80);
                select.ClientSize = new System.Drawing.Size(100, 80);
                select.MinimumSize = new System.Drawing.Size(100, 80);
                select.Padding = new System.Windows.Forms.Padding(0);
                select.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                select.StartPosition = FormStartPosition.Manual;
                // Uses the same form, container and panel offsets as the confirmation dialog, plus
                // the label's own position and 23 px, so the list opens under the label.
                select.Location = new Point(this.Location.X + mainContainer.Location.X + lentPanelSx.Location.X + ((Label)sender).Location.X, this.Location.Y + mainContainer.Location.Y + lentPanelSx.Location.Y + ((Label)sender).Location.Y + 23);

                ListBox list = new ListBox();

                // Adds nine items from "40" down to "-40" in steps of 10, matching the labels the
                // drag can produce.
                for (int i = 40; i >= -40; i -= 10)
                {
                    list.Items.Add(i.ToString());                   

                }

                // An empty label preselects "0". A label text missing from the list makes IndexOf
                // return -1, which leaves nothing selected.
                if (lentRotationSx.Text == "")
                {
                    list.SelectedIndex = list.Items.IndexOf("0"); 
                }
                else
                {
                    list.SelectedIndex = list.Items.IndexOf(lentRotationSx.Text);
                }
                

                list.BorderStyle = BorderStyle.None;
                list.Dock = DockStyle.Fill;
                list.Click += new EventHandler(listRotButCorrSx_click);

                list.KeyDown += new KeyEventHandler(listRotButCorrSx_KeyDown);

                select.Controls.Add(list);
                select.Deactivate += new EventHandler(select_Deactivate);

                // Show does not block, so this method returns at once and the selection arrives
                // later through the list events.
                select.Show();
                
            }
        }

        /// <summary>
        /// Applies the clicked step: closes the list, writes the label, snaps the handle and the
        /// picture with the same table as the mouse-up handler, then recalculates the axis and
        /// searches again.
        /// </summary>
        private void listRotButCorrSx_click(object sender, EventArgs e)
        {
            rotationSxEnabled = true;                        
            String selected = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();

            this.lentRotationSx.Text = selected;
            int selectedRot = int.Parse(selected);
            switch (selectedRot)
            {
                case (-40):
                    pointXSx = 160;
                    pointYSx = 105;
                    selectedRot = 90;
                    break;
                case (-30):
                    pointXSx = 155;
                    pointYSx = 120;
                    selectedRot = 70;
                    break;
                case (-20):
                    pointXSx = 150;
                    pointYSx = 135;
                    selectedRot = 50;
                    break;
                case (-10):
                    pointXSx = 135;
                    pointYSx = 145;
                    selectedRot = 27;
                    break;
                case (0):
                    pointXSx = 110;
                    pointYSx = 150;
                    selectedRot = 0;
                    break;
                case (10):
                    pointXSx = 85;
                    pointYSx = 145;
                    selectedRot = -27;
                    break;
                case (20):
                    pointXSx = 75;
                    pointYSx = 135;
                    selectedRot = -50;
                    break;
                case (30):
                    pointXSx = 65;
                    pointYSx = 120;
                    selectedRot = -70;
                    break;
                case (40):
                    pointXSx = 60;
                    pointYSx = 105;
                    selectedRot = -90;
                    break;
                default:
                    pointXSx = 110;
                    pointYSx = 150;
                    selectedRot = 0;
                    break;

            }


            lentSx.Image = Utility.RotateImage(originalImage, -1 * selectedRot);
            calculateRotCorrectionSx();

        }

        /// <summary>
        /// Same steps as the list click, but only for the Return key; other keys are left to the
        /// list's own navigation.
        /// </summary>
        private void listRotButCorrSx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                rotationSxEnabled = true;
                String selected = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();

                lentRotationSx.Text = selected;
                int selectedRot = int.Parse(selected);
                switch (selectedRot)
                {
                    case (-40):
                        pointXSx = 160;
                        pointYSx = 105;
                        selectedRot = 90;
                        break;
                    case (-30):
                        pointXSx = 155;
                        pointYSx = 120;
                        selectedRot = 70;
                        break;
                    case (-20):
                        pointXSx = 150;
                        pointYSx = 135;
                        selectedRot = 50;
                        break;
                    case (-10):
                        pointXSx = 135;
                        pointYSx = 145;
                        selectedRot = 27;
                        break;
                    case (0):
                        pointXSx = 110;
                        pointYSx = 150;
                        selectedRot = 0;
                        break;
                    case (10):
                        pointXSx = 85;
                        pointYSx = 145;
                        selectedRot = -27;
                        break;
                    case (20):
                        pointXSx = 75;
                        pointYSx = 135;
                        selectedRot = -50;
                        break;
                    case (30):
                        pointXSx = 65;
                        pointYSx = 120;
                        selectedRot = -70;
                        break;
                    case (40):
                        pointXSx = 60;
                        pointYSx = 105;
                        selectedRot = -90;
                        break;
                    default:
                        pointXSx = 110;
                        pointYSx = 150;
                        selectedRot = 0;
                        break;

                }


                lentSx.Image = Utility.RotateImage(originalImage, -1 * selectedRot);
                calculateRotCorrectionSx();
            }

        }

        #endregion

        #region Query Sx
        /// <summary>
        /// Runs both brand searches one after the other on the UI thread while the wait cursor
        /// shows. It first hides the order and set buttons and clears every selection flag and both
        /// result lists, so no earlier choice survives a new query.
        /// </summary>
        private void searchLentiAllBrandSX()
		{
            Application.UseWaitCursor = true;
            ordinaSx.Visible = false;
            impostaSx.Visible = false;
            p1Sx = p2Sx = p3Sx = p4Sx = p1SxF = p2SxF = p3SxF = p4SxF = false;
            listProductsSx1.Clear();
            listProductsSx2.Clear();
			searchLentiSX (1);
			searchLentiSX (2);
            Application.UseWaitCursor = false;
        }

		/// <summary>
		/// Queries one brand with the current Fin values and sorts the returned row into one of
		/// five outcomes: none found, tipoRiga 4, tipoRiga 1 inactive (neighbours offered),
		/// tipoRiga 2 or 3 (the row's own message), or tipoRiga 1 active (direct match). Each
		/// outcome sets the status icon and the alert text. A parse or query exception is only
		/// logged, leaving that brand's labels cleared.
		/// </summary>
		private void searchLentiSX(int brand)
		{
            logger.Info("Search Sx brand {0} ", brand);
			try {
                // Clears the selection on every call, so the brand order in searchLentiAllBrandSX
                // does not change what stays selected.
                ordinaSx.Visible = false;
                selectedBrandSx = "";
                selectedProdSx = "";

				if (brand == 1) {
					oasysProd1Sx.Text = "";
					oasysProd2Sx.Text = "";
					oasysProd1Sx.BackColor = Color.Transparent;
					oasysProd2Sx.BackColor = Color.Transparent;
					textAlert1Sx.Text = "";
				} else {
					moistProd1Sx.Text = "";
					moistProd2Sx.Text = "";
					moistProd1Sx.BackColor = Color.Transparent;
					moistProd2Sx.BackColor = Color.Transparent;
					textAlert2Sx.Text = "";
				}

                this.selectedBrandSx = "";

				// Any empty or non-numeric Fin field throws here, and the catch below stops this
				// brand's search.
				double cilindro = double.Parse(cilindroFinSx.Text);
				double sfero = double.Parse(sferoFinSx.Text);
				short asse = short.Parse(asseFinSx.Text);
			
				//Se l'asse è 0 allora il prodotto Oasys è 180
				if (asse == 0) {
					asse = 180;
				}

				logger.Info("RicercaSX Brand - Cilindro - Sfero - Asse: {0} - {1} - {2} - {3}", brand,cilindro,sfero,asse);
				QueryResult res;
				res = Utility.searchLenti (brand, cilindro, sfero, asse, logger);
				//Prodotto non trovato
				if (res == null) {
					logger.Info ("Non Trovato");
					if (brand == 1) {
						prd1CountSx.BackgroundImage = Resources.denied;
                        alert1Sx = "La combinazione sfero-cilindro selezionata è fuori range.";
                        textAlert1Sx.Text = alert1Sx;
                        
					} else {
						prd2CountSx.BackgroundImage = Resources.denied;
                        alert2Sx = "La combinazione sfero-cilindro selezionata è fuori range.";
                        textAlert2Sx.Text = alert2Sx;
					}
                    			
					
				}
				//manca parametro
				else if (res.tipoRiga == 4) {
					logger.Info ("Manca un parametro");
					if (brand == 1) {
						prd1CountSx.BackgroundImage = Resources.denied;
						listProductsSx1.Add (res);
                        alert1Sx = "Il cilindro selezionato non è disponibile.";
                        textAlert1Sx.Text = alert1Sx;
					} else {
						prd2CountSx.BackgroundImage = Resources.denied;
						listProductsSx2.Add (res);
                        alert2Sx = "Il cilindro selezionato non è disponibile.";
                        textAlert2Sx.Text = alert2Sx;
					}
				}
				//Asse non disponibile
				//Provo a suggerire prodotti nell'intorno
				else if (res.tipoRiga == 1 && !res.attiva) {
					logger.Info ("Asse non disponibile, cerco altro asse");
					if (brand == 1) {
						// The unavailable row goes in first, so the neighbours start at index 1.
						// That is why the labels read from indices 1 and 2.
						listProductsSx1.Add (res);

						List<QueryResult> otherRes = Utility.searchNeighbours(brand,cilindro,sfero,asse, logger);
						int idTrovato = res.idCaso;
						otherRes = searchMax2(idTrovato, otherRes);
						

						for(int i = 0; i < otherRes.Count; i++){
							listProductsSx1.Add(otherRes.ElementAt(i));
						}

						// A count of 2 means one neighbour and fills only the first label; a count
						// of 3 means two neighbours and fills both.
						if (listProductsSx1.Count == 2) {
							oasysProd1Sx.Text = getFormattedResult (listProductsSx1.ElementAt (1).sfero, listProductsSx1.ElementAt (1).cilindro, listProductsSx1.ElementAt (1).asse);
						} else if (listProductsSx1.Count == 3) {
							oasysProd1Sx.Text = getFormattedResult (listProductsSx1.ElementAt (1).sfero, listProductsSx1.ElementAt (1).cilindro, listProductsSx1.ElementAt (1).asse);
							oasysProd2Sx.Text = getFormattedResult (listProductsSx1.ElementAt (2).sfero, listProductsSx1.ElementAt (2).cilindro, listProductsSx1.ElementAt (2).asse);
						}

						// The alert stored here contains "simili", which later makes the click
						// handlers treat these labels as suggestions.
						if (otherRes.Count != 0) {
							listProductsSx1.ElementAt (0).alert = "Per l'asse selezionato non è disponibile un prodotto\nspecifico. I prodotti più simili sono :";
							prd1CountSx.BackgroundImage = Resources.warning;
							logger.Info ("Trovati altri assi");
                            alert1Sx = "Per l'asse selezionato non è disponibile un prodotto corrispondente. I prodotti mostrati sono i più simili alla prescrizione richiesta.";
                            textAlert1Sx.Text = alert1Sx;
						} else {
							prd1CountSx.BackgroundImage = Resources.denied;
							logger.Info ("Non Trovati altri assi");
                            alert1Sx = "Per l'asse selezionato non è disponibile un prodotto corrispondente.";
                            textAlert1Sx.Text = alert1Sx;
						}

					} else {
						// Same neighbour handling as the brand-1 branch, filling the moistProd
						// labels from brand 2's list.
						listProductsSx2.Add (res);

						List<QueryResult> otherRes = Utility.searchNeighbours(brand,cilindro,sfero,asse, logger);
						int idTrovato = res.idCaso;
						otherRes = searchMax2(idTrovato, otherRes);

						for(int i = 0; i < otherRes.Count; i++){
							listProductsSx2.Add(otherRes.ElementAt(i));
						}

						if (listProductsSx2.Count == 2) {
							moistProd1Sx.Text = getFormattedResult (listProductsSx2.ElementAt (1).sfero, listProductsSx2.ElementAt (1).cilindro, listProductsSx2.ElementAt (1).asse);
						} else if (listProductsSx2.Count == 3) {
							moistProd1Sx.Text = getFormattedResult (listProductsSx2.ElementAt (1).sfero, listProductsSx2.ElementAt (1).cilindro, listProductsSx2.ElementAt (1).asse);
							moistProd2Sx.Text = getFormattedResult (listProductsSx2.ElementAt (2).sfero, listProductsSx2.ElementAt (2).cilindro, listProductsSx2.ElementAt (2).asse);
						}
						if (otherRes.Count != 0) {
							listProductsSx2.ElementAt (0).alert = "Per l'asse selezionato non è disponibile un prodotto\nspecifico. I prodotti più simili sono :";
							prd2CountSx.BackgroundImage = Resources.warning;
							logger.Info ("Trovati altri assi");
                            alert2Sx = "Per l'asse selezionato non è disponibile un prodotto corrispondente.I prodotti mostrati sono i più simili alla prescrizione richiesta.";
                            textAlert2Sx.Text = alert2Sx;
						} else {
							prd2CountSx.BackgroundImage = Resources.denied;
							logger.Info ("Non Trovati altri assi");
                            alert2Sx = "Per l'asse selezionato non è disponibile un prodotto corrispondente.";
                            textAlert2Sx.Text = alert2Sx;
						}

					}
				} else if (res.tipoRiga == 3 || res.tipoRiga == 2) {
					
						logger.Info ("Prova alternativa");
						if (brand == 1) {
							prd1CountSx.BackgroundImage = Resources.warning;
							listProductsSx1.Add (res);
                            alert1Sx = res.risposta;
                            textAlert1Sx.Text = alert1Sx;
						} else {
							prd2CountSx.BackgroundImage = Resources.warning;
							listProductsSx2.Add (res);
                            alert2Sx = res.risposta;
                            textAlert2Sx.Text = alert2Sx;
						}
					
				}
				else if (res.tipoRiga == 1 && res.attiva) {
						logger.Info ("Trovato");
						if (brand == 1) {
							prd1CountSx.BackgroundImage = Resources.okOK;
							listProductsSx1.Add (res);
							oasysProd1Sx.Text = getFormattedResult(res.sfero, res.cilindro, res.asse);
                            alert1Sx = "Prodotto corrispondente alla prescrizione richiesta.";
                            textAlert1Sx.Text = alert1Sx;
						} else {
							prd2CountSx.BackgroundImage = Resources.okOK;
							listProductsSx2.Add (res);
							moistProd1Sx.Text = getFormattedResult(res.sfero, res.cilindro, res.asse);
                            alert2Sx = "Prodotto corrispondente alla prescrizione richiesta.";
                            textAlert2Sx.Text = alert2Sx;
						}
					}

                
			} catch (Exception e) {
				logger.Error ("Search error Sx: {0}", e.ToString());
				logger.Error ("Message error Sx: {0}", e.Message);
				logger.Error ("Stack error Sx: {0}", e.StackTrace);
				logger.Error ("Search error Sx: {0}", e.Source);
			}
		}

		#endregion

		#region Events Search Sx

		/// <summary>
		/// An empty label clears the brand choice and hides the set button. For a suggested
		/// neighbour, records source 1 and shows the brand-1 message (true) unless p1Sx is already
		/// set; otherwise selects the label directly and shows the set button.
		/// </summary>
		private void oasysProd1Sx_Click(object sender, EventArgs e)
		{
			if(oasysProd1Sx.Text.Length != 0){

				//Prodotto suggerito
				if( alert1Sx.Contains("simili")){
					sourceOfAlertSx = 1;
					if (!p1Sx) {
						showMessageSx(true);
					}
				} else {
					oasysSelectProd1Sx();
					this.impostaSx.Visible = true;
				}

			}else{
				this.selectedBrandSx = "";
                this.impostaSx.Visible = false;
			}
			
		}

		/// <summary>
		/// Highlights this label, clears the other three, stores the brand code and the label text,
		/// and shows the order button. Only p1SxF stays set. p3Sx and p4Sx are cleared, so the next
		/// click on a brand-2 suggestion shows its message again.
		/// </summary>
		private void oasysSelectProd1Sx()
		{
			oasysProd1Sx.BackColor = Color.Cyan;
			oasysProd2Sx.BackColor = Color.Transparent;
			moistProd1Sx.BackColor = Color.Transparent;
			moistProd2Sx.BackColor = Color.Transparent;
			this.selectedBrandSx = "AOFA";
			this.selectedProdSx = oasysProd1Sx.Text;
            this.ordinaSx.Visible = true;            

            p1SxF = true;
            p2SxF = false;
            p3SxF = false;
            p4SxF = false;

            p3Sx = false;
            p4Sx = false;
        }

		/// <summary>
		/// Same flow as the first oasysProd label, recording source 2 and testing p2Sx.
		/// </summary>
		private void oasysProd2Sx_Click(object sender, EventArgs e)
		{
			if(oasysProd2Sx.Text.Length != 0){

				//Prodotto suggerito
				if( alert1Sx.Contains("simili")){
					sourceOfAlertSx = 2;
					if (!p2Sx) {
						showMessageSx(true);
					}
				} else {
					oasysSelectProd2Sx();
					this.impostaSx.Visible = true;
				}

			}else{
				this.selectedBrandSx = "";
                this.impostaSx.Visible = false;
			}
			
		}

		/// <summary>
		/// Same as oasysSelectProd1Sx, but for the second label, leaving only p2SxF set.
		/// </summary>
		private void oasysSelectProd2Sx()
		{
			oasysProd2Sx.BackColor = Color.Cyan;
			oasysProd1Sx.BackColor = Color.Transparent;
			moistProd1Sx.BackColor = Color.Transparent;
			moistProd2Sx.BackColor = Color.Transparent;
			this.selectedBrandSx = "AOFA";
			this.selectedProdSx = oasysProd2Sx.Text;
             this.ordinaSx.Visible = true;

            p1SxF = false;
            p2SxF = true;
            p3SxF = false;
            p4SxF = false;

            p3Sx = false;
            p4Sx = false;
        }

		/// <summary>
		/// Loads the chosen result as the new prescription; unconfirmed suggestions are ignored.
		/// resetInputSx must run before the selection and setInputSx, because it clears the fields
		/// and disables the panels that are filled and enabled afterwards.
		/// </summary>
		private void oasysProd1Sx_DoubleClick(object sender, EventArgs e)
		{
			if(oasysProd1Sx.Text.Length != 0){
				if (alert1Sx.Contains ("simili") && !p1Sx) {
					return;
				}

				resetInputSx ();
				//Imposta ha la lente per cui metto anche l'immagine qui

				pictureLacSx.Image = Obletro.Properties.Resources.prod_1;
				pictureLacSx.Visible = true;

				oasysSelectProd1Sx ();
				setInputSx (oasysProd1Sx.Text);

				lentPanelSx.Enabled = true;
				correctionPanelSx.Enabled = true;
				resetCentreSx ();
			} else {
				this.selectedBrandSx = "";
			}
		}

		/// <summary>
		/// Same loading sequence as the first label's double-click, reading from the second label
		/// and gated by p2Sx.
		/// </summary>
		private void oasysProd2Sx_DoubleClick(object sender, EventArgs e)
		{
			if(oasysProd2Sx.Text.Length != 0){
				if (alert1Sx.Contains ("simili") && !p2Sx) {
					return;
				}

				resetInputSx ();
				pictureLacSx.Image = Obletro.Properties.Resources.prod_1;
				pictureLacSx.Visible = true;
				//Imposta ha la lente per cui metto anche l'immagine qui


				oasysSelectProd2Sx ();
						
				setInputSx (oasysProd2Sx.Text);


				lentPanelSx.Enabled = true;
				correctionPanelSx.Enabled = true;
				resetCentreSx ();
			} else {
				this.selectedBrandSx = "";
			}
		}

		/// <summary>
		/// Brand-2 counterpart of the first oasysProd click. It tests alert2Sx, records source 3,
		/// checks p3Sx and passes false to showMessageSx.
		/// </summary>
		private void moistProd1Sx_Click(object sender, EventArgs e)
		{
			if(moistProd1Sx.Text.Length != 0){

				//Prodotto suggerito
				if( alert2Sx.Contains("simili")){
					sourceOfAlertSx = 3;
					if (!p3Sx) {
						showMessageSx(false);
					}
				} else {
					moistSelectProd1Sx();
					this.impostaSx.Visible = true;
				}

			}else{
				this.selectedBrandSx = "";
                this.impostaSx.Visible = false;
			}
			
		}
               

		#endregion
	}
}
