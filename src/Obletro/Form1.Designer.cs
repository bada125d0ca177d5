using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Obletro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Borderless form with a fixed 1024x768 pixel layout and no automatic scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            mainContainer = new System.Windows.Forms.Panel();
            buttonInfo = new System.Windows.Forms.Button();
            buttonTC = new System.Windows.Forms.Button();
            disclaimer = new System.Windows.Forms.Label();
            btnImportaDB = new System.Windows.Forms.Button();
            btnResetAll = new System.Windows.Forms.Button();
            btnPrint = new System.Windows.Forms.Button();
            impostaSx = new System.Windows.Forms.PictureBox();
            impostaDx = new System.Windows.Forms.PictureBox();
            clientName = new System.Windows.Forms.TextBox();
            ordinaDx = new System.Windows.Forms.PictureBox();
            ordinaSx = new System.Windows.Forms.PictureBox();
            panelProdSx = new System.Windows.Forms.Panel();
            textAlert2Sx = new System.Windows.Forms.Label();
            textAlert1Sx = new System.Windows.Forms.Label();
            oasysProd2Sx = new System.Windows.Forms.Label();
            oasysProd1Sx = new System.Windows.Forms.Label();
            moistProd2Sx = new System.Windows.Forms.Label();
            moistProd1Sx = new System.Windows.Forms.Label();
            traspPictureSx = new System.Windows.Forms.PictureBox();
            btnAsseOccSx = new System.Windows.Forms.Button();
            btnCilOccSx = new System.Windows.Forms.Button();
            btnSferoOccSx = new System.Windows.Forms.Button();
            prd1CountSx = new System.Windows.Forms.Panel();
            prd2CountSx = new System.Windows.Forms.Panel();
            panelProdDx = new System.Windows.Forms.Panel();
            textAlert2Dx = new System.Windows.Forms.Label();
            textAlert1Dx = new System.Windows.Forms.Label();
            oasysProd2Dx = new System.Windows.Forms.Label();
            oasysProd1Dx = new System.Windows.Forms.Label();
            moistProd2Dx = new System.Windows.Forms.Label();
            moistProd1Dx = new System.Windows.Forms.Label();
            traspPictureDx = new System.Windows.Forms.PictureBox();
            prd1CountDx = new System.Windows.Forms.Panel();
            btnAsseOccDx = new System.Windows.Forms.Button();
            btnCilOccDx = new System.Windows.Forms.Button();
            prd2CountDx = new System.Windows.Forms.Panel();
            btnSferoOccDx = new System.Windows.Forms.Button();
            resultPanelDx = new System.Windows.Forms.Panel();
            asseFinDx = new System.Windows.Forms.Label();
            cilindroFinDx = new System.Windows.Forms.Label();
            sferoFinDx = new System.Windows.Forms.Label();
            lentPanelDx = new System.Windows.Forms.Panel();
            lentRotationDx = new System.Windows.Forms.Label();
            lentDx = new System.Windows.Forms.PictureBox();
            inputPanelDx = new System.Windows.Forms.Panel();
            pictureLacDx = new System.Windows.Forms.PictureBox();
            btnSferoInDx = new System.Windows.Forms.Button();
            btnCilindroInDx = new System.Windows.Forms.Button();
            btnAsseInDx = new System.Windows.Forms.Button();
            btnResize = new System.Windows.Forms.Button();
            btnIcon = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            resultPanelSx = new System.Windows.Forms.Panel();
            asseFinSx = new System.Windows.Forms.Label();
            cilindroFinSx = new System.Windows.Forms.Label();
            sferoFinSx = new System.Windows.Forms.Label();
            correctionPanelDx = new System.Windows.Forms.Panel();
            btnSferoCorDx = new System.Windows.Forms.Button();
            btnCilindroCorDx = new System.Windows.Forms.Button();
            btnAsseCorDx = new System.Windows.Forms.Button();
            btnRotCorDx = new System.Windows.Forms.Button();
            inputPanelSx = new System.Windows.Forms.Panel();
            pictureLacSx = new System.Windows.Forms.PictureBox();
            btnAsseInSx = new System.Windows.Forms.Button();
            btnCilindroInSx = new System.Windows.Forms.Button();
            btnSferoInSx = new System.Windows.Forms.Button();
            correctionPanelSx = new System.Windows.Forms.Panel();
            btnSferoCorSx = new System.Windows.Forms.Button();
            btnCilindroCorSx = new System.Windows.Forms.Button();
            btnAsseCorSx = new System.Windows.Forms.Button();
            btnRotCorSx = new System.Windows.Forms.Button();
            lentPanelSx = new System.Windows.Forms.Panel();
            lentRotationSx = new System.Windows.Forms.Label();
            lentSx = new System.Windows.Forms.PictureBox();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            mainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(impostaSx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(impostaDx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ordinaDx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ordinaSx)).BeginInit();
            panelProdSx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(traspPictureSx)).BeginInit();
            panelProdDx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(traspPictureDx)).BeginInit();
            resultPanelDx.SuspendLayout();
            lentPanelDx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lentDx)).BeginInit();
            inputPanelDx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureLacDx)).BeginInit();
            resultPanelSx.SuspendLayout();
            correctionPanelDx.SuspendLayout();
            inputPanelSx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureLacSx)).BeginInit();
            correctionPanelSx.SuspendLayout();
            lentPanelSx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lentSx)).BeginInit();
            SuspendLayout();
            // 
            // mainContainer
            // 
            mainContainer.Anchor = System.Windows.Forms.AnchorStyles.None;
            mainContainer.BackColor = System.Drawing.Color.Transparent;
            mainContainer.Controls.Add(buttonInfo);
            mainContainer.Controls.Add(buttonTC);
            mainContainer.Controls.Add(disclaimer);
            mainContainer.Controls.Add(btnImportaDB);
            mainContainer.Controls.Add(btnResetAll);
            mainContainer.Controls.Add(btnPrint);
            mainContainer.Controls.Add(impostaSx);
            mainContainer.Controls.Add(impostaDx);
            mainContainer.Controls.Add(clientName);
            mainContainer.Controls.Add(ordinaDx);
            mainContainer.Controls.Add(ordinaSx);
            mainContainer.Controls.Add(panelProdSx);
            mainContainer.Controls.Add(panelProdDx);
            mainContainer.Controls.Add(resultPanelDx);
            mainContainer.Controls.Add(lentPanelDx);
            mainContainer.Controls.Add(inputPanelDx);
            mainContainer.Controls.Add(btnResize);
            mainContainer.Controls.Add(btnIcon);
            mainContainer.Controls.Add(btnClose);
            mainContainer.Controls.Add(resultPanelSx);
            mainContainer.Controls.Add(correctionPanelDx);
            mainContainer.Controls.Add(inputPanelSx);
            mainContainer.Controls.Add(correctionPanelSx);
            mainContainer.Controls.Add(lentPanelSx);
            mainContainer.Location = new System.Drawing.Point(0, 0);
            mainContainer.Margin = new System.Windows.Forms.Padding(12);
            mainContainer.Name = "mainContainer";
            mainContainer.Size = new System.Drawing.Size(1024, 768);
            mainContainer.TabIndex = 8;
            mainContainer.MouseDown += Form_MouseDown;
            mainContainer.MouseMove += Form_MouseMove;
            mainContainer.MouseUp += Form_MouseUp;
            // 
            // buttonInfo
            // 
            buttonInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonInfo.FlatAppearance.BorderSize = 0;
            buttonInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonInfo.ForeColor = System.Drawing.Color.Transparent;
            buttonInfo.Image = (System.Drawing.Image)resources.GetObject("buttonInfo.Image");
            buttonInfo.Location = new System.Drawing.Point(973, 692);
            buttonInfo.Name = "buttonInfo";
            buttonInfo.Size = new System.Drawing.Size(36, 37);
            buttonInfo.TabIndex = 31;
            buttonInfo.UseVisualStyleBackColor = true;
            buttonInfo.Click += new System.EventHandler(buttonInfo_Click);
            // 
            // buttonTC
            // 
            buttonTC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonTC.FlatAppearance.BorderSize = 0;
            buttonTC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonTC.ForeColor = System.Drawing.Color.Transparent;
            buttonTC.Image = (System.Drawing.Image)resources.GetObject("buttonTC.Image");
            buttonTC.Location = new System.Drawing.Point(928, 692);
            buttonTC.Name = "buttonTC";
            buttonTC.Size = new System.Drawing.Size(36, 37);
            buttonTC.TabIndex = 30;
            buttonTC.UseVisualStyleBackColor = true;
            buttonTC.Click += new System.EventHandler(buttonTC_Click);
            // 
            // disclaimer
            // 
            disclaimer.AutoSize = true;
            disclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            disclaimer.ForeColor = System.Drawing.Color.DimGray;
            disclaimer.Location = new System.Drawing.Point(11, 701);
            disclaimer.Name = "disclaimer";
            disclaimer.Size = new System.Drawing.Size(414, 36);
            disclaimer.TabIndex = 28;
            disclaimer.Text = resources.GetString("disclaimer.Text");
            // 
            // btnImportaDB
            // 
            btnImportaDB.Location = new System.Drawing.Point(467, 33);
            btnImportaDB.Name = "btnImportaDB";
            btnImportaDB.Size = new System.Drawing.Size(75, 23);
            btnImportaDB.TabIndex = 26;
            btnImportaDB.Text = "ImportaDB";
            btnImportaDB.UseVisualStyleBackColor = true;
            btnImportaDB.Visible = false;
            btnImportaDB.Click += new System.EventHandler(btnImportaDB_Click);
            // 
            // btnResetAll
            // 
            btnResetAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnResetAll.BackgroundImage = Properties.Resources.ripristina_btn;
            btnResetAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnResetAll.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnResetAll.FlatAppearance.BorderSize = 0;
            btnResetAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnResetAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnResetAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResetAll.Location = new System.Drawing.Point(467, 701);
            btnResetAll.Name = "btnResetAll";
            btnResetAll.Size = new System.Drawing.Size(100, 28);
            btnResetAll.TabIndex = 25;
            btnResetAll.UseVisualStyleBackColor = true;
            btnResetAll.Click += new System.EventHandler(btnResetAll_Click);
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPrint.Image = Properties.Resources.print;
            btnPrint.Location = new System.Drawing.Point(638, 658);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(39, 38);
            btnPrint.TabIndex = 10;
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new System.EventHandler(btnPrint_Click);
            // 
            // impostaSx
            // 
            impostaSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            impostaSx.Image = Properties.Resources.imposta_lac;
            impostaSx.Location = new System.Drawing.Point(253, 622);
            impostaSx.Name = "impostaSx";
            impostaSx.Size = new System.Drawing.Size(120, 28);
            impostaSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            impostaSx.TabIndex = 22;
            impostaSx.TabStop = false;
            impostaSx.Visible = false;
            impostaSx.Click += new System.EventHandler(impostaSx_Click);
            // 
            // impostaDx
            // 
            impostaDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            impostaDx.Image = Properties.Resources.imposta_lac;
            impostaDx.Location = new System.Drawing.Point(651, 622);
            impostaDx.Name = "impostaDx";
            impostaDx.Size = new System.Drawing.Size(117, 28);
            impostaDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            impostaDx.TabIndex = 21;
            impostaDx.TabStop = false;
            impostaDx.Visible = false;
            impostaDx.Click += new System.EventHandler(impostaDx_Click);
            // 
            // clientName
            // 
            clientName.Anchor = System.Windows.Forms.AnchorStyles.None;
            clientName.BackColor = System.Drawing.SystemColors.Window;
            clientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            clientName.ForeColor = System.Drawing.Color.DarkGray;
            clientName.Location = new System.Drawing.Point(364, 665);
            clientName.Name = "clientName";
            clientName.Size = new System.Drawing.Size(268, 22);
            clientName.TabIndex = 13;
            clientName.Text = "Nome e Cognome";
            clientName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            clientName.MouseClick += new System.Windows.Forms.MouseEventHandler(clientName_MouseClick);
            clientName.TextChanged += new System.EventHandler(clientName_TextChanged);
            clientName.Leave += new System.EventHandler(clientName_Leave);
            // 
            // ordinaDx
            // 
            ordinaDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            ordinaDx.Image = Properties.Resources.Ordina;
            ordinaDx.Location = new System.Drawing.Point(550, 622);
            ordinaDx.Name = "ordinaDx";
            ordinaDx.Size = new System.Drawing.Size(95, 28);
            ordinaDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            ordinaDx.TabIndex = 12;
            ordinaDx.TabStop = false;
            ordinaDx.Visible = false;
            ordinaDx.Click += new System.EventHandler(ordinaDx_Click);
            // 
            // ordinaSx
            // 
            ordinaSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            ordinaSx.Image = Properties.Resources.Ordina;
            ordinaSx.Location = new System.Drawing.Point(379, 622);
            ordinaSx.Name = "ordinaSx";
            ordinaSx.Size = new System.Drawing.Size(95, 28);
            ordinaSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            ordinaSx.TabIndex = 11;
            ordinaSx.TabStop = false;
            ordinaSx.Visible = false;
            ordinaSx.Click += new System.EventHandler(ordinaSx_Click);
            // 
            // panelProdSx
            // 
            panelProdSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            panelProdSx.Controls.Add(textAlert2Sx);
            panelProdSx.Controls.Add(textAlert1Sx);
            panelProdSx.Controls.Add(oasysProd2Sx);
            panelProdSx.Controls.Add(oasysProd1Sx);
            panelProdSx.Controls.Add(moistProd2Sx);
            panelProdSx.Controls.Add(moistProd1Sx);
            panelProdSx.Controls.Add(traspPictureSx);
            panelProdSx.Controls.Add(btnAsseOccSx);
            panelProdSx.Controls.Add(btnCilOccSx);
            panelProdSx.Controls.Add(btnSferoOccSx);
            panelProdSx.Controls.Add(prd1CountSx);
            panelProdSx.Controls.Add(prd2CountSx);
            panelProdSx.Location = new System.Drawing.Point(226, 72);
            panelProdSx.Margin = new System.Windows.Forms.Padding(0);
            panelProdSx.Name = "panelProdSx";
            panelProdSx.Size = new System.Drawing.Size(282, 547);
            panelProdSx.TabIndex = 15;
            // 
            // textAlert2Sx
            // 
            textAlert2Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            textAlert2Sx.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAlert2Sx.Location = new System.Drawing.Point(93, 478);
            textAlert2Sx.Name = "textAlert2Sx";
            textAlert2Sx.Size = new System.Drawing.Size(180, 60);
            textAlert2Sx.TabIndex = 27;
            textAlert2Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textAlert1Sx
            // 
            textAlert1Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            textAlert1Sx.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAlert1Sx.Location = new System.Drawing.Point(93, 265);
            textAlert1Sx.Name = "textAlert1Sx";
            textAlert1Sx.Size = new System.Drawing.Size(180, 60);
            textAlert1Sx.TabIndex = 26;
            textAlert1Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oasysProd2Sx
            // 
            oasysProd2Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            oasysProd2Sx.Location = new System.Drawing.Point(33, 238);
            oasysProd2Sx.Name = "oasysProd2Sx";
            oasysProd2Sx.Size = new System.Drawing.Size(236, 23);
            oasysProd2Sx.TabIndex = 20;
            oasysProd2Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oasysProd2Sx.Click += new System.EventHandler(oasysProd2Sx_Click);
            oasysProd2Sx.DoubleClick += new System.EventHandler(oasysProd2Sx_DoubleClick);
            oasysProd2Sx.MouseEnter += new System.EventHandler(oasysProd2Sx_MouseEnter);
            oasysProd2Sx.MouseLeave += new System.EventHandler(oasysProd2Sx_MouseLeave);
            // 
            // oasysProd1Sx
            // 
            oasysProd1Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            oasysProd1Sx.Location = new System.Drawing.Point(33, 212);
            oasysProd1Sx.Name = "oasysProd1Sx";
            oasysProd1Sx.Size = new System.Drawing.Size(236, 23);
            oasysProd1Sx.TabIndex = 19;
            oasysProd1Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oasysProd1Sx.Click += new System.EventHandler(oasysProd1Sx_Click);
            oasysProd1Sx.DoubleClick += new System.EventHandler(oasysProd1Sx_DoubleClick);
            oasysProd1Sx.MouseEnter += new System.EventHandler(oasysProd1Sx_MouseEnter);
            oasysProd1Sx.MouseLeave += new System.EventHandler(oasysProd1Sx_MouseLeave);
            // 
            // moistProd2Sx
            // 
            moistProd2Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            moistProd2Sx.Location = new System.Drawing.Point(33, 451);
            moistProd2Sx.Name = "moistProd2Sx";
            moistProd2Sx.Size = new System.Drawing.Size(236, 23);
            moistProd2Sx.TabIndex = 18;
            moistProd2Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            moistProd2Sx.Click += new System.EventHandler(moistProd2Sx_Click);
            moistProd2Sx.DoubleClick += new System.EventHandler(moistProd2Sx_DoubleClick);
            moistProd2Sx.MouseEnter += new System.EventHandler(moistProd2Sx_MouseEnter);
            moistProd2Sx.MouseLeave += new System.EventHandler(moistProd2Sx_MouseLeave);
            // 
            // moistProd1Sx
            // 
            moistProd1Sx.Anchor = System.Windows.Forms.AnchorStyles.None;
            moistProd1Sx.Location = new System.Drawing.Point(33, 427);
            moistProd1Sx.Name = "moistProd1Sx";
            moistProd1Sx.Size = new System.Drawing.Size(236, 23);
            moistProd1Sx.TabIndex = 17;
            moistProd1Sx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            moistProd1Sx.Click += new System.EventHandler(moistProd1Sx_Click);
            moistProd1Sx.DoubleClick += new System.EventHandler(moistProd1Sx_DoubleClick);
            moistProd1Sx.MouseEnter += new System.EventHandler(moistProd1Sx_MouseEnter);
            moistProd1Sx.MouseLeave += new System.EventHandler(moistProd1Sx_MouseLeave);
            // 
            // traspPictureSx
            // 
            traspPictureSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            traspPictureSx.Image = Properties.Resources.trasposta;
            traspPictureSx.Location = new System.Drawing.Point(181, 104);
            traspPictureSx.Name = "traspPictureSx";
            traspPictureSx.Size = new System.Drawing.Size(91, 30);
            traspPictureSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            traspPictureSx.TabIndex = 6;
            traspPictureSx.TabStop = false;
            traspPictureSx.Visible = false;
            // 
            // btnAsseOccSx
            // 
            btnAsseOccSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseOccSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseOccSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseOccSx.FlatAppearance.BorderSize = 0;
            btnAsseOccSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseOccSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseOccSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseOccSx.Image = Properties.Resources.select_box_prescrizione;
            btnAsseOccSx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAsseOccSx.Location = new System.Drawing.Point(187, 78);
            btnAsseOccSx.Name = "btnAsseOccSx";
            btnAsseOccSx.Size = new System.Drawing.Size(76, 23);
            btnAsseOccSx.TabIndex = 13;
            btnAsseOccSx.UseVisualStyleBackColor = true;
            btnAsseOccSx.Click += new System.EventHandler(btnAsseOccSx_Click);
            // 
            // btnCilOccSx
            // 
            btnCilOccSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilOccSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilOccSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilOccSx.FlatAppearance.BorderSize = 0;
            btnCilOccSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilOccSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilOccSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilOccSx.Image = Properties.Resources.select_box_prescrizione;
            btnCilOccSx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCilOccSx.Location = new System.Drawing.Point(107, 78);
            btnCilOccSx.Name = "btnCilOccSx";
            btnCilOccSx.Size = new System.Drawing.Size(76, 23);
            btnCilOccSx.TabIndex = 12;
            btnCilOccSx.UseVisualStyleBackColor = true;
            btnCilOccSx.Click += new System.EventHandler(btnCilOccSx_Click);
            // 
            // btnSferoOccSx
            // 
            btnSferoOccSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoOccSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoOccSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoOccSx.FlatAppearance.BorderSize = 0;
            btnSferoOccSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoOccSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoOccSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoOccSx.Image = Properties.Resources.select_box_prescrizione;
            btnSferoOccSx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSferoOccSx.Location = new System.Drawing.Point(27, 78);
            btnSferoOccSx.Name = "btnSferoOccSx";
            btnSferoOccSx.Size = new System.Drawing.Size(76, 23);
            btnSferoOccSx.TabIndex = 7;
            btnSferoOccSx.UseVisualStyleBackColor = true;
            btnSferoOccSx.Click += new System.EventHandler(btnSferoOccSx_Click);
            // 
            // prd1CountSx
            // 
            prd1CountSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            prd1CountSx.BackColor = System.Drawing.Color.Transparent;
            prd1CountSx.BackgroundImage = Properties.Resources.ok;
            prd1CountSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            prd1CountSx.Location = new System.Drawing.Point(37, 275);
            prd1CountSx.Name = "prd1CountSx";
            prd1CountSx.Size = new System.Drawing.Size(50, 50);
            prd1CountSx.TabIndex = 1;
            // 
            // prd2CountSx
            // 
            prd2CountSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            prd2CountSx.BackColor = System.Drawing.Color.Transparent;
            prd2CountSx.BackgroundImage = Properties.Resources.ok;
            prd2CountSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            prd2CountSx.Location = new System.Drawing.Point(37, 488);
            prd2CountSx.Name = "prd2CountSx";
            prd2CountSx.Size = new System.Drawing.Size(50, 50);
            prd2CountSx.TabIndex = 4;
            // 
            // panelProdDx
            // 
            panelProdDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            panelProdDx.Controls.Add(textAlert2Dx);
            panelProdDx.Controls.Add(textAlert1Dx);
            panelProdDx.Controls.Add(oasysProd2Dx);
            panelProdDx.Controls.Add(oasysProd1Dx);
            panelProdDx.Controls.Add(moistProd2Dx);
            panelProdDx.Controls.Add(moistProd1Dx);
            panelProdDx.Controls.Add(traspPictureDx);
            panelProdDx.Controls.Add(prd1CountDx);
            panelProdDx.Controls.Add(btnAsseOccDx);
            panelProdDx.Controls.Add(btnCilOccDx);
            panelProdDx.Controls.Add(prd2CountDx);
            panelProdDx.Controls.Add(btnSferoOccDx);
            panelProdDx.Location = new System.Drawing.Point(509, 72);
            panelProdDx.Margin = new System.Windows.Forms.Padding(0);
            panelProdDx.Name = "panelProdDx";
            panelProdDx.Size = new System.Drawing.Size(282, 547);
            panelProdDx.TabIndex = 16;
            // 
            // textAlert2Dx
            // 
            textAlert2Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            textAlert2Dx.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAlert2Dx.Location = new System.Drawing.Point(16, 478);
            textAlert2Dx.Name = "textAlert2Dx";
            textAlert2Dx.Size = new System.Drawing.Size(180, 60);
            textAlert2Dx.TabIndex = 28;
            textAlert2Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textAlert1Dx
            // 
            textAlert1Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            textAlert1Dx.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAlert1Dx.Location = new System.Drawing.Point(16, 265);
            textAlert1Dx.Name = "textAlert1Dx";
            textAlert1Dx.Size = new System.Drawing.Size(180, 60);
            textAlert1Dx.TabIndex = 27;
            textAlert1Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oasysProd2Dx
            // 
            oasysProd2Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            oasysProd2Dx.Location = new System.Drawing.Point(14, 238);
            oasysProd2Dx.Name = "oasysProd2Dx";
            oasysProd2Dx.Size = new System.Drawing.Size(236, 23);
            oasysProd2Dx.TabIndex = 24;
            oasysProd2Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oasysProd2Dx.Click += new System.EventHandler(oasysProd2Dx_Click);
            oasysProd2Dx.DoubleClick += new System.EventHandler(oasysProd2Dx_DoubleClick);
            oasysProd2Dx.MouseEnter += new System.EventHandler(oasysProd2Dx_MouseEnter);
            oasysProd2Dx.MouseLeave += new System.EventHandler(oasysProd2Dx_MouseLeave);
            // 
            // oasysProd1Dx
            // 
            oasysProd1Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            oasysProd1Dx.Location = new System.Drawing.Point(14, 212);
            oasysProd1Dx.Name = "oasysProd1Dx";
            oasysProd1Dx.Size = new System.Drawing.Size(236, 23);
            oasysProd1Dx.TabIndex = 23;
            oasysProd1Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oasysProd1Dx.Click += new System.EventHandler(oasysProd1Dx_Click);
            oasysProd1Dx.DoubleClick += new System.EventHandler(oasysProd1Dx_DoubleClick);
            oasysProd1Dx.MouseEnter += new System.EventHandler(oasysProd1Dx_MouseEnter);
            oasysProd1Dx.MouseLeave += new System.EventHandler(oasysProd1Dx_MouseLeave);
            // 
            // moistProd2Dx
            // 
            moistProd2Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            moistProd2Dx.Location = new System.Drawing.Point(14, 451);
            moistProd2Dx.Name = "moistProd2Dx";
            moistProd2Dx.Size = new System.Drawing.Size(236, 23);
            moistProd2Dx.TabIndex = 22;
            moistProd2Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            moistProd2Dx.Click += new System.EventHandler(moistProd2Dx_Click);
            moistProd2Dx.DoubleClick += new System.EventHandler(moistProd2Dx_DoubleClick);
            moistProd2Dx.MouseEnter += new System.EventHandler(moistProd2Dx_MouseEnter);
            moistProd2Dx.MouseLeave += new System.EventHandler(moistProd2Dx_MouseLeave);
            // 
            // moistProd1Dx
            // 
            moistProd1Dx.Anchor = System.Windows.Forms.AnchorStyles.None;
            moistProd1Dx.Location = new System.Drawing.Point(14, 427);
            moistProd1Dx.Name = "moistProd1Dx";
            moistProd1Dx.Size = new System.Drawing.Size(236, 23);
            moistProd1Dx.TabIndex = 21;
            moistProd1Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            moistProd1Dx.Click += new System.EventHandler(moistProd1Dx_Click);
            moistProd1Dx.DoubleClick += new System.EventHandler(moistProd1Dx_DoubleClick);
            moistProd1Dx.MouseEnter += new System.EventHandler(moistProd1Dx_MouseEnter);
            moistProd1Dx.MouseLeave += new System.EventHandler(moistProd1Dx_MouseLeave);
            // 
            // traspPictureDx
            // 
            traspPictureDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            traspPictureDx.Image = Properties.Resources.trasposta;
            traspPictureDx.Location = new System.Drawing.Point(7, 104);
            traspPictureDx.Name = "traspPictureDx";
            traspPictureDx.Size = new System.Drawing.Size(91, 30);
            traspPictureDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            traspPictureDx.TabIndex = 7;
            traspPictureDx.TabStop = false;
            traspPictureDx.Visible = false;
            // 
            // prd1CountDx
            // 
            prd1CountDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            prd1CountDx.BackColor = System.Drawing.Color.Transparent;
            prd1CountDx.BackgroundImage = Properties.Resources.ok;
            prd1CountDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            prd1CountDx.Location = new System.Drawing.Point(202, 275);
            prd1CountDx.Name = "prd1CountDx";
            prd1CountDx.Size = new System.Drawing.Size(50, 50);
            prd1CountDx.TabIndex = 2;
            // 
            // btnAsseOccDx
            // 
            btnAsseOccDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseOccDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseOccDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseOccDx.FlatAppearance.BorderSize = 0;
            btnAsseOccDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseOccDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseOccDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseOccDx.Image = (System.Drawing.Image)resources.GetObject("btnAsseOccDx.Image");
            btnAsseOccDx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAsseOccDx.Location = new System.Drawing.Point(171, 78);
            btnAsseOccDx.Name = "btnAsseOccDx";
            btnAsseOccDx.Size = new System.Drawing.Size(76, 23);
            btnAsseOccDx.TabIndex = 17;
            btnAsseOccDx.UseVisualStyleBackColor = true;
            btnAsseOccDx.Click += new System.EventHandler(btnAsseOccDx_Click);
            // 
            // btnCilOccDx
            // 
            btnCilOccDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilOccDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilOccDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilOccDx.FlatAppearance.BorderSize = 0;
            btnCilOccDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilOccDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilOccDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilOccDx.Image = (System.Drawing.Image)resources.GetObject("btnCilOccDx.Image");
            btnCilOccDx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCilOccDx.Location = new System.Drawing.Point(91, 78);
            btnCilOccDx.Name = "btnCilOccDx";
            btnCilOccDx.Size = new System.Drawing.Size(76, 23);
            btnCilOccDx.TabIndex = 16;
            btnCilOccDx.UseVisualStyleBackColor = true;
            btnCilOccDx.Click += new System.EventHandler(btnCilOccDx_Click);
            // 
            // prd2CountDx
            // 
            prd2CountDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            prd2CountDx.BackColor = System.Drawing.Color.Transparent;
            prd2CountDx.BackgroundImage = Properties.Resources.ok;
            prd2CountDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            prd2CountDx.Location = new System.Drawing.Point(202, 488);
            prd2CountDx.Name = "prd2CountDx";
            prd2CountDx.Size = new System.Drawing.Size(50, 50);
            prd2CountDx.TabIndex = 5;
            // 
            // btnSferoOccDx
            // 
            btnSferoOccDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoOccDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoOccDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoOccDx.FlatAppearance.BorderSize = 0;
            btnSferoOccDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoOccDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoOccDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoOccDx.Image = (System.Drawing.Image)resources.GetObject("btnSferoOccDx.Image");
            btnSferoOccDx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSferoOccDx.Location = new System.Drawing.Point(11, 78);
            btnSferoOccDx.Name = "btnSferoOccDx";
            btnSferoOccDx.Size = new System.Drawing.Size(76, 23);
            btnSferoOccDx.TabIndex = 15;
            btnSferoOccDx.UseVisualStyleBackColor = true;
            btnSferoOccDx.Click += new System.EventHandler(btnSferoOccDx_Click);
            // 
            // resultPanelDx
            // 
            resultPanelDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            resultPanelDx.BackColor = System.Drawing.Color.Transparent;
            resultPanelDx.Controls.Add(asseFinDx);
            resultPanelDx.Controls.Add(cilindroFinDx);
            resultPanelDx.Controls.Add(sferoFinDx);
            resultPanelDx.Location = new System.Drawing.Point(691, 687);
            resultPanelDx.Name = "resultPanelDx";
            resultPanelDx.Size = new System.Drawing.Size(230, 53);
            resultPanelDx.TabIndex = 6;
            resultPanelDx.Visible = false;
            // 
            // asseFinDx
            // 
            asseFinDx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            asseFinDx.ForeColor = System.Drawing.SystemColors.ControlText;
            asseFinDx.Location = new System.Drawing.Point(149, 59);
            asseFinDx.Name = "asseFinDx";
            asseFinDx.Size = new System.Drawing.Size(42, 16);
            asseFinDx.TabIndex = 11;
            asseFinDx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cilindroFinDx
            // 
            cilindroFinDx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cilindroFinDx.ForeColor = System.Drawing.SystemColors.ControlText;
            cilindroFinDx.Location = new System.Drawing.Point(84, 59);
            cilindroFinDx.Name = "cilindroFinDx";
            cilindroFinDx.Size = new System.Drawing.Size(42, 16);
            cilindroFinDx.TabIndex = 10;
            cilindroFinDx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sferoFinDx
            // 
            sferoFinDx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sferoFinDx.ForeColor = System.Drawing.SystemColors.ControlText;
            sferoFinDx.Location = new System.Drawing.Point(15, 58);
            sferoFinDx.Name = "sferoFinDx";
            sferoFinDx.Size = new System.Drawing.Size(42, 16);
            sferoFinDx.TabIndex = 7;
            sferoFinDx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lentPanelDx
            // 
            lentPanelDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentPanelDx.BackColor = System.Drawing.Color.Transparent;
            lentPanelDx.Controls.Add(lentRotationDx);
            lentPanelDx.Controls.Add(lentDx);
            lentPanelDx.Enabled = false;
            lentPanelDx.Location = new System.Drawing.Point(791, 299);
            lentPanelDx.Name = "lentPanelDx";
            lentPanelDx.Size = new System.Drawing.Size(218, 210);
            lentPanelDx.TabIndex = 4;
            // 
            // lentRotationDx
            // 
            lentRotationDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentRotationDx.Image = Properties.Resources.dropdown_gradi;
            lentRotationDx.Location = new System.Drawing.Point(4, 11);
            lentRotationDx.Name = "lentRotationDx";
            lentRotationDx.Size = new System.Drawing.Size(95, 31);
            lentRotationDx.TabIndex = 22;
            lentRotationDx.Text = "0";
            lentRotationDx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lentRotationDx.MouseClick += new System.Windows.Forms.MouseEventHandler(lentRotationDx_MouseClick);
            // 
            // lentDx
            // 
            lentDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentDx.BackColor = System.Drawing.Color.Transparent;
            lentDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            lentDx.Cursor = System.Windows.Forms.Cursors.Hand;
            lentDx.Image = Properties.Resources.occhio_superiore;
            lentDx.Location = new System.Drawing.Point(26, 21);
            lentDx.Name = "lentDx";
            lentDx.Size = new System.Drawing.Size(162, 162);
            lentDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            lentDx.TabIndex = 3;
            lentDx.TabStop = false;
            lentDx.MouseDown += new System.Windows.Forms.MouseEventHandler(lentDx_MouseDown);
            lentDx.MouseMove += new System.Windows.Forms.MouseEventHandler(lentDx_MouseMove);
            lentDx.MouseUp += new System.Windows.Forms.MouseEventHandler(lentDx_MouseUp);
            // 
            // inputPanelDx
            // 
            inputPanelDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            inputPanelDx.BackColor = System.Drawing.Color.Transparent;
            inputPanelDx.Controls.Add(pictureLacDx);
            inputPanelDx.Controls.Add(btnSferoInDx);
            inputPanelDx.Controls.Add(btnCilindroInDx);
            inputPanelDx.Controls.Add(btnAsseInDx);
            inputPanelDx.Location = new System.Drawing.Point(786, 136);
            inputPanelDx.Name = "inputPanelDx";
            inputPanelDx.Size = new System.Drawing.Size(218, 108);
            inputPanelDx.TabIndex = 1;
            // 
            // pictureLacDx
            // 
            pictureLacDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureLacDx.Image = Properties.Resources.prod_2;
            pictureLacDx.Location = new System.Drawing.Point(111, 62);
            pictureLacDx.Name = "pictureLacDx";
            pictureLacDx.Size = new System.Drawing.Size(95, 43);
            pictureLacDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureLacDx.TabIndex = 4;
            pictureLacDx.TabStop = false;
            pictureLacDx.Visible = false;
            // 
            // btnSferoInDx
            // 
            btnSferoInDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoInDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoInDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoInDx.FlatAppearance.BorderSize = 0;
            btnSferoInDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoInDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoInDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoInDx.Image = (System.Drawing.Image)resources.GetObject("btnSferoInDx.Image");
            btnSferoInDx.Location = new System.Drawing.Point(16, 32);
            btnSferoInDx.Name = "btnSferoInDx";
            btnSferoInDx.Size = new System.Drawing.Size(87, 23);
            btnSferoInDx.TabIndex = 8;
            btnSferoInDx.UseVisualStyleBackColor = true;
            btnSferoInDx.Click += new System.EventHandler(btnSferoInDx_Click);
            // 
            // btnCilindroInDx
            // 
            btnCilindroInDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilindroInDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilindroInDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilindroInDx.FlatAppearance.BorderSize = 0;
            btnCilindroInDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilindroInDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilindroInDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilindroInDx.Image = (System.Drawing.Image)resources.GetObject("btnCilindroInDx.Image");
            btnCilindroInDx.Location = new System.Drawing.Point(111, 32);
            btnCilindroInDx.Name = "btnCilindroInDx";
            btnCilindroInDx.Size = new System.Drawing.Size(87, 23);
            btnCilindroInDx.TabIndex = 9;
            btnCilindroInDx.UseVisualStyleBackColor = true;
            btnCilindroInDx.Click += new System.EventHandler(btnCilindroInDx_Click);
            // 
            // btnAsseInDx
            // 
            btnAsseInDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseInDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseInDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseInDx.FlatAppearance.BorderSize = 0;
            btnAsseInDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseInDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseInDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseInDx.Image = (System.Drawing.Image)resources.GetObject("btnAsseInDx.Image");
            btnAsseInDx.Location = new System.Drawing.Point(16, 74);
            btnAsseInDx.Name = "btnAsseInDx";
            btnAsseInDx.Size = new System.Drawing.Size(87, 23);
            btnAsseInDx.TabIndex = 10;
            btnAsseInDx.UseVisualStyleBackColor = true;
            btnAsseInDx.Click += new System.EventHandler(btnAsseInDx_Click);
            // 
            // btnResize
            // 
            btnResize.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnResize.FlatAppearance.BorderSize = 0;
            btnResize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResize.Image = Properties.Resources.ridimensiona;
            btnResize.Location = new System.Drawing.Point(890, 32);
            btnResize.Name = "btnResize";
            btnResize.Size = new System.Drawing.Size(31, 29);
            btnResize.TabIndex = 2;
            btnResize.UseVisualStyleBackColor = true;
            btnResize.Click += new System.EventHandler(btnResize_Click);
            // 
            // btnIcon
            // 
            btnIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnIcon.FlatAppearance.BorderSize = 0;
            btnIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnIcon.Image = Properties.Resources.reduce;
            btnIcon.Location = new System.Drawing.Point(853, 32);
            btnIcon.Name = "btnIcon";
            btnIcon.Size = new System.Drawing.Size(31, 29);
            btnIcon.TabIndex = 1;
            btnIcon.UseVisualStyleBackColor = true;
            btnIcon.Click += new System.EventHandler(btnIcon_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Image = Properties.Resources.quit;
            btnClose.Location = new System.Drawing.Point(928, 32);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(31, 29);
            btnClose.TabIndex = 0;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // resultPanelSx
            // 
            resultPanelSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            resultPanelSx.BackColor = System.Drawing.Color.Transparent;
            resultPanelSx.Controls.Add(asseFinSx);
            resultPanelSx.Controls.Add(cilindroFinSx);
            resultPanelSx.Controls.Add(sferoFinSx);
            resultPanelSx.Location = new System.Drawing.Point(124, 687);
            resultPanelSx.Name = "resultPanelSx";
            resultPanelSx.Size = new System.Drawing.Size(218, 53);
            resultPanelSx.TabIndex = 3;
            resultPanelSx.Visible = false;
            // 
            // asseFinSx
            // 
            asseFinSx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            asseFinSx.ForeColor = System.Drawing.SystemColors.ControlText;
            asseFinSx.Location = new System.Drawing.Point(164, 59);
            asseFinSx.Name = "asseFinSx";
            asseFinSx.Size = new System.Drawing.Size(42, 16);
            asseFinSx.TabIndex = 6;
            asseFinSx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cilindroFinSx
            // 
            cilindroFinSx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cilindroFinSx.ForeColor = System.Drawing.SystemColors.ControlText;
            cilindroFinSx.Location = new System.Drawing.Point(95, 59);
            cilindroFinSx.Name = "cilindroFinSx";
            cilindroFinSx.Size = new System.Drawing.Size(42, 16);
            cilindroFinSx.TabIndex = 5;
            cilindroFinSx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sferoFinSx
            // 
            sferoFinSx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sferoFinSx.ForeColor = System.Drawing.SystemColors.ControlText;
            sferoFinSx.Location = new System.Drawing.Point(31, 59);
            sferoFinSx.Name = "sferoFinSx";
            sferoFinSx.Size = new System.Drawing.Size(42, 16);
            sferoFinSx.TabIndex = 4;
            sferoFinSx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // correctionPanelDx
            // 
            correctionPanelDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            correctionPanelDx.BackColor = System.Drawing.Color.Transparent;
            correctionPanelDx.Controls.Add(btnSferoCorDx);
            correctionPanelDx.Controls.Add(btnCilindroCorDx);
            correctionPanelDx.Controls.Add(btnAsseCorDx);
            correctionPanelDx.Controls.Add(btnRotCorDx);
            correctionPanelDx.Enabled = false;
            correctionPanelDx.Location = new System.Drawing.Point(791, 566);
            correctionPanelDx.Name = "correctionPanelDx";
            correctionPanelDx.Size = new System.Drawing.Size(230, 115);
            correctionPanelDx.TabIndex = 5;
            // 
            // btnSferoCorDx
            // 
            btnSferoCorDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoCorDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoCorDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoCorDx.FlatAppearance.BorderSize = 0;
            btnSferoCorDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoCorDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoCorDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoCorDx.Image = (System.Drawing.Image)resources.GetObject("btnSferoCorDx.Image");
            btnSferoCorDx.Location = new System.Drawing.Point(11, 23);
            btnSferoCorDx.Name = "btnSferoCorDx";
            btnSferoCorDx.Size = new System.Drawing.Size(87, 23);
            btnSferoCorDx.TabIndex = 16;
            btnSferoCorDx.UseVisualStyleBackColor = true;
            btnSferoCorDx.Click += new System.EventHandler(btnSferoCorDx_Click);
            // 
            // btnCilindroCorDx
            // 
            btnCilindroCorDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilindroCorDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilindroCorDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilindroCorDx.FlatAppearance.BorderSize = 0;
            btnCilindroCorDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilindroCorDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilindroCorDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilindroCorDx.Image = (System.Drawing.Image)resources.GetObject("btnCilindroCorDx.Image");
            btnCilindroCorDx.Location = new System.Drawing.Point(106, 23);
            btnCilindroCorDx.Name = "btnCilindroCorDx";
            btnCilindroCorDx.Size = new System.Drawing.Size(87, 23);
            btnCilindroCorDx.TabIndex = 17;
            btnCilindroCorDx.UseVisualStyleBackColor = true;
            btnCilindroCorDx.Click += new System.EventHandler(btnCilindroCorDx_Click);
            // 
            // btnAsseCorDx
            // 
            btnAsseCorDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseCorDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseCorDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseCorDx.FlatAppearance.BorderSize = 0;
            btnAsseCorDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseCorDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseCorDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseCorDx.Image = (System.Drawing.Image)resources.GetObject("btnAsseCorDx.Image");
            btnAsseCorDx.Location = new System.Drawing.Point(11, 71);
            btnAsseCorDx.Name = "btnAsseCorDx";
            btnAsseCorDx.Size = new System.Drawing.Size(87, 23);
            btnAsseCorDx.TabIndex = 18;
            btnAsseCorDx.UseVisualStyleBackColor = true;
            btnAsseCorDx.Click += new System.EventHandler(btnAsseCorDx_Click);
            // 
            // btnRotCorDx
            // 
            btnRotCorDx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnRotCorDx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnRotCorDx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnRotCorDx.FlatAppearance.BorderSize = 0;
            btnRotCorDx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnRotCorDx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnRotCorDx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRotCorDx.Image = (System.Drawing.Image)resources.GetObject("btnRotCorDx.Image");
            btnRotCorDx.Location = new System.Drawing.Point(106, 71);
            btnRotCorDx.Name = "btnRotCorDx";
            btnRotCorDx.Size = new System.Drawing.Size(87, 23);
            btnRotCorDx.TabIndex = 19;
            btnRotCorDx.UseVisualStyleBackColor = true;
            btnRotCorDx.Click += new System.EventHandler(btnRotCorDx_Click);
            // 
            // inputPanelSx
            // 
            inputPanelSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            inputPanelSx.BackColor = System.Drawing.Color.Transparent;
            inputPanelSx.Controls.Add(pictureLacSx);
            inputPanelSx.Controls.Add(btnAsseInSx);
            inputPanelSx.Controls.Add(btnCilindroInSx);
            inputPanelSx.Controls.Add(btnSferoInSx);
            inputPanelSx.Location = new System.Drawing.Point(13, 136);
            inputPanelSx.Margin = new System.Windows.Forms.Padding(0);
            inputPanelSx.Name = "inputPanelSx";
            inputPanelSx.Size = new System.Drawing.Size(209, 108);
            inputPanelSx.TabIndex = 0;
            // 
            // pictureLacSx
            // 
            pictureLacSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureLacSx.Image = Properties.Resources.prod_1;
            pictureLacSx.Location = new System.Drawing.Point(111, 62);
            pictureLacSx.Name = "pictureLacSx";
            pictureLacSx.Size = new System.Drawing.Size(95, 43);
            pictureLacSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureLacSx.TabIndex = 3;
            pictureLacSx.TabStop = false;
            pictureLacSx.Visible = false;
            // 
            // btnAsseInSx
            // 
            btnAsseInSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseInSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseInSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseInSx.FlatAppearance.BorderSize = 0;
            btnAsseInSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseInSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseInSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseInSx.Image = (System.Drawing.Image)resources.GetObject("btnAsseInSx.Image");
            btnAsseInSx.Location = new System.Drawing.Point(15, 74);
            btnAsseInSx.Name = "btnAsseInSx";
            btnAsseInSx.Size = new System.Drawing.Size(87, 23);
            btnAsseInSx.TabIndex = 2;
            btnAsseInSx.UseVisualStyleBackColor = true;
            btnAsseInSx.Click += new System.EventHandler(btnAsseInSx_Click);
            // 
            // btnCilindroInSx
            // 
            btnCilindroInSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilindroInSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilindroInSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilindroInSx.FlatAppearance.BorderSize = 0;
            btnCilindroInSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilindroInSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilindroInSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilindroInSx.Image = (System.Drawing.Image)resources.GetObject("btnCilindroInSx.Image");
            btnCilindroInSx.Location = new System.Drawing.Point(111, 32);
            btnCilindroInSx.Name = "btnCilindroInSx";
            btnCilindroInSx.Size = new System.Drawing.Size(87, 23);
            btnCilindroInSx.TabIndex = 1;
            btnCilindroInSx.UseVisualStyleBackColor = true;
            btnCilindroInSx.Click += new System.EventHandler(btnCilindroInSx_Click);
            // 
            // btnSferoInSx
            // 
            btnSferoInSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoInSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoInSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoInSx.FlatAppearance.BorderSize = 0;
            btnSferoInSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoInSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoInSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoInSx.Image = (System.Drawing.Image)resources.GetObject("btnSferoInSx.Image");
            btnSferoInSx.Location = new System.Drawing.Point(15, 32);
            btnSferoInSx.Name = "btnSferoInSx";
            btnSferoInSx.Size = new System.Drawing.Size(87, 23);
            btnSferoInSx.TabIndex = 0;
            btnSferoInSx.UseVisualStyleBackColor = true;
            btnSferoInSx.Click += new System.EventHandler(btnSferoInSx_Click);
            // 
            // correctionPanelSx
            // 
            correctionPanelSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            correctionPanelSx.BackColor = System.Drawing.Color.Transparent;
            correctionPanelSx.Controls.Add(btnSferoCorSx);
            correctionPanelSx.Controls.Add(btnCilindroCorSx);
            correctionPanelSx.Controls.Add(btnAsseCorSx);
            correctionPanelSx.Controls.Add(btnRotCorSx);
            correctionPanelSx.Enabled = false;
            correctionPanelSx.Location = new System.Drawing.Point(3, 566);
            correctionPanelSx.Name = "correctionPanelSx";
            correctionPanelSx.Size = new System.Drawing.Size(218, 115);
            correctionPanelSx.TabIndex = 2;
            // 
            // btnSferoCorSx
            // 
            btnSferoCorSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSferoCorSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSferoCorSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSferoCorSx.FlatAppearance.BorderSize = 0;
            btnSferoCorSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnSferoCorSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnSferoCorSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSferoCorSx.Image = (System.Drawing.Image)resources.GetObject("btnSferoCorSx.Image");
            btnSferoCorSx.Location = new System.Drawing.Point(25, 23);
            btnSferoCorSx.Name = "btnSferoCorSx";
            btnSferoCorSx.Size = new System.Drawing.Size(87, 23);
            btnSferoCorSx.TabIndex = 8;
            btnSferoCorSx.UseVisualStyleBackColor = true;
            btnSferoCorSx.Click += new System.EventHandler(btnSferoCorSx_Click);
            // 
            // btnCilindroCorSx
            // 
            btnCilindroCorSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCilindroCorSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCilindroCorSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCilindroCorSx.FlatAppearance.BorderSize = 0;
            btnCilindroCorSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnCilindroCorSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnCilindroCorSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCilindroCorSx.Image = (System.Drawing.Image)resources.GetObject("btnCilindroCorSx.Image");
            btnCilindroCorSx.Location = new System.Drawing.Point(121, 23);
            btnCilindroCorSx.Name = "btnCilindroCorSx";
            btnCilindroCorSx.Size = new System.Drawing.Size(87, 23);
            btnCilindroCorSx.TabIndex = 9;
            btnCilindroCorSx.UseVisualStyleBackColor = true;
            btnCilindroCorSx.Click += new System.EventHandler(btnCilindroCorSx_Click);
            // 
            // btnAsseCorSx
            // 
            btnAsseCorSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAsseCorSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnAsseCorSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnAsseCorSx.FlatAppearance.BorderSize = 0;
            btnAsseCorSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnAsseCorSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnAsseCorSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAsseCorSx.Image = (System.Drawing.Image)resources.GetObject("btnAsseCorSx.Image");
            btnAsseCorSx.Location = new System.Drawing.Point(25, 71);
            btnAsseCorSx.Name = "btnAsseCorSx";
            btnAsseCorSx.Size = new System.Drawing.Size(87, 23);
            btnAsseCorSx.TabIndex = 10;
            btnAsseCorSx.UseVisualStyleBackColor = true;
            btnAsseCorSx.Click += new System.EventHandler(btnAsseCorSx_Click);
            // 
            // btnRotCorSx
            // 
            btnRotCorSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnRotCorSx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnRotCorSx.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnRotCorSx.FlatAppearance.BorderSize = 0;
            btnRotCorSx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnRotCorSx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            btnRotCorSx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRotCorSx.Image = (System.Drawing.Image)resources.GetObject("btnRotCorSx.Image");
            btnRotCorSx.Location = new System.Drawing.Point(121, 71);
            btnRotCorSx.Name = "btnRotCorSx";
            btnRotCorSx.Size = new System.Drawing.Size(87, 23);
            btnRotCorSx.TabIndex = 11;
            btnRotCorSx.UseVisualStyleBackColor = true;
            btnRotCorSx.Click += new System.EventHandler(btnRotCorSx_Click);
            // 
            // lentPanelSx
            // 
            lentPanelSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentPanelSx.BackColor = System.Drawing.Color.Transparent;
            lentPanelSx.Controls.Add(lentRotationSx);
            lentPanelSx.Controls.Add(lentSx);
            lentPanelSx.Enabled = false;
            lentPanelSx.Location = new System.Drawing.Point(13, 299);
            lentPanelSx.Name = "lentPanelSx";
            lentPanelSx.Size = new System.Drawing.Size(218, 210);
            lentPanelSx.TabIndex = 1;
            // 
            // lentRotationSx
            // 
            lentRotationSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentRotationSx.Image = Properties.Resources.dropdown_gradi;
            lentRotationSx.Location = new System.Drawing.Point(120, 11);
            lentRotationSx.Name = "lentRotationSx";
            lentRotationSx.Size = new System.Drawing.Size(95, 31);
            lentRotationSx.TabIndex = 21;
            lentRotationSx.Text = "0";
            lentRotationSx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lentRotationSx.MouseClick += new System.Windows.Forms.MouseEventHandler(lentRotationSx_MouseClick);
            // 
            // lentSx
            // 
            lentSx.Anchor = System.Windows.Forms.AnchorStyles.None;
            lentSx.Cursor = System.Windows.Forms.Cursors.Hand;
            lentSx.Image = Properties.Resources.occhio_superiore;
            lentSx.Location = new System.Drawing.Point(29, 21);
            lentSx.Name = "lentSx";
            lentSx.Size = new System.Drawing.Size(162, 162);
            lentSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            lentSx.TabIndex = 1;
            lentSx.TabStop = false;
            lentSx.MouseDown += new System.Windows.Forms.MouseEventHandler(lentSx_MouseDown);
            lentSx.MouseMove += new System.Windows.Forms.MouseEventHandler(lentSx_MouseMove);
            lentSx.MouseUp += new System.Windows.Forms.MouseEventHandler(lentSx_MouseUp);
            // 
            // printDocument1
            // 
            printDocument1.DocumentName = "Stampa Prodotto";
            printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(printDocument1_EndPrint);
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            // 
            // Form1
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.Control;
            BackgroundImage = Properties.Resources.dashboard_background;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ClientSize = new System.Drawing.Size(1024, 768);
            Controls.Add(mainContainer);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Form1";
            Text = "Form1";
            mainContainer.ResumeLayout(false);
            mainContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(impostaSx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(impostaDx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ordinaDx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ordinaSx)).EndInit();
            panelProdSx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(traspPictureSx)).EndInit();
            panelProdDx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(traspPictureDx)).EndInit();
            resultPanelDx.ResumeLayout(false);
            lentPanelDx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lentDx)).EndInit();
            inputPanelDx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureLacDx)).EndInit();
            resultPanelSx.ResumeLayout(false);
            correctionPanelDx.ResumeLayout(false);
            inputPanelSx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureLacSx)).EndInit();
            correctionPanelSx.ResumeLayout(false);
            lentPanelSx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lentSx)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainContainer;
        private System.Windows.Forms.Button buttonInfo;
        private System.Windows.Forms.Button buttonTC;
        private System.Windows.Forms.Label disclaimer;
        private System.Windows.Forms.Button btnImportaDB;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PictureBox impostaSx;
        private System.Windows.Forms.PictureBox impostaDx;
        private System.Windows.Forms.TextBox clientName;
        private System.Windows.Forms.PictureBox ordinaDx;
        private System.Windows.Forms.PictureBox ordinaSx;
        private System.Windows.Forms.Panel panelProdSx;
        private System.Windows.Forms.Label textAlert2Sx;
        private System.Windows.Forms.Label textAlert1Sx;
        private System.Windows.Forms.Label oasysProd2Sx;
        private System.Windows.Forms.Label oasysProd1Sx;
        private System.Windows.Forms.Label moistProd2Sx;
        private System.Windows.Forms.Label moistProd1Sx;
        private System.Windows.Forms.PictureBox traspPictureSx;
        private System.Windows.Forms.Button btnAsseOccSx;
        private System.Windows.Forms.Button btnCilOccSx;
        private System.Windows.Forms.Button btnSferoOccSx;
        private System.Windows.Forms.Panel prd1CountSx;
        private System.Windows.Forms.Panel prd2CountSx;
        private System.Windows.Forms.Panel panelProdDx;
        private System.Windows.Forms.Label textAlert2Dx;
        private System.Windows.Forms.Label textAlert1Dx;
        private System.Windows.Forms.Label oasysProd2Dx;
        private System.Windows.Forms.Label oasysProd1Dx;
        private System.Windows.Forms.Label moistProd2Dx;
        private System.Windows.Forms.Label moistProd1Dx;
        private System.Windows.Forms.PictureBox traspPictureDx;
        private System.Windows.Forms.Panel prd1CountDx;
        private System.Windows.Forms.Button btnAsseOccDx;
        private System.Windows.Forms.Button btnCilOccDx;
        private System.Windows.Forms.Panel prd2CountDx;
        private System.Windows.Forms.Button btnSferoOccDx;
        private System.Windows.Forms.Panel resultPanelDx;
        private System.Windows.Forms.Label asseFinDx;
        private System.Windows.Forms.Label cilindroFinDx;
        private System.Windows.Forms.Label sferoFinDx;
        private System.Windows.Forms.Panel lentPanelDx;
        private System.Windows.Forms.Label lentRotationDx;
        private System.Windows.Forms.PictureBox lentDx;
        private System.Windows.Forms.Panel inputPanelDx;
        private System.Windows.Forms.PictureBox pictureLacDx;
        private System.Windows.Forms.Button btnSferoInDx;
        private System.Windows.Forms.Button btnCilindroInDx;
        private System.Windows.Forms.Button btnAsseInDx;
        private System.Windows.Forms.Button btnResize;
        private System.Windows.Forms.Button btnIcon;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel resultPanelSx;
        private System.Windows.Forms.Label asseFinSx;
        private System.Windows.Forms.Label cilindroFinSx;
        private System.Windows.Forms.Label sferoFinSx;
        private System.Windows.Forms.Panel correctionPanelDx;
        private System.Windows.Forms.Button btnSferoCorDx;
        private System.Windows.Forms.Button btnCilindroCorDx;
        private System.Windows.Forms.Button btnAsseCorDx;
        private System.Windows.Forms.Button btnRotCorDx;
        private System.Windows.Forms.Panel inputPanelSx;
        private System.Windows.Forms.PictureBox pictureLacSx;
        private System.Windows.Forms.Button btnAsseInSx;
        private System.Windows.Forms.Button btnCilindroInSx;
        private System.Windows.Forms.Button btnSferoInSx;
        private System.Windows.Forms.Panel correctionPanelSx;
        private System.Windows.Forms.Button btnSferoCorSx;
        private System.Windows.Forms.Button btnCilindroCorSx;
        private System.Windows.Forms.Button btnAsseCorSx;
        private System.Windows.Forms.Button btnRotCorSx;
        private System.Windows.Forms.Panel lentPanelSx;
        private System.Windows.Forms.Label lentRotationSx;
        private System.Windows.Forms.PictureBox lentSx;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
